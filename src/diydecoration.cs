/*
 * Runs the DIY screens, picked by whether the parent object's name starts with diyfab1, diyfab2 or
 * diyfab4. Back and continue buttons move between screens through scriptcon's dostart, dodiy1,
 * dodiy2 and dodiy4, first copying the two input fields into scriptcon.word1 and word2 where
 * needed. On start the buttons set English intro texts and broadcast EV_backmove codes 6 to 8 for
 * background colours. A shared mystatic.rotatenum toggles between 0 and 180 and reaches every
 * dityrotateres through EV_diyrotate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Sets this object's Z rotation to mystatic.rotatenum on each EV_diyrotate broadcast.
/// </summary>
public class dityrotateres : MonoBehaviour
{
    void Awake()
	{
		EventDispatcher.AddListener(EventName.EV_diyrotate, rotate);
	}
	
	
	void OnDestroy()
	{
		EventDispatcher.RemoveListener(EventName.EV_diyrotate, rotate);
	}
	

	public void rotate()
	{
		transform.localRotation=Quaternion.Euler(0.0f,0.0f,mystatic.rotatenum);
	}
}

/// <summary>
/// Back button: diyfab1 returns through dostart, diyfab2 saves the words and goes to dodiy1,
/// diyfab4 goes to dodiy2.
/// </summary>
public class diyback : MonoBehaviour, IPointerClickHandler {




    // Use this for initialization
    public scriptcon mycon;
    void Start()
    {
        // Broadcasting at start applies the stored rotation to rotation listeners that subscribed
        // in Awake.
        EventDispatcher.Broadcast(EventName.EV_diyrotate);
        mycon = GameObject.Find("scriptcon").GetComponent<scriptcon>();
        if (this.transform.parent.name.IndexOf("diyfab1") == 0)
        {
			if (mystatic.eng)
			{
				Text TX1=GameObject.Find("introtxt1").GetComponent<Text>();
				TX1.text="Take a photo";
			}
            EventDispatcher.Broadcast<int>(EventName.EV_backmove, 6);

        }
        else if (this.transform.parent.name.IndexOf("diyfab2") == 0)
        {
			if (mystatic.eng)
			{
				Text TX2=GameObject.Find("introtxt2").GetComponent<Text>();
				TX2.text="Say something";
			}
            // Earlier entered words are put back into the fields from scriptcon so they survive
            // screen changes.
            GameObject.Find("inputtext3").GetComponent<InputField>().text = mycon.word1;
            GameObject.Find("inputtext4").GetComponent<InputField>().text = mycon.word2;
            EventDispatcher.Broadcast<int>(EventName.EV_backmove, 7);
        }
        else if (this.transform.parent.name.IndexOf("diyfab4") == 0)
        {
            EventDispatcher.Broadcast<int>(EventName.EV_backmove, 8);
        }
    }
    public void OnPointerClick(PointerEventData eventdata)
    {
        if (mystatic.menubtn)
        {
            if (this.transform.parent.name.IndexOf("diyfab1") == 0)
            {
                GameObject.Find("scriptcon").GetComponent<scriptcon>().dostart();

            }
            else if (this.transform.parent.name.IndexOf("diyfab2") == 0)
            {
				
				// Words are saved before switching screens so the entered text is kept.
				mycon.word1 = GameObject.Find("inputtext3").GetComponent<InputField>().text;
				mycon.word2 = GameObject.Find("inputtext4").GetComponent<InputField>().text;

                GameObject.Find("scriptcon").GetComponent<scriptcon>().dodiy1();
            }
            else if (this.transform.parent.name.IndexOf("diyfab4") == 0)
            {
                GameObject.Find("scriptcon").GetComponent<scriptcon>().dodiy2();
            }
            
        }
    }

}

/// <summary>
/// Continue button: diyfab1 goes to dodiy2, diyfab2 saves the words and goes to dodiy4.
/// </summary>
public class diycontinue : MonoBehaviour, IPointerClickHandler
{

    // Use this for initialization
    public scriptcon mycon;
    void Start()
    {
        mycon = GameObject.Find("scriptcon").GetComponent<scriptcon>();
        if (this.transform.parent.name.IndexOf("diyfab1") == 0)
        {
			if (mystatic.eng)
			{
				Text TX1=GameObject.Find("introtxt1").GetComponent<Text>();
				TX1.text="Choose a pic to DIY";
			}
        }
        else if (this.transform.parent.name.IndexOf("diyfab2") == 0)
        {
			if (mystatic.eng)
			{
				Text TX2=GameObject.Find("introtxt2").GetComponent<Text>();
				TX2.text="Say something";
			}
        GameObject.Find("inputtext3").GetComponent<InputField>().text = mycon.word1;
            GameObject.Find("inputtext4").GetComponent<InputField>().text = mycon.word2;
        }
    }
    public void OnPointerClick(PointerEventData eventdata)
    {
        if (mystatic.menubtn)
        {
            if (this.transform.parent.name.IndexOf("diyfab2") == 0)
            {

                mycon.word1 = GameObject.Find("inputtext3").GetComponent<InputField>().text;
                mycon.word2 = GameObject.Find("inputtext4").GetComponent<InputField>().text;

                GameObject.Find("scriptcon").GetComponent<scriptcon>().dodiy4();
            }
            else if (this.transform.parent.name.IndexOf("diyfab1") == 0)
            {
                GameObject.Find("scriptcon").GetComponent<scriptcon>().dodiy2();

            }
       
        }
    }

}


/// <summary>
/// When scriptcon.btn is set, copies scriptcon.mysprite into the diyloader1 image and ten piccon
/// images.
/// </summary>
public class diyinput1 : MonoBehaviour {

    // Use this for initialization
    public scriptcon mycon;
    public Image[] piccon;
    void Start()
    {
        mycon = GameObject.Find("scriptcon").GetComponent<scriptcon>();
        if (mycon.btn)
        {

        piccon=new Image[10];
        // "piccon1"+i looks up piccon10 through piccon19; if one is missing Find returns null and
        // GetComponent throws.
        for (int i=0;i<10;i++)
        {
        piccon[i] = GameObject.Find("piccon1"+i).GetComponent<Image>();
        }
        Image loader;
        loader = GameObject.Find("diyloader1").GetComponent<Image>();
        loader.sprite = mycon.mysprite;
          for (int i=0;i<10;i++)
        {
        piccon[i].sprite = mycon.mysprite;
        }

        }
    }
}

public class diyinput2 : MonoBehaviour {

    // Use this for initialization
    public scriptcon mycon;
	void Start () {
	    mycon=GameObject.Find("scriptcon").GetComponent<scriptcon>();
	    if (mycon.btn)
	    {
		    Image loader;
            loader = GameObject.Find("diyloader").GetComponent<Image>();

        }
	}
	

}


public class diyrotate : MonoBehaviour
{
	
	/// <summary>
	/// Toggles only between 0 and 180; any other stored value is kept but still broadcast.
	/// </summary>
	public void rotatebuttonfunc()
	{
	if (mystatic.rotatenum==0)
		{
	mystatic.rotatenum=180;
		}
		else if (mystatic.rotatenum==180)
		{
		mystatic.rotatenum=0;
		}
		EventDispatcher.Broadcast(EventName.EV_diyrotate);
	}
	
}
