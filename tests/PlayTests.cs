// Playing a level, through the example's scene, drags and frames.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class PlayTests
{
    /// <summary>
    /// After a fail, the hint panel text must equal one of these lines.
    /// </summary>
    static readonly string[] tips =
    {
        "提示:首次分享能免费获得30游戏币", "你可以点击屏幕上的任意处来移动player", "当你开始移动时，墙会消失，记住它们所在位置,避开它们",
        "雷达会在你接近墙时告诉你", "灯泡会帮你照亮你的路途", "每一个player你都可以移动", "要打开门,你必须把一个player放到钥匙上",
        "如果你遇到麻烦,你可以在右下角购买物品", "试着收集所有星星",
    };

    /// <summary>
    /// An alpha of 0 means the sprite is hidden, and 1 means it is fully shown.
    /// </summary>
    static float Alpha(GameObject go) => go.GetComponent<tk2dSprite>().color.a;

    [Fact]
    public void WinningLevelOneSavesStarsPaysCoinsAndShowsTheWinPanel()
    {
        Level(1);
        // Stars are expected to be hidden while the press is held.
        Host.Press(new Vector3(-6.5f, 0, 0));
        Do("wait 0.1");
        Assert.All(All("Star(Clone)"), s => Assert.Equal(0, Alpha(s)));
        Host.Release();
        Do("drag -6.5 0 6 0");
        Assert.Equal("win", Music);
        Assert.Equal(3, Goal.starcount);
        Assert.Equal(3, PlayerPrefs.GetInt("custom1"));
        // A first three-star clear on a fresh save pays 3 coins.
        Assert.Equal(3, PlayerPrefs.GetInt("Money"));
        Assert.False(Active("win(Clone)"));
        // The win panel only appears after a delay, so it is absent at first and present 3 seconds
        // later.
        Do("wait 3");
        Assert.True(Active("win(Clone)"));
        Assert.All(All("staranimation(Clone)"), s => Assert.Equal("whitestar", s.GetComponent<tk2dSpriteAnimator>().clip));
        Do("tap menu", "wait 1.5");
        Assert.True(Find("custom2").GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void ABetterReplayPaysOnlyTheNewStars()
    {
        // The earlier best is 1 star and the balance is 0, so a three-star replay pays 3 minus 1,
        // which is 2 coins.
        Level(1, ("custom1", 1), ("Money", 0));
        Do("drag -6.5 0 6 0");
        Assert.Equal(2, PlayerPrefs.GetInt("Money"));
        Assert.Equal(3, PlayerPrefs.GetInt("custom1"));
    }

    [Fact]
    public void TouchingAHiddenWallFailsReplaysAndShowsTheFailPanelAndAHint()
    {
        Level(3, Cleared(3));
        Do("drag -6.5 0 0 0");
        Assert.Equal("fail", Music);
        Assert.True(Player.isfail);
        // After the fail, the hidden wall is shown again at full alpha.
        Assert.Equal(1, Alpha(Find("Wall(Clone)")));
        Assert.False(Active("NextCustom"));
        Assert.Contains(HintText, tips);
        Do("wait 3");
        Assert.True(Active("fail(Clone)"));
        Assert.False(Active("player"));
    }

    [Fact]
    public void LeavingTheBoardFails()
    {
        Level(1);
        Do("drag -6.5 0 -6.5 6");
        Assert.Equal("fail", Music);
        Assert.True(Player.isfail);
    }

    [Fact]
    public void FiveFailsInARowOpenTheBuyPrompt()
    {
        Level(1);
        for (int i = 1; i <= 5; i++)
        {
            Assert.False(Active("buyprompt"));
            // Each round fails by leaving the board and waits 2 seconds, then restarts, except
            // after the fifth round.
            Do("drag -6.5 0 -6.5 6", "wait 2");
            if (i < 5) Do("tap restart", "wait 1");
        }
        Assert.True(Active("buyprompt"));
        Assert.True(ButtonNo.isbuying);
    }

    [Fact]
    public void AKeyOpensItsLockedWallWhileAPlayerStandsOnIt()
    {
        Level(6, Cleared(6));
        // The wall and its key share the name "1" and are told apart by their components.
        var wall = All("1").Single(o => o.GetComponent<thewall>() != null);
        var key = All("1").Single(o => o.GetComponent<Key>() != null);
        Do("drag -5.5 -2 -1 0", "wait 0.1");
        Assert.Equal(Color.green, key.GetComponent<tk2dSprite>().color);
        // The wall sits at z -7.6 while a player stands on the key, and at -9.1 once no player
        // does.
        Assert.Equal(-7.6f, wall.transform.position.z, 3);
        // The clone crosses the wall's spot at y 0.6 and ends at x 3 without failing.
        Do("tap playclone", "drag -5.5 2 -0.5 0.6 3 0.6");
        Assert.False(Player.isfail);
        Assert.Equal(3, Find("playclone").transform.position.x, 3);
        Do("tap player", "drag -1 0 -3 -2", "wait 0.1");
        Assert.Equal(Color.yellow, key.GetComponent<tk2dSprite>().color);
        Assert.Equal(-9.1f, wall.transform.position.z, 3);
        // After a win, a restart and a new step onto the key, the wall again goes to -7.6.
        Do("drag -3 -2 -1 0", "tap playclone", "drag 3 0.6 6 0", "wait 4", "tap restart", "wait 1", "drag -5.5 -2 -1 0", "wait 0.1");
        Assert.Equal(-7.6f, wall.transform.position.z, 3);
    }

    [Fact]
    public void MovingWallTravelsInOneSecondLegsAndReturnsOnGameOver()
    {
        Level(7, Cleared(7));
        var wall = Find("a").transform;
        float low = float.MaxValue, high = float.MinValue;
        // Over 240 frames the lowest and highest y are recorded, and they must reach -2 and 2.
        for (int i = 0; i < 240; i++)
        {
            Host.Frame();
            low = Math.Min(low, wall.position.y);
            high = Math.Max(high, wall.position.y);
        }
        Assert.Equal(-2, low, 2);
        Assert.Equal(2, high, 2);
        Do("wait 0.5", "drag -6.5 -2 -6.5 -6");
        // The fail sends the wall straight back to (-3, -2, -9.1).
        Assert.Equal(new Vector3(-3, -2, -9.1f), wall.position);
        Do("wait 2", "tap restart", "wait 1");
        Assert.Equal(-2, wall.position.y, 1);
    }

    [Fact]
    public void RotatingWallsTurnAQuarterEveryTwoSecondsAndReturnOnGameOver()
    {
        Level(29, Cleared(29));
        var walls = All("Rotatewall(Clone)").Select(w => w.transform).ToArray();
        Assert.Equal(2, walls.Length);
        float before = walls[0].localEulerAngles.z;
        Do("wait 2");
        // The angle difference is wrapped into 0 to 360: before 350 and after 80 gives -270 % 360,
        // plus 360, which is 90.
        Assert.InRange(((walls[0].localEulerAngles.z - before) % 360 + 360) % 360, 88.5f, 90.5f);
        Do("drag -5 3 -5 4.9");
        Assert.Equal(91, walls[0].localEulerAngles.z, 2);
        Assert.Equal(1, walls[1].localEulerAngles.z, 2);
    }

    [Fact]
    public void ABulbLightsThePlayerAndRaysLightNearbyWalls()
    {
        Level(5, Cleared(5));
        Do("drag -5.5 -2 -5 1");
        Assert.True(Active("light"));
        Assert.Equal("light", Find("light").GetComponent<tk2dSpriteAnimator>().clip);
        // Only the "black" line renderers that currently have points are counted as rays.
        var lines = Host.ActiveObjects.Select(o => o.GetComponent<LineRenderer>()).Where(l => l != null && l.name.StartsWith("black") && l.positionCount > 0).ToList();
        Assert.NotEmpty(lines);
        Assert.All(lines, l => Assert.Equal(2, l.positionCount));
        Assert.All(lines, l => Assert.Equal(-3.1f, l.GetPosition(0).x, 2));
    }

    [Fact]
    public void RadarMarkerShrinksAndBeepsFasterNearAWall()
    {
        Level(3, Cleared(3));
        var warning = Find("warning").GetComponent<AudioSource>();
        var marker = Find("warn").transform;
        Host.Press(new Vector3(-6.5f, 0, 0));
        // Beeps moves the player to x, waits 0.1 seconds, then counts the warning one-shots played
        // during the next 2 seconds.
        int Beeps(float x)
        {
            // The player moves in 0.1 steps, so going from -6.5 to -2.5 takes 40 moves.
            for (var at = Find("player").transform.position.x; at < x - 0.01f; at += 0.1f) Host.Move(new Vector3(Math.Min(at + 0.1f, x), 0, 0));
            Do("wait 0.1");
            int before = warning.oneShots;
            Do("wait 2");
            return warning.oneShots - before;
        }
        Assert.Equal(0, Beeps(-2.5f));
        Assert.Equal(1, marker.localScale.x, 3);
        // Moving closer to the wall shrinks the marker from 1 through 0.85, 0.65 and 0.45 down to
        // 0.3.
        int far = Beeps(-1.45f);
        Assert.Equal(0.85f, marker.localScale.x, 3);
        Beeps(-1.15f);
        Assert.Equal(0.65f, marker.localScale.x, 3);
        Beeps(-0.85f);
        Assert.Equal(0.45f, marker.localScale.x, 3);
        int near = Beeps(-0.6f);
        Assert.Equal(0.3f, marker.localScale.x, 3);
        // Nearest the wall, there must be more than twice as many beeps as at the far position.
        Assert.True(near > far * 2, $"{near} beeps near, {far} far");
        Beeps(0);
        // At x 0 the warn marker is no longer active.
        Assert.False(Active("warn"));
    }
}
