/*
 * Startup controller. Awake reads the saved no-ads flag and subscribes payfunc to EV_PayFinished.
 * Start caps the frame rate at 30, loads or initialises the saved level number, and places the
 * start menu prefab under "totalCanvas". Update spawns the "parti" prefab under "backcanvas" once,
 * a second after Awake, and loginfunc keeps the no-ads purchase and a Game Center achievement in
 * step.
 */
using UnityEngine;
using UnityEngine.UI;
public class main : MonoBehaviour {

    private float starttime;
    private bool partibtn;
    void Awake()
    {
    

        mystatic.noads = PlayerPrefs.GetInt("buynoad", 0);
        Debug.Log("main:mystatic.noads=" + mystatic.noads);
        EventDispatcher.AddListener<string>(EventName.EV_PayFinished, payfunc);
        starttime = Time.time;
    }
    void Update()
    {
        // partibtn makes this fire once, on the first frame after one second has passed.
        if(Time.time - starttime > 1.0f && !partibtn)
        {
            partibtn = true;
            GameObject partifab = Resources.Load("parti") as GameObject;
            GameObject myobj = GameObject.Instantiate(partifab);
            GameObject tots = GameObject.Find("backcanvas");
            myobj.transform.SetParent(tots.transform);
            myobj.transform.localScale = new Vector3(1, 1, 1);
            myobj.transform.localPosition = new Vector3(0, 0, 0);

        }
    }
    public void loginfunc(bool para)
    {
        if (para == true)
        {
            if (mystatic.noads == 1)
            {
                // If the purchase is stored locally, the achievement is granted when missing; if
                // not, an existing achievement restores the purchase, and the EV_PayFinished
                // broadcast runs payfunc's confirmation.
                if (IOSGameCenter.Instance.HaveAchievement("wanhua.gccj") == false)
                {
                    IOSGameCenter.Instance.AddAchievement("wanhua.gccj");
                }
            }
            else
            {
                if (IOSGameCenter.Instance.HaveAchievement("wanhua.gccj") == true)
                {
                    PlayerPrefs.SetInt("buynoad", 1);
                    mystatic.noads = 1;
                    EventDispatcher.Broadcast<string>(EventName.EV_PayFinished, "");
                }
            }
        }
        else
        {
            // A failed login shows the "okfab" notice with noticenum 3, while payfunc uses 1.
            mystatic.noticenum = 3;
            GameObject mypagefab = Resources.Load("okfab") as GameObject;
            GameObject.Instantiate(mypagefab);
        }
    }
    public void payfunc(string goodname)
    {
        EventDispatcher.Broadcast(EventName.EV_buycloseok);
        mystatic.noticenum = 1;

        GameObject mypagefab = Resources.Load("okfab") as GameObject;
        GameObject.Instantiate(mypagefab);

        mystatic.noads = 1;
        PlayerPrefs.SetInt("buynoad", 1);
        if (IOSGameCenter.Instance.IsLogined() == true)
        {
        }

    }
	// Use this for initialization
	void Start () {
        mystatic.menutime = Time.time;
        Application.targetFrameRate = 30;

        mystatic.playerLevelNum = PlayerPrefs.GetInt("playerLevelNum1", 0);
        // 0 is the default for a missing key, so on a first run level 1 is stored and used.
        if (mystatic.playerLevelNum == 0)
        {
            PlayerPrefs.SetInt("playerLevelNum1", 1);
            mystatic.playerLevelNum = 1;
        }
        GameObject mypagefab2 = Resources.Load("startmenufab2") as GameObject;
        GameObject myobj2 = GameObject.Instantiate(mypagefab2);
        GameObject wanhuap = GameObject.Find("totalCanvas");
        // Passing false keeps the prefab's local layout instead of its world position.
        myobj2.transform.SetParent(wanhuap.transform, false);

    }
}
