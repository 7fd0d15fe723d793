/*
 * Types out the Text on this object one character per step, starting 0.1 seconds after Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextArray : MonoBehaviour {

    private string message;
    private Text textComp;
    public float letterPause = 0.1f;

    void Start () {
        Invoke("t1", 0.1f);
		// Overwrites the inspector value, so each letter waits one frame plus a WaitForSeconds of
		// -1.
		letterPause = -1f;
        
    }
    void t1()
    {
        textComp = GetComponent<Text>();
        message = textComp.text;
        textComp.text = string.Empty;
        StartCoroutine(TypeText());
    }
    void Update()
    {

    }
    IEnumerator TypeText()
    {
        foreach (char letter in message.ToCharArray())
        {
            textComp.text += letter;
            yield return 0;
			yield return new WaitForSeconds(letterPause);
        }
  }
}
