/*
 * Holds the game's process-wide state as static fields that scripts read and write directly:
 * language and ads flags, the current mode and level, the touch position that movepics turns into
 * picture offsets, and per-level and per-picture tables.
 */
using UnityEngine;

public class mystatic {

    public static int devicenum = 1; // 1 iOS: ads and store; 2 ads only
    public static bool menubtn; // taps work once the shown page has faded in
    public static bool eng;
    public static int noads;
    public static int noticenum;
    public static int adnum;
    public static float buynoadtime;
    public static float menutime;

    public static int playerLevelNum;
    public static int currentMode; // 1 free mode, 2 level mode
    public static int levelnum;
    public static int freemode;
    public static int freemodelastlevel = 1;
    public static string myurl = "";
    public static bool gameing;
    public static bool touching;
    /// <summary>
    /// While touching is true, the triangle copies this position. movepics sets xpara to its x and
    /// ypara to its y plus 416.64, cancelling the pad's -416.64 rest height. For example, (30,
    /// -400) puts the pictures at (-30, -16.64).
    /// </summary>
    public static Vector2 myvec;
    public static float initx;
    public static float inity;
    public static float xpara;
    public static float ypara;
    public static float lasttime;
    public static float totalpausetime;
    public static int rotatenum;

    public static int maxlevel = 3; // free pictures 1001...
    public static int maxlevel2 = 6; // level pictures 2001...

    // Each level: [0]-[2] read by no script, [3] target x, [4] target y, [5] left overlay, [6] right overlay (m1 ..., 0 none)
    public static int paramylevelarr = 7;
    /// <summary>
    /// Six rows of seven, as many as maxlevel2.
    /// </summary>
    public static int[] mylevelarr = {
        0, 0, 0, 120, 80, 0, 0,
        0, 0, 0, -150, 60, 1, 0,
        0, 0, 0, 60, -170, 0, 2,
        0, 0, 0, -200, -210, 1, 2,
        0, 0, 0, 210, 200, 3, 0,
        0, 0, 0, -30, 230, 2, 3,
    };

    // Each picture: back RGB, then front RGB, 0-255
    public static float[] bgColor = {
        250, 214, 165, 232, 112, 84,
        20, 36, 90, 90, 120, 220,
        240, 190, 120, 170, 80, 40,
    };
    /// <summary>
    /// Same layout as bgColor, six entries for the level pictures where bgColor has three for the
    /// free ones. Picture k's front blue sits at k*6+5.
    /// </summary>
    public static float[] bgColor2 = {
        255, 236, 200, 240, 150, 60,
        200, 230, 255, 120, 90, 200,
        190, 225, 235, 30, 110, 160,
        245, 230, 160, 110, 160, 60,
        235, 240, 250, 120, 140, 170,
        250, 200, 220, 200, 60, 120,
    };

    /// <summary>
    /// Chinese titles of the free pictures, in the same order as mystrarr4.
    /// </summary>
    public static string[] mystrarr = { "春天的花园", "夏夜的星空", "秋天的落叶" };
    public static string[] mystrarr4 = { "A garden in spring", "Stars on a summer night", "Leaves in autumn" };
    /// <summary>
    /// Chinese captions of the level pictures, in the same order as mystrarr3.
    /// </summary>
    public static string[] mystrarr2 = {
        "小猫在窗台上晒太阳",
        "雨后的彩虹挂在山间",
        "海边的灯塔亮了",
        "风筝飞过麦田",
        "雪落在安静的小镇",
        "万花筒里的最后一朵花",
    };
    public static string[] mystrarr3 = {
        "A cat naps in the sun on the sill",
        "A rainbow over the hills after the rain",
        "The lighthouse by the sea lights up",
        "A kite flies over the wheat",
        "Snow falls on the quiet town",
        "The last flower in the kaleidoscope",
    };
}
