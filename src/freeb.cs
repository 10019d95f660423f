/*
 * Starts free mode from the saved free-mode level when clicked. While the player's level number is
 * 5 or below, the object is moved off-screen to y 2000.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class freeb : MonoBehaviour, IPointerClickHandler {

	// Use this for initialization
	void Start () {

        if (mystatic.playerLevelNum <= 5)
        {
            transform.position = new Vector2(transform.position.x, 2000);
        }
	
	}
	
    public void OnPointerClick(PointerEventData eventdata)
    {
        if (mystatic.menubtn == true)
        {
            mystatic.currentMode = 1;
            mystatic.levelnum = mystatic.freemodelastlevel;
            // Levels past maxlevel get a 2000-based resource name and the others a 1000-based one;
            // for example, with maxlevel 5, level 7 gives "2002" and level 3 gives "1003".
            if (mystatic.levelnum > mystatic.maxlevel)
            {
                mystatic.myurl = "" + (2000 + mystatic.levelnum - mystatic.maxlevel);
            }
            else
            {
                mystatic.myurl = "" + (1000 + mystatic.levelnum);
            }
            GameObject.Find("scriptcon").GetComponent<scriptcon>().dochoose();
        }


    }
}
