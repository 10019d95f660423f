/*
 * Language toggle button. Start hides it at y 100000, and an EV_showothers broadcast brings it
 * back with a half-second fade-in. Each click flips mystatic.eng, swaps its sprite between "15"
 * and "15_1", and broadcasts EV_logoreset so logo images refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class langchange : MonoBehaviour, IPointerClickHandler {

    public Image pic;
    public Image[] imagearr;
    private float myy;
    void Awake()
    {
        EventDispatcher.AddListener(EventName.EV_showothers, showme);
    }
    void OnDestroy()
    {
        EventDispatcher.RemoveListener(EventName.EV_showothers, showme);
    }
    public void showme()
    {
        transform.position = new Vector2(transform.position.x, myy);
        imagearr = GetComponentsInChildren<Image>();
        for(int a = 0; a < imagearr.Length; a++)
        {
            // Setting alpha to 0 instantly before fading to 1 over 0.5 seconds makes the fade
            // start from invisible each time.
            imagearr[a].CrossFadeAlpha(0f, 0f, true);
            imagearr[a].CrossFadeAlpha(1f, 0.5f, true);
        }
    }
	void Start () {
        pic = GetComponent<Image>();
        if (mystatic.eng == false)
        {
            pic.sprite = Resources.Load<Sprite>("15");
        }
        // Stores the laid-out y before hiding, so showme can put the button back there.
        myy = transform.position.y;
        transform.position = new Vector2(transform.position.x,100000);
	}

    public void OnPointerClick(PointerEventData eventdata)
    {
        if (mystatic.menubtn == true)
        {
            if (mystatic.eng == false)
            {
                mystatic.eng = true;
                pic.sprite = Resources.Load<Sprite>("15_1");
            }
            else
        {
                pic.sprite = Resources.Load<Sprite>("15");
                mystatic.eng = false;
            }
            Debug.Log("dafda");
            EventDispatcher.Broadcast(EventName.EV_logoreset);
        }
    }
}
