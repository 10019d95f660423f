using UnityEngine;
using UnityEngine.UI;
// On tori: while the pad is touched the triangle follows the drag, and the player's pictures
// show what lies under it, as initpics puts the target's pictures at (-initx, -inity).
public class movepics : MonoBehaviour {

    public Transform[] mypics;
	void Start () {
        foreach (Transform pic in mypics)
        {
            pic.GetComponent<Image>().sprite = Resources.Load<Sprite>(mystatic.myurl);
        }
	}

	void Update () {
        if (mystatic.touching)
        {
            transform.localPosition = mystatic.myvec;
            mystatic.xpara = mystatic.myvec.x;
            mystatic.ypara = mystatic.myvec.y + 416.64f;
            foreach (Transform pic in mypics)
            {
                pic.localPosition = new Vector2(-mystatic.xpara, -mystatic.ypara);
            }
        }
	}
}
