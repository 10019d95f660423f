/*
 * In English, replaces the text of objects named exactly "downdowntips" or "wanhua2tip" with
 * English tips; otherwise the scene's text is kept.
 */
using UnityEngine;
using UnityEngine.UI;
public class masks : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        if (mystatic.eng == true)
        {
            if (this.name == "downdowntips")
            {
                GetComponent<Text>().text = "Tap numbers one by one to finish";
            }
            else if (this.name == "wanhua2tip")
            {
                GetComponent<Text>().text = "Rotate parts to finish a correct shape";
            }
        }

    }
}
