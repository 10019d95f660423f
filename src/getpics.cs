/*
 * Lets the player pick a gallery photo and applies it to the "diyloader" image and the ten
 * "piccon" images, then hands it to scriptcon. A click asks ImagePicker for a 600x600 pick, and
 * the result arrives through EV_PickImageFinished at pickfunc, which starts a coroutine to load
 * the file into a sprite. On Start, a sprite already held by scriptcon is reapplied when its btn
 * flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class getpics : MonoBehaviour, IPointerClickHandler {

    public Image mypic;
    public Image[] piccon;
    public scriptcon mycon;
    private Coroutine _c;
    /// <summary>
    /// Subscribes in Awake and unsubscribes in OnDestroy, so the handler is registered only while
    /// this object exists.
    /// </summary>
    void Awake()
    {
        EventDispatcher.AddListener<bool, string>(EventName.EV_PickImageFinished, pickfunc);
    }
    void Start () {
        mycon = GameObject.Find("scriptcon").GetComponent<scriptcon>();
        piccon = new Image[10];
        mypic = GameObject.Find("diyloader").GetComponent<Image>();
        // Expects objects named piccon0 through piccon9 to exist in the scene.
        for ( int a = 0; a < 10; a++)
        {
            piccon[a] = GameObject.Find("piccon" + a).GetComponent<Image>();
        }
        if (mycon.btn == true)
        {
            mypic.sprite = mycon.mysprite;
            for (int a = 0; a < 10; a++)
            {
                piccon[a].sprite = mycon.mysprite;
            }
        }
        
       

    }
	
    void OnDestroy()
    {
        EventDispatcher.RemoveListener<bool, string>(EventName.EV_PickImageFinished, pickfunc);
    }

    public void OnPointerClick(PointerEventData eventdata)
    {
        ImagePicker.Instance.PickImageFromImages(true, 600, 600, true);
    }
    public void pickfunc(bool btn, string path)
    {
        if (btn == true)
        {
            Debug.Log("get pic:" + path);
            // Stops any earlier load still running, so only the newest pick updates the images.
            if (_c != null)
            {
                StopCoroutine(_c);
                _c = null;
            }
            _c = StartCoroutine(loadPic(path));
        }
    }
    IEnumerator loadPic(string path)
    {
        yield return null;
        WWW www = new WWW(path);
        yield return www;
        // On a load error the images keep their current sprite and only the message is logged.
        if (string.IsNullOrEmpty(www.error) == false)
        {
            Debug.Log(www.error);
        }
        else
        {
            Texture2D texture = www.texture;
            if (texture != null)
            {
                Debug.Log("new texture w=" + texture.width + ";height=" + texture.height);
                Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                mypic.sprite = sprite;
                for(int a = 0; a < 10; a++)
                {
                    piccon[a].sprite = sprite;
                }
                mycon.dosprite(sprite);
            }
        }
        www.Dispose();
    }
}
