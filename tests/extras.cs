/*
 * Runs the game headless through the player's command strings and checks the page text that play
 * returns: the language switch, buying no ads, a Game Center result and the DIY photo pages.
 * start, play and fresh come from game. The assertions match the player's printed lines, such as
 * '[page]', '  name "words"' and 'name <sprite>'.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class extras : game
{
    [Fact]
    public void the_language_switch_turns_the_logo_and_later_pages_to_english()
    {
        start();
        string shown = play("tap diyb", "tap diyback", "tap menub");
        Assert.Contains("langb <15>", shown);
        Assert.Contains("noadb", shown);
        shown = play("tap langb");
        Assert.Contains("logo <30>", shown);
        Assert.Contains("langb <15_1>", shown);
        Assert.Contains("logo <30_1>", play("tap langb"));
        shown = play("tap langb", "tap levelb");
        Assert.Contains("cptitle \"Level 1/6\"\n  cpdesc \"Finish this level to unlock the stroy\"", shown);
    }

    [Fact]
    public void buying_no_ads_shows_purchasing_then_done_and_hides_the_button()
    {
        start();
        string shown = play("tap menub", "tap noadb");
        Assert.Contains("[okfab(Clone)]\n  okfab(Clone) \"正在购买，请稍候\"\n", shown);
        Assert.DoesNotContain("okbtn", shown);
        // The countdown shows 14 and the OK button stays hidden until wait 14 has passed.
        Assert.Contains("noadcd \"14\"", shown);
        Assert.Contains("okbtn", play("wait 14"));
        PaymentManager.Instance.reportpurchase("com.cyrivex.wanhua.noad");
        shown = play("wait 1");
        Assert.Contains("okfab(Clone) \"购买成功\"", shown);
        Assert.DoesNotContain("正在购买", shown);
        Assert.DoesNotContain("noadb", shown);
        Assert.Equal(1, PlayerPrefs.GetInt("buynoad", 0));
    }

    [Fact]
    public void a_game_center_result_shows_a_failed_login_or_restores_no_ads()
    {
        start();
        GameObject.Find("main").GetComponent<main>().loginfunc(false);
        // wait 0.1 is 0.1 x 30 = 3 frames, which is enough here for the notice page to show.
        Assert.Contains("okfab(Clone) \"Game Center 登录失败\"", play("wait 0.1"));
        Assert.DoesNotContain("okfab", play("tap okbtn"));
        IOSGameCenter.Instance.AddAchievement("wanhua.gccj");
        GameObject.Find("main").GetComponent<main>().loginfunc(true);
        Assert.Contains("okfab(Clone) \"购买成功\"", play("wait 0.1"));
        Assert.Equal(1, PlayerPrefs.GetInt("buynoad", 0));
        fresh();
        PlayerPrefs.SetInt("buynoad", 1);
        start();
        GameObject.Find("main").GetComponent<main>().loginfunc(true);
        Assert.True(IOSGameCenter.Instance.HaveAchievement("wanhua.gccj"));
    }

    [Fact]
    public void diy_shows_the_picked_photo_and_keeps_the_words_between_pages()
    {
        string photo = Path.Combine(Path.GetTempPath(), "wanhua-photo.png");
        File.WriteAllBytes(photo, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 2, 0, 0, 0, 3 });
        Environment.SetEnvironmentVariable("WANHUA_PICTURE", null);
        start();
        // With no WANHUA_PICTURE setting the picker reports failure, so diyloader is printed with
        // no sprite name.
        Assert.Contains("  diyloader\n", play("tap diyb", "tap getpics"));
        Environment.SetEnvironmentVariable("WANHUA_PICTURE", photo);
        string shown = play("tap getpics", "tap diyrotate");
        Assert.Contains("diyloader <wanhua-photo.png>", shown);
        Assert.Contains("piccon9 <wanhua-photo.png>", shown);
        Assert.Equal(1, GameObject.Find("diyloader").transform.localRotation.z, 5);
        play("tap diyrotate");
        Assert.Equal(1, GameObject.Find("diyloader").transform.localRotation.w);
        play("tap diycontinue", "type inputtext3 你好", "type inputtext4 a kaleidoscope");
        shown = play("tap diycontinue");
        Assert.Contains("diyloader1 <wanhua-photo.png>", shown);
        // The diyfab4 kaleidoscope names its segments piccon1 plus the index, so piccon19 is the
        // tenth of ten segments; piccon9 above is the same segment on diyfab1.
        Assert.Contains("piccon19 <wanhua-photo.png>", shown);
        Assert.Contains("inputtext3 \"你好\"", play("tap diyback"));
        Assert.Contains("diyloader <wanhua-photo.png>", play("tap diyback"));
        Assert.Contains("[startmenufab2(Clone)]", play("tap diyback"));
    }
}
