/*
 * When eng is false, gives placeholders whose names start with "Placeholder1" or "Placeholder2"
 * their non-English labels; in English the scene's text is kept.
 */
using UnityEngine;
using UnityEngine.UI;
public class inputwordchange : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (mystatic.eng == false)
        {
            // IndexOf returning 0 is a prefix match, so a name such as "Placeholder1 (1)" also
            // matches.
            if (this.name.IndexOf("Placeholder1") == 0)
            {
                GetComponent<Text>().text = "关于照片";
            }
            else if (this.name.IndexOf("Placeholder2") == 0)
            {
                GetComponent<Text>().text = "关于万花图片";
            }
        }
	
	}
}
