/*
 * Starts level mode on click: sets currentMode to 2, picks the level and its resource name, then
 * asks scriptcon to run dochoose.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class levelb : MonoBehaviour, IPointerClickHandler {

    public backmove backs;

	void Start () {

        EventDispatcher.Broadcast<int>(EventName.EV_backmove, 0);
	
	}
	
    public void OnPointerClick(PointerEventData eventdata)
    {
        if(mystatic.menubtn == true)
        {
            mystatic.currentMode = 2;
            // Caps the level at maxlevel2; for example, playerLevelNum 12 with maxlevel2 10 gives
            // level 10 and myurl "2010".
            mystatic.levelnum = Mathf.Min(mystatic.playerLevelNum, mystatic.maxlevel2);
            mystatic.myurl = "" + (1000 * mystatic.currentMode + mystatic.levelnum);
            GameObject.Find("scriptcon").GetComponent<scriptcon>().dochoose();
        }
    }
}
