/*
 * Plays levels by dragging the pad to or beside each target, then checks the win page, miss hints,
 * saved progress and when an ad follows.
 */
using UnityEngine;
using Xunit;

public class playing : game
{
    [Fact]
    public void a_release_at_the_target_clears_the_level_and_saves_the_next()
    {
        start();
        string shown = play("tap levelb", "tap letpic");
        Assert.Contains("target0 <130>\n  tpic0 <2001>", shown);
        Assert.Contains("target5 <131>", shown);
        Assert.Contains("mpic0 <2001>", shown);
        Assert.Contains("pad <2001>", shown);
        Assert.Equal(-120, GameObject.Find("tpic0").transform.localPosition.x);
        // dragto(1) releases exactly at level 1's target, which wins and saves level 2 as the
        // furthest.
        Assert.Contains("wintitle \"通关 关卡模式 1/6\"", dragto(1));
        Assert.Equal(2, PlayerPrefs.GetInt("playerLevelNum1", 0));
    }

    [Fact]
    public void a_miss_moves_the_pictures_hints_by_its_distance_and_the_game_goes_on()
    {
        start(4);
        string shown = play("tap levelb", "tap letpic");
        Assert.Contains("bigpic1 <m2>\n  bigpic2 <m1>", shown);
        // A release 30 past the target gives the closest hint and shifts tori and mpic5 to -170
        // and 170; 100 and 300 past give the two further texts.
        Assert.Contains("upmovetxt \"非常接近了\"", dragto(4, 30));
        Assert.Equal(-170, GameObject.Find("tori").transform.localPosition.x, 3);
        Assert.Equal(170, GameObject.Find("mpic5").transform.localPosition.x, 3);
        Assert.Contains("upmovetxt \"还不够准确哦\"", dragto(4, 100));
        Assert.Contains("upmovetxt \"差太远咯！\"", dragto(4, 300));
        Assert.True(mystatic.gameing);
    }

    [Fact]
    public void clearing_an_older_level_unlocks_nothing()
    {
        start(3);
        // Left from level 3 opens level 2, and clearing it leaves the saved furthest level at 3.
        play("tap levelb", "tap choosell", "tap letpic");
        Assert.Contains("wintitle \"通关 关卡模式 2/6\"", dragto(2));
        Assert.Equal(3, PlayerPrefs.GetInt("playerLevelNum1", 0));
    }

    [Fact]
    public void the_win_page_plays_again_or_goes_home()
    {
        start();
        play("tap levelb", "tap letpic");
        dragto(1);
        // lprestart starts the same picture again, so a second drag can win once more.
        Assert.Contains("pad <2001>", play("tap lprestart"));
        Assert.True(mystatic.gameing);
        dragto(1);
        Assert.Contains("[startmenufab2(Clone)]", play("tap lphome"));
    }

    [Fact]
    public void an_ad_follows_a_game_past_level_three_unless_no_ads_was_bought()
    {
        start(4);
        play("tap levelb", "tap choosell", "tap letpic");
        // Clearing level 3 shows no ad, while clearing level 4 shows the interstitial.
        Assert.DoesNotContain("(ad shown", dragto(3));
        play("tap lphome", "tap levelb", "tap letpic");
        Assert.Contains("(ad shown: ads_Interstitial)", dragto(4));
        fresh();
        // Saved after fresh() and before start(), so the purchase is already in place when the
        // game launches.
        PlayerPrefs.SetInt("buynoad", 1);
        start(4);
        play("tap levelb", "tap letpic");
        Assert.DoesNotContain("(ad shown", dragto(4));
        Assert.Equal(0, mystatic.adnum);
    }
}
