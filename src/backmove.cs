/*
 * Tints this object's Image toward a colour chosen by a position code broadcast on EV_backmove,
 * cross-fading over one second. Objects whose name starts with "back" take the back colour of each
 * pair, all others the front colour. Codes 0 to 2 and 6 to 8 use fixed colours, while 3 to 5 call
 * setlevelcolor, which reads the current level's entry from mystatic.bgColor or bgColor2 depending
 * on mode and level.
 */
using UnityEngine;
using UnityEngine.UI;

public class backmove : MonoBehaviour {

	// Use this for initialization
	
	public int statuspos;
	private Image ima;
	private bool back;

    /// <summary>
    /// Subscribing in Awake and removing in OnDestroy stops destroyed instances from receiving
    /// broadcasts.
    /// </summary>
    private void Awake()
    {
        EventDispatcher.AddListener<int>(EventName.EV_backmove, beginmove);
    }

	void Start () {
        if (this.name.IndexOf("back")==0)
		{
			back=true;
		}
		
		// beginmove and setlevelcolor both rely on ima, which is set only here.
		ima=GetComponent<Image>();
	
	}

    private void OnDestroy()
	{
        EventDispatcher.RemoveListener<int>(EventName.EV_backmove, beginmove);
	}
	
	
	public void setlevelcolor()
	{
		// levelt is the zero-based level index; each level holds six values, back RGB at levelt*6
		// to +2 and front RGB at +3 to +5, each divided by 255 for Color.
		int levelt=mystatic.levelnum-1;
		if (back)
		{
			if (mystatic.currentMode==1)
			{
				if (mystatic.levelnum>mystatic.maxlevel)
				{
					// Free-mode levels past maxlevel index bgColor2 from its start; with maxlevel
					// 20 and levelnum 23, levelt is 22-20=2 and the back colour comes from entries
					// 12 to 14.
					levelt=levelt-mystatic.maxlevel;
					// When the length check fails a fixed fallback colour is used and an error is
					// logged instead.
					if (mystatic.bgColor2.Length>=levelt*6+5)
					{
						ima.CrossFadeColor(new Color(mystatic.bgColor2[levelt*6]/255,mystatic.bgColor2[levelt*6+1]/255,mystatic.bgColor2[levelt*6+2]/255),1,false,true);
					}
					else
					{
						ima.CrossFadeColor(new Color(71.0f/255.0f,184.0f/255.0f,224.0f/255.0f),1,false,true);
					Debug.Log ("mode1 color2 Back Error Color");
					}
				}
				else
				{
					if (mystatic.bgColor.Length>=levelt*6+5)
					{
						ima.CrossFadeColor(new Color(mystatic.bgColor[levelt*6]/255,mystatic.bgColor[levelt*6+1]/255,mystatic.bgColor[levelt*6+2]/255),1,false,true);
					}
					else
					{
						ima.CrossFadeColor(new Color(71.0f/255.0f,184.0f/255.0f,224.0f/255.0f),1,false,true);
					Debug.Log ("mode1 color1 Back Error Color");
					}
				}
			}
			else
			{
				// Any mode other than 1 reads bgColor2 by levelt directly, without subtracting
				// maxlevel.
				if (mystatic.bgColor2.Length>=levelt*6+5)
					{
						ima.CrossFadeColor(new Color(mystatic.bgColor2[levelt*6]/255,mystatic.bgColor2[levelt*6+1]/255,mystatic.bgColor2[levelt*6+2]/255),1,false,true);
					}
					else
					{
						ima.CrossFadeColor(new Color(10.0f/255.0f,100.0f/255.0f,234.0f/255.0f),1,false,true);
					Debug.Log ("mode2 back Error Color");
					}
			}
		}
		else
		{
			if (mystatic.currentMode==1)
			{
				if (mystatic.levelnum>mystatic.maxlevel)
				{
					levelt=levelt-mystatic.maxlevel;
					if (mystatic.bgColor2.Length>=levelt*6+5)
					{
						ima.CrossFadeColor(new Color(mystatic.bgColor2[levelt*6+3]/255,mystatic.bgColor2[levelt*6+4]/255,mystatic.bgColor2[levelt*6+5]/255),1.0f,false,true);
					}
					else
					{
						ima.CrossFadeColor(new Color(71.0f/255.0f,184.0f/255.0f,224.0f/255.0f),1,false,true);
					Debug.Log ("mode1 color2 front Error Color");
					}
				}
				else
				{
					if (mystatic.bgColor.Length>=levelt*6+5)
					{
						ima.CrossFadeColor(new Color(mystatic.bgColor[levelt*6+3]/255,mystatic.bgColor[levelt*6+4]/255,mystatic.bgColor[levelt*6+5]/255),1.0f,false,true);
					}
					else
					{
						ima.CrossFadeColor(new Color(71.0f/255.0f,184.0f/255.0f,224.0f/255.0f),1,false,true);
					Debug.Log ("mode1 color1 front Error Color");
					}
				}
			}
			else
			{
				if (mystatic.bgColor2.Length>=levelt*6+5)
					{
						ima.CrossFadeColor(new Color(mystatic.bgColor2[levelt*6+3]/255,mystatic.bgColor2[levelt*6+4]/255,mystatic.bgColor2[levelt*6+5]/255),1.0f,false,true);
					}
					else
					{
						ima.CrossFadeColor(new Color(10.0f/255.0f,100.0f/255.0f,234.0f/255.0f),1,false,true);
					Debug.Log ("mode2 front Error Color");
					}
			}
		}
	}
	
	/// <summary>
	/// The code is stored in statuspos before the colour is chosen.
	/// </summary>
	public void beginmove(int para)
	{
		statuspos=para;
		// Codes outside 0 to 8 leave the colour unchanged.
		switch(statuspos)
		{
		case 0:
            if (back)
			{
				// CrossFadeColor here runs for one second, follows scaled time and blends alpha
				// too.
				ima.CrossFadeColor(new Color(191.0f/255,144.0f/255,191.0f/255),1.0f,false,true);
			}
			else
			{
				ima.CrossFadeColor(new Color(83.0f/255,54.0f/255,236.0f/255),1.0f,false,true);
			}
		break;
		case 1:
            if (back)
			{
				ima.CrossFadeColor(new Color(255.0f/255,227.0f/255,227.0f/255),1.0f,false,true);
			}
			else
			{
				ima.CrossFadeColor(new Color(171.0f/255,245.0f/255,255.0f/255),1.0f,false,true);
			}
		break;
		case 2:
            if (back)
			{
				ima.CrossFadeColor(new Color(205.0f/255,196.0f/255,170.0f/255),1.0f,false,true);
			}
			else
			{
				ima.CrossFadeColor(new Color(24.0f/255,128.0f/255,196.0f/255),1.0f,false,true);
			}
		break;
		case 3:
			setlevelcolor();
		break;
		case 4:
			setlevelcolor();
		break;
		case 5:
			setlevelcolor();
		break;
	
		case 6:
			Debug.Log("diy1changecolor");
            if (back)
			{
				ima.CrossFadeColor(new Color(204.0f/255,166.0f/255,185.0f/255),1.0f,false,true);
			}
			else
			{
				ima.CrossFadeColor(new Color(216.0f/255,94.0f/255,145.0f/255),1.0f,false,true);
			}
		break;
		case 7:
            if (back)
			{
				ima.CrossFadeColor(new Color(168.0f/255,136.0f/255,211.0f/255),1.0f,false,true);
			}
			else
			{
				ima.CrossFadeColor(new Color(63.0f/255,121.0f/255,200.0f/255),1.0f,false,true);
			}
		break;
		case 8:
            if (back)
			{
				ima.CrossFadeColor(new Color(161.0f/255,175.0f/255,128.0f/255),1.0f,false,true);
			}
			else
			{
				ima.CrossFadeColor(new Color(32.0f/255,114.0f/255,109.0f/255),1.0f,false,true);
			}
		break;
		}
		
		
		
		
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
