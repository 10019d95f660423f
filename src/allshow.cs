/*
 * Fades all child Images and Texts of this object in or out over paratime1 seconds, using a step
 * number that Update advances as time passes. fadein snaps alpha to zero, then Update fades to
 * full and sets mystatic.menubtn after twice paratime1. fadeout clears menubtn and destroys the
 * object after paratime1, while fadeout2 also clears menubtn but only disables the images
 * afterward, keeping the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class allshow : MonoBehaviour {

	public float timerout;
	public float timerin;
	/// <summary>
	/// Step values: 3 waiting to fade in, 4 fading in, 5 shown; 1 fading out before destroy, 2
	/// done; 6 fading out before hiding, 7 hidden.
	/// </summary>
	public int steps;
	public GameObject meobj;
	public Image[] myima;
	public Text[] mytxt;
	public float paratime1=0.6f;
	// Use this for initialization
	void Start () {
		myima=GetComponentsInChildren<Image>();
		mytxt=GetComponentsInChildren<Text>();
		// Destroy in Update acts on meobj, the first scene object found by this name.
		meobj=GameObject.Find(this.name);
		fadein();
	}

	void Update ()
	{
		// With paratime1 0.6 the fade-in starts 0.6s after fadein and menus are enabled at 1.2s.
		if (Time.time- timerin>paratime1 && steps==3)
		{
			steps=4;
			
			foreach(Image IM in myima)
			{
				IM.CrossFadeAlpha(1.0f,paratime1,true);
			}
			
			foreach(Text MT in mytxt)
			{
				MT.CrossFadeAlpha(1.0f,paratime1,true);
			}
		}
		
		if (Time.time- timerin>paratime1*2 && steps==4)
		{
			steps=5;
            mystatic.menubtn = true;
		}
		
		if (Time.time- timerout>paratime1 && steps==1)
		{
			steps=2;
			Destroy(meobj);
		}
		
		if (Time.time- timerout>paratime1 && steps==6)
		{
			steps=7;

			foreach(Image IM in myima)
			{
				IM.enabled=false;
			}
			

		}
	}

	public void fadein()
	{
		timerin=Time.time;
		steps=3;
		
		foreach(Image IM in myima)
		{
			IM.enabled=true;
			// A zero-duration cross-fade snaps alpha to 0 so the fade-in started in Update begins
			// from invisible.
			IM.CrossFadeAlpha(0.0f,0.0f,true);
		}
		
		foreach(Text MT in mytxt)
		{
			MT.CrossFadeAlpha(0.0f,0.0f,true);
		}	
	
	}
	
	public void fadeout()
	{
		timerout=Time.time;
        mystatic.menubtn = false;
		steps=1;
		
		foreach(Image IM in myima)
		{
			IM.CrossFadeAlpha(0.0f,paratime1,true);
		}	
		
		foreach(Text MT in mytxt)
		{
			MT.CrossFadeAlpha(0.0f,paratime1,true);
		}	
	}
	
	
	public void fadeout2()
	{
		timerout=Time.time;
        mystatic.menubtn = false;
        steps=6;
		
		foreach(Image IM in myima)
		{
			IM.CrossFadeAlpha(0.0f,paratime1,true);
		}	
		
		foreach(Text MT in mytxt)
		{
			MT.CrossFadeAlpha(0.0f,paratime1,true);
		}	
	}
	
}
