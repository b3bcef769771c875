// The menu, the level select and the buttons, through the example's scene and commands.
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Each test drives the game through the Play helpers: a start or level-select scene seeded with
/// saved key and value pairs, then text commands such as tap, wait, drag, swipe and escape run
/// frame by frame.
/// </summary>
public class MenuTests
{
    [Fact]
    public void StartScreenPlaysMenuMusicAndStartOpensTheLevelSelect()
    {
        Start();
        Do("wait 0.15");
        // After 0.15 seconds of frames the start screen must already have put the menu track on.
        Assert.Equal("menu", Music);
        Do("tap start", "wait 1");
        Assert.False(Active("startbg"));
        Assert.True(Active("custombg") && Active("secondcustombg") && Active("board"));
        // Enumerable.Range(1, 30) yields 1 to 30, so every level button from custom1 to custom30
        // must exist once the level select is open.
        Assert.All(Enumerable.Range(1, 30), i => Assert.NotNull(Find("custom" + i)));
        // After a one-second wait the slide into the level select must be over, or later taps
        // would be refused.
        Assert.False(Createcustom._create.ismoving);
    }

    [Fact]
    public void LevelSelectShowsSavedStarsAndLocksLevelsAfterAnUnclearedOne()
    {
        LevelSelect(("custom1", 2), ("custom2", 0));
        // A saved value of 2 for custom1 is drawn as two littlestar children on that button.
        Assert.Equal(2, ChildrenOf(Find("custom1"), "littlestar(Clone)").Length);
        var second = Find("custom2");
        Assert.True(second.GetComponent<BoxCollider2D>().enabled);
        Assert.Empty(ChildrenOf(second, "littlestar(Clone)"));
        var third = Find("custom3");
        // custom2 is open but saved with 0 stars, so the level after it is tinted red, loses its
        // collider and refuses the tap.
        Assert.Equal(Color.red, third.GetComponent<tk2dSprite>().color);
        Assert.False(third.GetComponent<BoxCollider2D>().enabled);
        Assert.False(Host.Tap("custom3"));
    }

    [Fact]
    public void AStarOnALevelOpensTheNextOneThatHasNoSaveYet()
    {
        LevelSelect(("custom1", 3));
        var second = Find("custom2");
        // custom1 has 3 stars and custom2 has no save at all, so custom2 is unlocked while
        // custom3, one further on, stays locked.
        Assert.Equal(Color.white, second.GetComponent<tk2dSprite>().color);
        Assert.True(second.GetComponent<BoxCollider2D>().enabled);
        Assert.False(Find("custom3").GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void LevelButtonsShowTheirDigits()
    {
        LevelSelect();
        // Reads the sprite ids of a button's number children in child order.
        int[] Digits(string level) => ChildrenOf(Find(level), "number(Clone)").Select(d => d.GetComponent<tk2dSprite>().spriteId).ToArray();
        // A two-digit level gets one number child per digit and a one-digit level gets one, with
        // the ids asserted here.
        Assert.Equal(new[] { 21, 18 }, Digits("custom23"));
        Assert.Equal(new[] { 14 }, Digits("custom7"));
    }

    [Fact]
    public void PagesMoveOnlyWithFortyStarsOnTheFirstPage()
    {
        LevelSelect(Cleared(15));
        Assert.True(Host.Tap("next"));
        Do("wait 0.5", "tap pre", "wait 1");   // the tap is refused while the slide runs
        // The pages sit 40 units apart: after one next, custombg has moved from -0.3 to -40.3 and
        // secondcustombg has taken its place at -0.3.
        Assert.Equal(-40.3f, Find("custombg").transform.position.x, 3);
        Assert.Equal(-0.3f, Find("secondcustombg").transform.position.x, 3);
        // Once the slide has ended the same tap is accepted and both pages move back by 40.
        Do("tap pre", "wait 1.5");
        Assert.Equal(-0.3f, Find("custombg").transform.position.x, 3);
        Assert.Equal(39.7f, Find("secondcustombg").transform.position.x, 3);
    }

    [Fact]
    public void BelowFortyStarsTheArrowIsRedAndASwipeDoesNothing()
    {
        LevelSelect(Cleared(14));
        // With Cleared(14) the next arrow is red, a tap on it is refused and a swipe leaves the
        // first page at -0.3.
        Assert.Equal(Color.red, Find("next").GetComponent<tk2dSprite>().color);
        Assert.False(Host.Tap("next"));
        Do("swipe left", "wait 1.5");
        Assert.Equal(-0.3f, Find("custombg").transform.position.x, 3);
    }

    [Fact]
    public void SwipesTurnThePages()
    {
        LevelSelect(Cleared(15));
        // A left swipe has the same effect as next and a right swipe the same as pre, with the
        // same 40-unit steps.
        Do("swipe left", "wait 1.5");
        Assert.Equal(-40.3f, Find("custombg").transform.position.x, 3);
        Do("swipe right", "wait 1.5");
        Assert.Equal(-0.3f, Find("custombg").transform.position.x, 3);
    }

    [Fact]
    public void OpeningALevelBuildsItAndShowsThePlayButtons()
    {
        Level(1);
        // Opening level 1 builds one player, three stars and one goal, hides the level-select
        // controls and shows the in-level buttons.
        Assert.Single(All("player"));
        Assert.Equal(3, All("Star(Clone)").Length);
        Assert.Single(All("Goal(Clone)"));
        Assert.False(Active("custom1") || Active("next") || Active("pre") || Active("back"));
        Assert.True(Active("buttonmenu") && Active("buttonfresh") && Active("buttonlight") && Active("moneytext"));
        Assert.Equal("startplay", Music);
    }

    [Fact]
    public void RestartPutsThePlayerBackAndMenuDestroysTheLevel()
    {
        Level(1);
        Do("drag -6.5 0 -4 2", "wait 0.1", "tap buttonfresh", "tap buttonfresh", "wait 1");
        // After the restart the player is back at level 1's start, (-6.5, 0, -9.3), whatever the
        // drag moved it to.
        Assert.Equal(new Vector3(-6.5f, 0, -9.3f), Find("player").transform.position);
        Assert.True(Active("buttonfresh") && Active("buttonlight"));
        Do("tap buttonmenu", "tap buttonmenu", "wait 1");
        Assert.False(Active("player"));
        Assert.True(Active("custom1"));
        Assert.Equal("menu", Music);
        // After returning to the menu and opening custom1 again, a new drag must still move the
        // player, here to x = -4.
        Do("tap custom1", "wait 1", "drag -6.5 0 -4 0");
        Assert.Equal(-4, Find("player").transform.position.x, 3);
    }

    [Fact]
    public void NextLevelAfterAStarBuildsIt()
    {
        Level(1, ("custom2", 1));
        Do("drag -6.5 0 6 0", "wait 3", "tap NextCustom", "tap NextCustom", "wait 1.5");
        Assert.Equal(2, Createcustom._create.number);
        // Level 2 starts the player one unit lower than level 1, at y = -1 instead of 0.
        Assert.Equal(new Vector3(-6.5f, -1, -9.3f), Find("player").transform.position);
    }

    [Fact]
    public void NextLevelAfterARunWithNoStarShowsTheHintAndBuildsNothing()
    {
        Level(1, ("custom1", 0));
        // This path reaches the goal without collecting a star, so the save for custom1 stays 0,
        // the level number stays 1 and the hint panel shows the asserted text.
        Do("drag -6.5 0 -6.5 2 6 2 6 0", "wait 4", "tap NextCustom", "wait 1.5");
        Assert.Equal(0, PlayerPrefs.GetInt("custom1"));
        Assert.Equal(1, Createcustom._create.number);
        Assert.Equal("你必须收集一颗星星以上才能解锁下一关", HintText);
        Assert.True(Active("hintpanel"));
        // The hint panel must hide itself again within three more seconds.
        Do("wait 3");
        Assert.False(Active("hintpanel"));
    }

    [Fact]
    public void BackReturnsToTheStartScreenAndHelpSlidesIn()
    {
        LevelSelect(Cleared(15));
        // The level select is left while it shows the second page, yet after back and start again
        // custombg is at -0.3, so it reopens on the first page.
        Do("tap next", "wait 1.5", "tap back", "wait 1");
        Assert.True(Active("startbg"));
        Assert.False(Active("custombg") || Active("board"));
        Do("tap help", "wait 1");
        Assert.Equal(-0.3f, Find("helpbg").transform.position.x, 3);
        Do("tap start", "wait 1");
        Assert.Equal(-0.3f, Find("custombg").transform.position.x, 3);
    }

    [Fact]
    public void MusicAndSoundToggle()
    {
        Start();
        Do("wait 0.2", "tap music");
        // Music toggles the volume between 0 and 1, and each button's sprite id switches back and
        // forth with it.
        Assert.Equal(0, AudioManager.manager.volume);
        Assert.Equal(5, Find("music").GetComponent<tk2dSprite>().spriteId);
        Do("tap music");
        Assert.Equal(1, AudioManager.manager.volume);
        Assert.Equal(9, Find("music").GetComponent<tk2dSprite>().spriteId);
        Do("tap voice", "wait 0.1");
        Assert.True(AudioManager.ismute);
        Assert.Equal(0, Find("start").GetComponent<AudioSource>().volume);
        Assert.Equal(3, Find("voice").GetComponent<tk2dSprite>().spriteId);
        Do("tap voice", "wait 0.1");
        Assert.Equal(6, Find("voice").GetComponent<tk2dSprite>().spriteId);
        Assert.Equal(1, Find("start").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void LightCostsMoreThanTenCoinsElseTheBuyPromptOpens()
    {
        // The boundary is strict: 20 coins light the lamp, while exactly 10 open the buy prompt
        // instead, which no closes.
        Level(1, ("Money", 20));
        Do("tap buttonlight", "wait 0.1");
        Assert.True(Active("light"));
        Assert.Equal("light", Find("light").GetComponent<tk2dSpriteAnimator>().clip);

        Level(1, ("Money", 10));
        Do("tap buttonlight", "wait 0.1");
        Assert.False(Active("light"));
        Assert.True(Active("buyprompt"));
        Assert.True(Host.Tap("no"));
        Assert.False(Active("buyprompt"));
    }

    [Fact]
    public void WhileBuyingTheButtonsDoNothingAndUnpaidYesGrantsNothing()
    {
        Level(1, ("Money", 5));
        Do("tap money");
        Assert.True(Active("buyprompt"));
        // While the prompt is open, buttonlight and money taps are ignored, so needlight stays
        // false.
        Do("tap buttonlight", "tap money", "wait 0.1");
        Assert.False(ButtonYes.needlight);
        Do("tap yes", "wait 0.1");
        Assert.False(Active("buyprompt") || Active("light"));
        // An unpaid yes leaves the 5 coins untouched and makes exactly one EasySDK call.
        Assert.Equal(5, PlayerPrefs.GetInt("Money"));
        Assert.Equal("pay 100 coins: unpaid", EasySDK.Calls.Single());
    }

    [Fact]
    public void PaidYesAddsCoinsAndGivesTheLightAskedFor()
    {
        Level(1, ("Money", 5));
        EasySDK.AnswerPaidForTests(true);
        int bought = 0;
        GameEventManager.BuyMoney += coins => bought = coins;
        Do("tap buttonlight", "tap yes", "wait 0.1");
        // A paid answer adds 100 coins to the saved 5 for 105, fires BuyMoney with 100 and,
        // because buttonlight was tapped first, shows the light.
        Assert.Equal(105, PlayerPrefs.GetInt("Money"));
        Assert.Equal(100, bought);
        Assert.True(Active("light"));
        Assert.False(ButtonYes.needlight);
    }

    [Fact]
    public void ShareCountsLevelsAndStarsAndFeedbackIsAskedFor()
    {
        Start(("custom1", 3), ("custom2", 2), ("custom3", 2));
        Do("wait 0.2", "tap share", "tap feedback");
        // The three saved levels hold 3 + 2 + 2 = 7 stars, the total in the share text, which also
        // names level 4, one past the last saved level.
        Assert.Equal(new[] { "share: 我已经开始玩第4关了！一共获得了7颗星星！你能超越我吗？", "feedback" }, EasySDK.Calls);
    }

    [Fact]
    public void ClearGivesEveryLevelThreeStarsAndCoins()
    {
        Start();
        Do("wait 0.2", "tap clear", "tap start", "wait 1");
        Assert.All(Enumerable.Range(1, 30), i => Assert.Equal(3, PlayerPrefs.GetInt("custom" + i)));
        // Clear sets all 30 levels to 3 stars and Money to 1500, which also turns the next arrow
        // white and lets it be tapped.
        Assert.Equal(1500, PlayerPrefs.GetInt("Money"));
        Assert.All(Enumerable.Range(1, 30), i => Assert.Equal(3, ChildrenOf(Find("custom" + i), "littlestar(Clone)").Length));
        Assert.Equal(Color.white, Find("next").GetComponent<tk2dSprite>().color);
        Assert.True(Host.Tap("next"));
    }

    [Fact]
    public void EscapeQuitsFromTheStartScreenAndTheLevelSelect()
    {
        Start();
        Do("wait 0.2", "escape");
        Assert.True(Host.QuitRequested);
        LevelSelect();
        Do("escape");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void AnalyticsCallsReachTheJavaAgent()
    {
        Start();
        UmengController.InitUmeng("any");
        UmengController.onResume();
        UmengController.onResume("key", "channel");
        UmengController.onPause();
        UmengController.onKillProcess();
        UmengController.UmengFeedBack();
        Assert.Equal("suishenwan", UmengController.channel);
        Assert.Equal("com.umeng.analytics.game.UMGameAgent", UMGameAnalyticsLibForAndroid.UMGameAnalyticsTool.agent.Name);
        const string agent = "com.umeng.analytics.game.UMGameAgent", activity = "com.unity3d.player.UnityPlayer.currentActivity";
        // Formats each recorded Java call as target.method(args), joined by commas with no spaces
        // and with Java objects shown by name.
        var calls = AndroidJavaObject.Calls.Select(c => $"{c.target}.{c.method}({string.Join(",", c.args.Select(a => a is AndroidJavaObject j ? j.Name : a))})");
        // Assert.Equal compares the whole sequence, so any extra recorded call, or these calls in
        // another order, fails the test.
        Assert.Equal(new[]
        {
            $"{agent}.init({activity})", $"{agent}.startLevel(Game)", $"{agent}.onResume({activity})",
            $"{agent}.onResume({activity},key,channel)", $"{agent}.onPause({activity})", $"{agent}.onKillProcess({activity})",
            $"{activity}.ShowFeedback()",
        }, calls);
    }
}

public class LayoutTests
{
    [Fact]
    public void EveryOneOfTheThirtyLayoutsBuildsAPlayerThreeStarsAndAGoal()
    {
        // Taps each of the 30 levels in turn and goes back to the menu after each one, so every
        // layout is built from the level select.
        LevelSelect(Cleared(31));
        for (int n = 1; n <= 30; n++)
        {
            // custom16 to custom30 are reached only after turning to the second page once.
            if (n == 16) Do("tap next", "wait 1.5");
            Assert.True(Host.Tap("custom" + n), "custom" + n);
            Do("wait 1");
            Assert.Single(All("player"));
            Assert.Equal(3, All("Star(Clone)").Length);
            Assert.Single(All("Goal(Clone)"));
            Do("tap buttonmenu", "wait 1");
        }
    }
}
