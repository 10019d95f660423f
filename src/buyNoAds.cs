/*
 * A no-ads purchase button that stays parked off-screen until an EV_showothers broadcast brings it
 * back with its images faded in, which happens only while noads is 0. A click starts the purchase,
 * records the time in mystatic.buynoadtime, turns on the child countdown via activefunc and spawns
 * an okfab object; further purchases are refused for 15 seconds. After EV_PayFinished the button
 * hides itself again if noads has become 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyNoAds : MonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler {
    public bool btn;
    public Image[] imagearr;
    private float myy;

	private void Awake()
	{
		EventDispatcher.AddListener<string>(EventName.EV_PayFinished, setact);
        EventDispatcher.AddListener(EventName.EV_showothers, showme);
	}

	private void OnDestroy()
	{
		EventDispatcher.RemoveListener<string>(EventName.EV_PayFinished, setact);
        EventDispatcher.RemoveListener(EventName.EV_showothers, showme);
    }

    public void showme()
    {
        if (mystatic.noads == 0)
        {
            this.transform.position = new Vector2(this.transform.position.x, myy);
            imagearr = GetComponentsInChildren<Image>();
            for (int i = 0; i < imagearr.Length; i++)
            {
                imagearr[i].CrossFadeAlpha(0, 0, true);
                imagearr[i].CrossFadeAlpha(1, 0.5f, true);
            }
        }
    }

    void Start()
    {
        // The placed y is saved before moving to y 100000, so showme can restore it.
        myy = this.transform.position.y;
        this.transform.position = new Vector2(this.transform.position.x, 100000);

    }

	public void setact(string para)
	{
        if (mystatic.noads == 1)
        {
            this.transform.position = new Vector2(this.transform.position.x, 100000);
        }
	}
	
    public void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventdata)
    {
        // btn blocks repeat purchases and clears once 15 seconds have passed since the last one; a
        // click at 10s allows another after 25s.
        if (Time.time - mystatic.buynoadtime > 15 && btn)
        {
            btn = false;
        }
		// Clicks count only while mystatic.menubtn is set.
		if (mystatic.menubtn && btn==false)
		{
            this.BroadcastMessage("activefunc", true);
            mystatic.buynoadtime = Time.time;
            btn = true;
            Debug.Log("buy no ad");
            PaymentManager.Instance.paymeng("com.cyrivex.wanhua.noad");
            mystatic.noticenum = 4;
            GameObject mypre = Resources.Load("okfab") as GameObject;
            Instantiate(mypre);
		}
	}
}
