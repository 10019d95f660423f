/*
 * Shows the picture named by myurl in "allpmloader" and broadcasts 2 on EV_backmove on Start. On
 * click, while menubtn is true, asks scriptcon to run dowanhua.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class letpic : MonoBehaviour, IPointerClickHandler {
    public GameObject choosemenuobj;
    public GameObject wanhuaobj;
    public GameObject wanhuaobj2;
    public GameObject wanhuaobj3;
    public Image loaderp;
    public GameObject wanhuap;

    public backmove backs;

	void Start () {

        loaderp = GameObject.Find("allpmloader").GetComponent<Image>();
        loaderp.sprite = Resources.Load<Sprite>(mystatic.myurl);
        EventDispatcher.Broadcast<int>(EventName.EV_backmove, 2);
       
    }

    public void OnPointerClick(PointerEventData eventdata)
    {
        // With no braces, the menubtn check guards only the next statement.
        if(mystatic.menubtn == true)
        GameObject.Find("scriptcon").GetComponent<scriptcon>().dowanhua();
    }
}
