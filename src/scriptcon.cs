/*
 * Switches screens: each do method names a page layout, and showpage fades out every allshow page
 * under totalCanvas and instantiates the named layout under it. It then flips each circleflip
 * segment by its sibling index. dosprite stores a sprite and sets btn.
 */
using UnityEngine;

public class scriptcon : MonoBehaviour {

    public Sprite mysprite;
    public bool btn;
    public string word1 = "";
    public string word2 = "";

    public void dostart() { showpage("startmenufab2"); }
    public void dochoose() { showpage("choosefab"); }
    public void dowin() { showpage("winfab"); }
    public void dodiy1() { showpage("diyfab1"); }
    public void dodiy2() { showpage("diyfab2"); }
    public void dodiy4() { showpage("diyfab4"); }

    public void dowanhua()
    {
        // Set before showpage, because scripts on the new page already run during Instantiate and
        // must see the game as running.
        mystatic.gameing = true;
        showpage("wanhuafab");
    }

    public void dosprite(Sprite para)
    {
        mysprite = para;
        btn = true;
    }

    // The shown page fades out and the next one comes in under totalCanvas.
    void showpage(string pagename)
    {
        GameObject wanhuap = GameObject.Find("totalCanvas");
        foreach (allshow page in wanhuap.GetComponentsInChildren<allshow>())
        {
            page.fadeout();
        }
        GameObject myobj = GameObject.Instantiate(Resources.Load(pagename) as GameObject);
        // Passing false keeps the layout's local position and size, placing it relative to the
        // canvas.
        myobj.transform.SetParent(wanhuap.transform, false);
        foreach (circleflip part in myobj.GetComponentsInChildren<circleflip>())
        {
            // A segment's place among its siblings picks its flip, so the third segment gets 2.
            part.flipfunc(part.transform.GetSiblingIndex());
        }
    }
}
