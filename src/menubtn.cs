/*
 * Menu button that acts once. The first call while menubtn is true broadcasts EV_showothers, which
 * listeners such as langchange use to reveal themselves, and fades all child images out over 0.5
 * seconds; btn then blocks later calls.
 */
using UnityEngine;
using UnityEngine.UI;
public class menubtn : MonoBehaviour {

    private bool btn = true;
	// Use this for initialization
	void Start () {
	
	}
	
    public void menubtnfunc()
    {
        if (mystatic.menubtn == true && btn == true)
        {
            EventDispatcher.Broadcast(EventName.EV_showothers);
            btn = false;
            Image[] images = GetComponentsInChildren<Image>();
            for(int a = 0; a < images.Length; a++)
            {
                images[a].CrossFadeAlpha(0f, 0.5f, true);
            }
        }
    }
}
