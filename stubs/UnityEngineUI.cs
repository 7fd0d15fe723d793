// Stand-in for Unity's UI and event-system packages (UnityEngine.UI, UnityEngine.EventSystems):
// the components that src/ looks up, with the members it sets. Nothing is drawn or clicked here;
// the host calls the buttons' methods itself.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
	}

	public class InputField : Behaviour
	{
		public string text { get; set; } = "";
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
	}

	public class StandaloneInputModule : Behaviour
	{
		public bool forceModuleActive { get; set; }
	}

	public class TouchInputModule : Behaviour
	{
	}
}
