/*
 * Runs the drag puzzle. The player drags a handle inside this panel; each clamped local position
 * is written to mystatic.myvec with touching set. On release, the distance from (xpara, ypara) to
 * the target (initx, inity) decides between a win and a hint. Awake loads the picture named by
 * myurl, finds scene objects by name and tag, and sets the target: random in free mode
 * (currentMode 1), or read from mylevelarr in level mode (currentMode 2).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class gettouch : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler {

    public Canvas canvas;
    public RectTransform rect;
    public Vector2 mynewvec;
    public RectTransform myrect;
    public RectTransform torirect;
    public float a1;
    public float a2;
    public float a3;
    public Animation myanime;
    public Animation myanime2;
    public Text guidetxt;
    public Text noticetxt;
    public Image leftimage;
    public Image rightimage;

    public backmove backs;
   
    void Awake()
    {
         

        // Broadcasts the value 3 on EV_backmove as this screen starts.
        EventDispatcher.Broadcast<int>(EventName.EV_backmove, 3);
       


        GetComponent<Image>().sprite = Resources.Load<Sprite>(mystatic.myurl);
        myanime = GameObject.Find("upmovenotice").GetComponent<Animation>();
        myanime2 = GameObject.Find("upmovetxt").GetComponent<Animation>();
        noticetxt = GameObject.Find("upmovetxt").GetComponent<Text>();
        guidetxt = GameObject.Find("guidetxt").GetComponent<Text>();
        mystatic.totalpausetime = 0;
        canvas = GameObject.FindGameObjectWithTag("wanhuap").GetComponent<Canvas>();
        rect = canvas.transform as RectTransform;
        myrect = GetComponent<RectTransform>();
        torirect = GameObject.Find("tori").GetComponent<RectTransform>();
        leftimage = GameObject.Find("bigpic2").GetComponent<Image>();
        rightimage = GameObject.Find("bigpic1").GetComponent<Image>();
        if (mystatic.currentMode == 1)
        {

            // The free-mode target is uniform within ±225 horizontally and ±235 vertically.
            mystatic.initx = UnityEngine.Random.Range(-225.0f, 225.0f);
            mystatic.inity = UnityEngine.Random.Range(-235.0f, 235.0f);
            leftimage.sprite = Resources.Load<Sprite>("10");
            rightimage.sprite = Resources.Load<Sprite>("10");
        }
        else if (mystatic.currentMode == 2)
        {
            // Each level uses paramylevelarr consecutive entries of mylevelarr, with levels
            // counted from 1; offsets 3 and 4 hold the target and offsets 5 and 6 the side images.
            // For example, levelnum 3 with paramylevelarr 7 reads entries 17 through 20.
            mystatic.initx = mystatic.mylevelarr[(mystatic.levelnum - 1) * mystatic.paramylevelarr + 3];
            mystatic.inity = mystatic.mylevelarr[(mystatic.levelnum - 1) * mystatic.paramylevelarr + 4];
            mystatic.lasttime = Time.time;
            // A positive entry selects sprite "m" followed by that number; zero or less falls back
            // to sprite "10".
            if (mystatic.mylevelarr[(mystatic.levelnum - 1) * mystatic.paramylevelarr + 5] > 0)
            {
                leftimage.sprite = Resources.Load<Sprite>("m" + mystatic.mylevelarr[(mystatic.levelnum - 1) * mystatic.paramylevelarr + 5]);
            }
            else
            {
                leftimage.sprite = Resources.Load<Sprite>("10");
            }
            if (mystatic.mylevelarr[(mystatic.levelnum - 1) * mystatic.paramylevelarr + 6] > 0)
            {
                rightimage.sprite = Resources.Load<Sprite>("m" + mystatic.mylevelarr[(mystatic.levelnum - 1) * mystatic.paramylevelarr + 6]);
            }
            else
            {
                rightimage.sprite = Resources.Load<Sprite>("10");
            }
        }

        // Only the English guide text is set here; otherwise the scene's own text stays.
        if (mystatic.eng == true)
        {
            guidetxt.text = "Drag the red triangle below";
        }
    }
    public void OnPointerDown(PointerEventData eventdata)
    {
        if (mystatic.menubtn == true)
        {
            // Converts the screen point into the canvas's local space using the camera that saw
            // the press.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, eventdata.position, eventdata.pressEventCamera, out mynewvec);
            // Clamps x so the handle stays inside this panel; a 600-wide panel and a 60-wide
            // handle give a range of -270 to 270.
            float xx = System.Math.Min(System.Math.Max((-myrect.rect.width / 2 + torirect.rect.width / 2), mynewvec.x), myrect.rect.width / 2 - torirect.rect.width / 2);
            // Clamps y the same way, but the whole range is shifted down by 416.64.
            float yy = System.Math.Min(System.Math.Max((-myrect.rect.height / 2 + torirect.rect.height / 2) -416.64f, mynewvec.y), myrect.rect.height / 2 - torirect.rect.height / 2 -416.64f);
            mystatic.myvec = new Vector2(xx, yy);
            guidetxt.text = "使上方图片相同";
            if (mystatic.eng == true)
            {
                guidetxt.text = "Let pics above be same";
            }
            // touching stays true while the handle is held; OnPointerUp clears it.
            mystatic.touching = true;
        }
    }

    public void OnDrag(PointerEventData eventdata)
    {
        if (mystatic.menubtn == true)
        {
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rect, eventdata.position, eventdata.pressEventCamera, out mynewvec);

            // Repeats the OnPointerDown clamping for every drag event.
            float xx = System.Math.Min(System.Math.Max((-myrect.rect.width / 2 + torirect.rect.width / 2), mynewvec.x), myrect.rect.width / 2 - torirect.rect.width / 2);
            float yy = System.Math.Min(System.Math.Max((-myrect.rect.height / 2 + torirect.rect.height / 2) -416.64f, mynewvec.y), myrect.rect.height / 2 - torirect.rect.height / 2 - 416.64f);
            mystatic.myvec = new Vector2(xx, yy);
            mystatic.touching = true;
        }
    }

    public void OnPointerUp(PointerEventData eventdata)
    {
        if (mystatic.menubtn == true)
        {
            guidetxt.text = "拖拽下方白色三角";
            if (mystatic.eng == true)
            {
                guidetxt.text = "Drag the white triangle below";
            }
            mystatic.touching = false;
            // Euclidean distance between the current (xpara, ypara) and the target; an offset of
            // (12, 16) gives 20.
            double dis = System.Math.Sqrt(((mystatic.xpara - mystatic.initx) * (mystatic.xpara - mystatic.initx) + (mystatic.ypara - mystatic.inity) * (mystatic.ypara - mystatic.inity)));
            // Releases are judged only while gameing is true, and a win sets it false, so later
            // releases cannot win again.
            if (mystatic.gameing == true)
            {
                // A win needs a distance strictly below 20, so the (12, 16) example is not a win
                // and falls into the under-50 hint.
                if (dis < 20)
                {
                    // Progress is saved only when the solved level is the highest unlocked one, so
                    // replaying an earlier level leaves the saved level unchanged.
                    if (mystatic.currentMode == 2 && mystatic.levelnum == mystatic.playerLevelNum)
                    {
                        PlayerPrefs.SetInt("playerLevelNum1", mystatic.levelnum + 1);
                        mystatic.playerLevelNum = mystatic.levelnum + 1;
                    }
                    mystatic.gameing = false;
                    GameObject.Find("scriptcon").GetComponent<scriptcon>().dowin();
                }
                else
                {
                    // The hint depends on the distance: under 50, under 200, or 200 and above.
                    if (dis < 50)
                    {
                        noticetxt.text = "非常接近了";
                        if (mystatic.eng == true)
                        {
                            noticetxt.text = "Almost!";
                        }
                    }
                    else if (dis < 200)
                    {
                        noticetxt.text = "还不够准确哦";
                        if (mystatic.eng == true)
                        {
                            noticetxt.text = "Not yet!";
                        }
                    }
                    else
                    {
                        noticetxt.text = "差太远咯！";
                        if (mystatic.eng == true)
                        {
                            noticetxt.text = "R u kidding?";
                        }
                    }
                    // Stopping before playing restarts both animations from the beginning, even if
                    // they are still running.
                    myanime.Stop();
                    myanime2.Stop();
                    myanime.Play();
                    myanime2.Play();
                }
            }
        }

    }
}
