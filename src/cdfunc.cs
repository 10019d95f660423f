/*
 * Shows the seconds left in the 15-second no-ads purchase lock, hidden until activefunc(true)
 * arrives and hidden again through the parent's broadcast once it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class cdfunc : MonoBehaviour {

    Text myt;
    Image myp;
	// Use this for initialization
	void Start () {
        myt = GetComponent<Text>();
        myp = GetComponent<Image>();
        if (myt)
        {
            myt.enabled = false;
        }
        if (myp)
        {
            myp.enabled = false;
        }
	}

    public void activefunc(bool para)
    {
        if (para)
        {
            if (myt)
            {
                myt.enabled = true;
            }
            if (myp)
            {
                myp.enabled = true;
            }
        }
        else
        {
            if (myt)
            {
                myt.enabled = false;
            }
            if (myp)
            {
                myp.enabled = false;
            }
        }
    }

	// Update is called once per frame
	void Update () {
	    if (myt)
        {
            // Adding 1 makes the display start at 16; 3.4s after the click it shows
            // floor(16-3.4)=12, and 0 from 16s on.
            int seconds = Mathf.FloorToInt(15+1 - (Time.time - mystatic.buynoadtime));
            myt.text = "" + seconds;
            if (seconds<=0)
            {
                // Broadcasting from the parent buyNoAds hides every countdown element under it,
                // not just this one.
                transform.parent.GetComponent<buyNoAds>().BroadcastMessage("activefunc", false);
            }
        }
	}
}
