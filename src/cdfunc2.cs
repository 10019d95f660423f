/*
 * When the attached noticeok has menum 4, hides this object's Image and child Text at start and
 * shows them again once 15 seconds have passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class cdfunc2 : MonoBehaviour {

    private float timer;
    private bool btn;
	// Use this for initialization
	void Start () {
        if (GetComponent<noticeok>().menum==4)
        {
		    timer=Time.time;
            btn = true;
		    GetComponent<Image>().enabled=false;
		    GetComponentInChildren<Text>().enabled=false;
        }
	}
	
	// Update is called once per frame
	void Update () {
	// btn stays false for other menum values, so then nothing is hidden or shown.
	if (Time.time-timer >15 && btn)
	{
	GetComponent<Image>().enabled=true;
		    GetComponentInChildren<Text>().enabled=true;
	}
	}
}
