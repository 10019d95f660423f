/*
 * Sets this Image's sprite by language, "30" for English and "30_1" otherwise. It does so once on
 * Start and again on every EV_logoreset broadcast, which the language toggle sends.
 */
using UnityEngine;
using UnityEngine.UI;
public class logoreset : MonoBehaviour {

    public Image logo;
    void Awake()
    {
        EventDispatcher.AddListener(EventName.EV_logoreset, reset);
    }
    void OnDestroy()
    {
        EventDispatcher.RemoveListener(EventName.EV_logoreset, reset);
    }
	/// <summary>
	/// logo is assigned here, so reset depends on Start having run before the first event arrives.
	/// </summary>
	void Start () {
        logo = GetComponent<Image>();
        reset();
	}

    public void reset()
    {
        if (mystatic.eng == true)
        {
            logo.sprite = Resources.Load<Sprite>("30");
        }
        else
        {
            logo.sprite = Resources.Load<Sprite>("30_1");
        }
    }
}
