/*
 * Fills this object's Text with the current level's description at start and on each EV_changecp
 * broadcast. Free mode uses mystrarr for levels up to maxlevel and mystrarr2 beyond, or mystrarr4
 * and mystrarr3 when mystatic.eng is set. Mode 2 shows mystrarr2 or mystrarr3 entries only for
 * cleared levels and a locked message otherwise; other modes leave the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class cppicdesc : MonoBehaviour {

    
	// Use this for initialization
	void Start () 
	{
	cpResetDesc();

	}
	
	private void Awake()
	{
		EventDispatcher.AddListener(EventName.EV_changecp, cpResetDesc);
	}
	
	
	private void OnDestroy()
	{
		EventDispatcher.RemoveListener(EventName.EV_changecp, cpResetDesc);
	}
	
	public void cpResetDesc()
	{
		Text TX=GetComponent<Text>();
        if (mystatic.currentMode == 1)
        {
            if (mystatic.eng)
            {
                if (mystatic.levelnum > mystatic.maxlevel)
                {
                    // Levels past maxlevel index from zero; with maxlevel 20, level 22 reads index
                    // 1.
                    TX.text = mystatic.mystrarr3[mystatic.levelnum - 1 - mystatic.maxlevel];
                }
                else
                {
                    TX.text = mystatic.mystrarr4[mystatic.levelnum - 1];
                }
            }
            else
            {
                if (mystatic.levelnum > mystatic.maxlevel)
                {
                    TX.text = mystatic.mystrarr2[mystatic.levelnum - 1 - mystatic.maxlevel];
                }
                else
                {
                    TX.text = mystatic.mystrarr[mystatic.levelnum - 1];
                }
            }
        }
        else if (mystatic.currentMode == 2)
        {
            // A level counts as cleared only when playerLevelNum exceeds it; playerLevelNum 5
            // shows text for levels 1 to 4.
            if (mystatic.playerLevelNum > mystatic.levelnum)
            {
                if (mystatic.eng)
                {
                    TX.text = mystatic.mystrarr3[mystatic.levelnum - 1];
                }
                else
                {
                    TX.text = mystatic.mystrarr2[mystatic.levelnum - 1];
                }
            }
            else
            {
				if (mystatic.eng)
				{
					TX.text = "Finish this level to unlock the stroy";
				}
				else
				{
				TX.text = "通关以解锁这段描述";
				}
            }
        }
		
	}
}
