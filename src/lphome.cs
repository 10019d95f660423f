/*
 * Button that calls scriptcon.dostart when clicked while menubtn is true. Start also looks up the
 * object tagged "losep".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class lphome : MonoBehaviour, IPointerClickHandler {
    public GameObject losep;
	// Use this for initialization
	void Start () {
        losep = GameObject.FindGameObjectWithTag("losep");
	
	}
	public void OnPointerClick(PointerEventData eventdata)
    {
        if (mystatic.menubtn == true)
        {
            GameObject.Find("scriptcon").GetComponent<scriptcon>().dostart();
        }
    }
}
