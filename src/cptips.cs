/*
 * Writes a level title such as "Level 3/30" into this object's Text at start and on each
 * EV_changecp broadcast, in English or Chinese by mystatic.eng. Objects whose name starts with
 * wintitle or losetitle get a clear or lose prefix.
 */
using UnityEngine;
using UnityEngine.UI;

public class cptips : MonoBehaviour {

	private void Awake()
	{
		EventDispatcher.AddListener(EventName.EV_changecp, cpResetTitle);
	}
	
	
	private void OnDestroy()
	{
		EventDispatcher.RemoveListener(EventName.EV_changecp, cpResetTitle);
	}
	
	
	// Use this for initialization
	void Start () {
		cpResetTitle();
	
	}
	

	
	public void cpResetTitle()
	{
		Text TX=GetComponent<Text>();
        if (mystatic.currentMode == 1)
        {
            if (mystatic.eng)
            {
                // Free mode's total is maxlevel+playerLevelNum-1, the same bound the level arrows
                // wrap at.
                TX.text = "Free " + mystatic.levelnum + @"/" + (mystatic.maxlevel + mystatic.playerLevelNum - 1);
            }
            else
            {
                TX.text = "自由模式 " + mystatic.levelnum + @"/" + (mystatic.maxlevel + mystatic.playerLevelNum - 1);

            }
        }
        else if (mystatic.currentMode == 2)
        {
            // The Chinese title is written first and replaced when eng is set.
            TX.text = "关卡模式 " + mystatic.levelnum + @"/" + (mystatic.maxlevel2);
            if (mystatic.eng)
            {
                TX.text = "Level " + mystatic.levelnum + @"/" + (mystatic.maxlevel2);

            }
        }
		
		// The prefix is added to the title built above, giving e.g. "Clear Level 3/30".
		if (this.name.IndexOf("wintitle")==0)
		{
			if (mystatic.eng)
			{
				TX.text="Clear "+TX.text;
			}
			else
			{
			TX.text="通关 "+TX.text;
			}
		}
		else if (this.name.IndexOf("losetitle")==0)
		{
			if (mystatic.eng)
			{
				TX.text="Lose "+TX.text;
			}
			else
			{
			TX.text="失败 "+TX.text;
			}
		}
		
	}
	
}
