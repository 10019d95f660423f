/*
 * Shows the picture named by myurl in "allpmloader" and broadcasts 2 on EV_backmove on Start. A
 * click while menubtn is true calls scriptcon.dowanhua.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class lprestart : MonoBehaviour, IPointerClickHandler {

    public Image loader;
    public backmove backs;

	// Use this for initialization
	void Start () {

        loader = GameObject.Find("allpmloader").GetComponent<Image>();
        loader.sprite = Resources.Load<Sprite>(mystatic.myurl);
        EventDispatcher.Broadcast<int>(EventName.EV_backmove, 2);
	}
	public void OnPointerClick(PointerEventData eventdata)
    {
        if (mystatic.menubtn == true)
        {
            GameObject.Find("scriptcon").GetComponent<scriptcon>().dowanhua();
        }
    }
}
