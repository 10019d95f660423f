/*
 * Checks the menu pages by driving them with player commands and reading the text player.run
 * returns for the last one, plus a few objects and saved values found directly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class pages : game
{
    [Fact]
    public void the_start_shows_the_menu_and_the_background_and_saves_level_one()
    {
        // Without start(), no level is saved first, yet the start menu still saves level one as
        // the furthest.
        player.start();
        Assert.Contains("[startmenufab2(Clone)]\n  logo <30_1>\n  levelb\n", player.run("wait 1.5"));
        Assert.Equal("backcanvas", GameObject.Find("parti(Clone)").transform.parent.name);
        Assert.Equal(191 / 255f, GameObject.Find("back").GetComponent<Image>().color.r);
        Assert.Equal(1, PlayerPrefs.GetInt("playerLevelNum1", 0));
        Assert.Contains("cptitle \"关卡模式 1/6\"", player.run("tap levelb"));
    }

    [Fact]
    public void a_page_switch_fades_the_old_page_out_and_taps_wait_for_the_new_one()
    {
        start();
        // Clicking the component directly, not through player.run, checks menubtn before any time
        // passes.
        GameObject.Find("levelb").GetComponent<levelb>().OnPointerClick(null);
        Assert.False(mystatic.menubtn);
        string shown = player.run("wait 0.7");
        Assert.DoesNotContain("startmenufab2", shown);
        Assert.Contains("cptitle", shown);
        // After 0.7 seconds the new page shows but taps stay blocked until a further 0.6 seconds
        // pass.
        Assert.False(mystatic.menubtn);
        player.run("wait 0.6");
        Assert.True(mystatic.menubtn);
    }

    [Fact]
    public void level_mode_opens_at_the_furthest_level()
    {
        start(3);
        string shown = play("tap levelb");
        Assert.Contains("cptitle \"关卡模式 3/6\"", shown);
        Assert.Contains("allpmloader <2003>", shown);
    }

    [Fact]
    public void browsing_wraps_within_the_unlocked_levels_and_goes_back()
    {
        start(3);
        // With level 3 furthest, right from 3 wraps to 1 and left from 1 back to 3, which shows a
        // locked description until it is cleared.
        string shown = play("tap levelb", "tap chooselr");
        Assert.Contains("cptitle \"关卡模式 1/6\"\n  cpdesc \"小猫在窗台上晒太阳\"\n  allpmloader <2001>", shown);
        shown = play("tap choosell");
        Assert.Contains("cptitle \"关卡模式 3/6\"\n  cpdesc \"通关以解锁这段描述\"\n  allpmloader <2003>", shown);
        Assert.Contains("[startmenufab2(Clone)]", play("tap cpback"));
    }

    [Fact]
    public void free_mode_opens_after_five_levels_over_the_free_and_cleared_pictures()
    {
        Assert.DoesNotContain("freeb", start(5));
        // fresh() clears statics and saved progress, so start(6) runs as a new launch.
        fresh();
        Assert.Contains("freeb", start(6));
        string shown = play("tap freeb");
        Assert.Contains("cptitle \"自由模式 1/8\"\n  cpdesc \"春天的花园\"\n  allpmloader <1001>", shown);
        Assert.Contains("modetxt \"A\"", shown);
        shown = play("tap choosell");
        // Left from the first of eight entries wraps to the last, picture 2005.
        Assert.Contains("cptitle \"自由模式 8/8\"\n  cpdesc \"雪落在安静的小镇\"\n  allpmloader <2005>", shown);
        Assert.Contains("allpmloader <1001>", play("tap chooselr"));
        Assert.Contains("modetxt \"1\"", play("tap freechangemode"));
        Assert.Contains("modetxt \"A\"", play("tap freechangemode", "tap freechangemode", "tap freechangemode"));
    }

    [Theory]
    [InlineData(2, 6, 250, 200)] // a level
    [InlineData(1, 2, 20, 90)] // a free picture
    [InlineData(1, 4, 255, 240)] // a cleared level's picture in free mode
    public void the_game_page_takes_the_colours_of_its_picture(int mode, int level, float back, float front)
    {
        start();
        // Setting mode and level and broadcasting EV_backmove with 3 recolours the page without
        // playing to it; mode 2 is a level, mode 1 free.
        mystatic.currentMode = mode;
        mystatic.levelnum = level;
        EventDispatcher.Broadcast<int>(EventName.EV_backmove, 3);
        Assert.Equal(back / 255, GameObject.Find("back").GetComponent<Image>().color.r);
        Assert.Equal(front / 255, GameObject.Find("front").GetComponent<Image>().color.r);
    }
}
