/*
 * flipfunc picks one of three sprites by para's range (below 3, 3 to 4, 5 and up) and, for even
 * values, turns the object 180 degrees about Y; turns add up, so two even calls restore the
 * original facing.
 */
using UnityEngine;

public class circleflip : MonoBehaviour {

	public void flipfunc(int para)
	{
        if (para < 3)
	    {
            GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("130");
        }
            else if (para<5)
		{
        GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("129");
		}
        else
	    {
        GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("131");
		}

        if (para % 2 == 0)
	    {
		    transform.Rotate (new Vector3(0,180,0));
		}
	}


}
