/*
 * Clicking while mystatic.menubtn is set calls dostart on the scriptcon component of the object
 * named scriptcon.
 */
using UnityEngine;

public class cpback : MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler {

	// Use this for initialization
	void Start () {
	
	}
	
	
	
	public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventdata)
    {
		if (mystatic.menubtn)
		{
		GameObject.Find("scriptcon").GetComponent<scriptcon>().dostart();
		}

	}
}
