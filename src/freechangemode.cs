/*
 * Shows the free-mode setting on a child Text label and cycles it when clicked. The label appears
 * only when currentMode is 1; otherwise the object is moved off-screen to y 2000.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class freechangemode : MonoBehaviour {

    public Text txt;
	// Use this for initialization
	void Start () {
        if (mystatic.currentMode == 1)
        {
            txt = GetComponentInChildren<Text>();
            setmode();
        }
        else
        {
            transform.position = new Vector2(transform.position.x, 2000);
        }
            
	
	}
	
	/// <summary>
	/// Maps freemode 0 to "A" and 1 to 3 to their digits; any other value leaves the label text
	/// unchanged.
	/// </summary>
	public void setmode()
    {
        switch (mystatic.freemode)
        {
            case 0:
                txt.text = "A";
                break;
            case 1:
                txt.text = "1";
                break;
            case 2:
                txt.text = "2";
                break;
            case 3:
                txt.text = "3";
                break;

        }
    }

    public void clickfunc()
    {
        if (mystatic.menubtn == true)
        {
            mystatic.freemode++;
            // Wraps past 3 back to 0, so successive clicks cycle 0, 1, 2, 3, 0.
            if(mystatic.freemode > 3)
            {
                mystatic.freemode = 0;
            }
            setmode();
        }
    }
}
