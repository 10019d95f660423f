/*
 * Shows the picture named by myurl and places it at the negated target position (-initx, -inity).
 */
using UnityEngine;
using UnityEngine.UI;
public class initpics : MonoBehaviour {

    public string nowurl;
    public float parax;
    public float paray;
	void Start () {
 
        
        
        GetComponent<Image>().sprite = Resources.Load<Sprite>(mystatic.myurl);
        transform.localPosition = new Vector2(-mystatic.initx, -mystatic.inity);
 
	
	}
}
