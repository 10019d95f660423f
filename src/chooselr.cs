/*
 * Steps the selected level forward by one when clicked while mystatic.menubtn is set, wrapping to
 * 1 after the last allowed level, then updates mystatic.myurl, broadcasts EV_changecp and loads
 * the matching sprite into allpmloader.
 */
using UnityEngine;
using UnityEngine.UI;

public class chooselr : MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler {

    public Image loader;
	// Use this for initialization
	void Start () {
        loader = GameObject.Find("allpmloader").GetComponent<Image>();
	}

    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventdata)
    {
        if (mystatic.menubtn)
        {
        if (mystatic.currentMode==1) // 切换自由模式
        {
        // Free mode wraps after maxlevel-1+playerLevelNum; with maxlevel 20 and playerLevelNum 3,
        // level 22 goes to 1.
        if (mystatic.levelnum>=mystatic.maxlevel-1+mystatic.playerLevelNum)
					{
						mystatic.levelnum=1;
					}
					else
					{
						mystatic.levelnum=mystatic.levelnum+1;
					}
			
			mystatic.freemodelastlevel=mystatic.levelnum;
			
			if (mystatic.levelnum>mystatic.maxlevel)
			{
					mystatic.myurl=""+(2000+mystatic.levelnum-mystatic.maxlevel);
			}
			else
			{
					mystatic.myurl=""+(1000+mystatic.levelnum);
			}
        
        }
        else if (mystatic.currentMode==2)
        {
            if (mystatic.levelnum >= Mathf.Min(mystatic.playerLevelNum, mystatic.maxlevel2))
            {
                mystatic.levelnum = 1;
            }
            else
            {
                mystatic.levelnum = mystatic.levelnum + 1;
            }
            // With currentMode 2 this is 2000+levelnum, the same name choosell builds for mode 2.
            mystatic.myurl = "" + (1000 * mystatic.currentMode + mystatic.levelnum);
        }
        EventDispatcher.Broadcast(EventName.EV_changecp);
        loader.sprite = Resources.Load<Sprite>(mystatic.myurl);
        }

    }
}
