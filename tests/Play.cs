using System.Reflection;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A test's run of the game: a new Engine, a scene wired as the Inspector would wire it, and the
/// console log that the game and the stand-ins write.
/// </summary>
public abstract class Play
{
	protected static readonly string [] Hud = "Gas Right Left HandBrake Pause Gear RPM Location Horn HealthBar Camera KMH Time Driver Score LS RS D R Control".Split (' ');
	protected static readonly string [] Doors = "BusDoor1 BusDoor2 BusDoor3 BusDoor4 BusDoor5".Split (' ');
	protected readonly Engine engine = new Engine ();
	readonly StringWriter log = new StringWriter ();
	readonly Dictionary<string, GameObject> parts = new Dictionary<string, GameObject> ();

	protected Play () => Console.SetOut (log);

	protected string Log => log.ToString ();

	protected int Count (string text) => Log.Split (text).Length - 1;

	/// <summary>
	/// The scene's object of that name, made on first use with the components that scripts look
	/// up on their fields' objects; a passenger's path follower starts off.
	/// </summary>
	protected GameObject Part (string name)
	{
		if (!parts.TryGetValue (name, out var o)) {
			parts [name] = o = new GameObject (name);
			o.AddComponent<Image> ();
			o.AddComponent<Text> ();
			o.AddComponent<InputField> ();
			o.AddComponent<Animation> ();
			o.AddComponent<Animator> ();
			o.AddComponent<AudioSource> ();
			o.AddComponent<Camera> ();
			o.AddComponent<BoxCollider> ();
			o.AddComponent<Rigidbody> ();
			o.AddComponent<MeshRenderer> ();
			o.AddComponent<RCCCarControllerV2> ();
			o.AddComponent<CurvySpline> ();
			o.AddComponent<Traffic> ().enabled = false;
		}
		return o;
	}

	protected T Add<T> (string name = null) where T : MonoBehaviour => (T)Add (typeof (T), name);

	/// <summary>
	/// Adds the script on its own object and sets its unset fields to the parts named after them.
	/// </summary>
	protected MonoBehaviour Add (Type type, string name = null)
	{
		var script = (MonoBehaviour)Component (Part (name ?? type.Name), type, "AddComponent");
		foreach (var f in type.GetFields (BindingFlags.Instance | BindingFlags.Public))
			if (f.GetValue (script) == null && f.FieldType != typeof (AudioClip))
				f.SetValue (script, f.FieldType == typeof (GameObject) ? Part (f.Name) : f.FieldType == typeof (Material) ? new Material () : Component (Part (f.Name), f.FieldType, "GetComponent"));
		return script;
	}

	static object Component (GameObject o, Type type, string method) =>
		typeof (GameObject).GetMethod (method).MakeGenericMethod (type).Invoke (o, null);

	/// <summary>
	/// Delivers a trigger message to the script's object from a collider with that tag.
	/// </summary>
	protected void Touch (Component at, string message, string tag = "Player")
	{
		var o = new GameObject (tag) { tag = tag };
		at.gameObject.SendMessage (message, o.AddComponent<BoxCollider> ());
	}

	protected void Set (string names, bool active)
	{
		foreach (var n in names.Split (' '))
			Part (n).SetActive (active);
	}

	protected void On (params string [] names) => Assert.All (names.SelectMany (n => n.Split (' ')), n => Assert.True (Part (n).activeSelf, n + " hidden"));

	protected void Off (params string [] names) => Assert.All (names.SelectMany (n => n.Split (' ')), n => Assert.False (Part (n).activeSelf, n + " shown"));

	protected bool Image (string name) => Part (name).GetComponent<Image> ().enabled;

	protected void Playing (string clip, params string [] names) => Assert.All (names, n => Assert.True (Part (n).GetComponent<Animation> ().IsPlaying (clip), n));

	protected void Frozen (bool frozen, string bus = "Bus")
	{
		Assert.Equal (frozen, Part (bus).GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (!frozen, Part (bus).GetComponent<RCCCarControllerV2> ().enabled);
	}

	protected bool Spline => Part ("Traffic").GetComponent<CurvySpline> ().enabled;

	/// <summary>
	/// Sets PlayerPrefs from "Key value Key value …".
	/// </summary>
	protected void SetPrefs (string pairs)
	{
		var p = pairs.Split (' ');
		for (int i = 0; i < p.Length; i += 2)
			PlayerPrefs.SetInt (p [i], int.Parse (p [i + 1]));
	}

	protected void Prefs (string pairs)
	{
		var p = pairs.Split (' ');
		for (int i = 0; i < p.Length; i += 2)
			Assert.True (int.Parse (p [i + 1]) == PlayerPrefs.GetInt (p [i]), p [i] + " is " + PlayerPrefs.GetInt (p [i]));
	}
}
