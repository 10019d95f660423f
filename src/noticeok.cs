/*
 * Takes which notice to show from mystatic.noticenum in Awake and writes its message into the
 * parent Text in Start, in English or Chinese by mystatic.eng. It destroys the parent notice when
 * tapped or when EV_buycloseok is broadcast.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// The notice's close button: 1 purchase done, 3 Game Center login failed, 4 purchasing.
public class noticeok : MonoBehaviour, IPointerClickHandler {

    public int menum;
    void Awake()
    {
        // Copied in Awake, so this instance keeps the value set when it was spawned even if
        // noticenum changes later.
        menum = mystatic.noticenum;
        EventDispatcher.AddListener(EventName.EV_buycloseok, close);
    }
    void OnDestroy()
    {
        // Unregistering keeps the dispatcher from calling close on a destroyed notice.
        EventDispatcher.RemoveListener(EventName.EV_buycloseok, close);
    }
    void Start()
    {
        Text TX = transform.parent.GetComponent<Text>();
        // Any other value leaves the parent's text unchanged.
        if (menum == 1)
        {
            TX.text = mystatic.eng ? "Purchase done" : "购买成功";
        }
        else if (menum == 3)
        {
            TX.text = mystatic.eng ? "Game Center login failed" : "Game Center 登录失败";
        }
        else if (menum == 4)
        {
            TX.text = mystatic.eng ? "Purchasing, please wait" : "正在购买，请稍候";
        }
    }

    public void close()
    {
        Destroy(transform.parent.gameObject);
    }

    public void OnPointerClick(PointerEventData eventdata)
    {
        close();
    }
}
