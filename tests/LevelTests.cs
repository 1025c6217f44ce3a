// What happens in the "levels" scene.
using System.Collections.Generic;
using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Every test begins in the levels scene with level 1 started and the second instruction panel
    /// dismissed.
    /// </summary>
    public LevelTests()
    {
        StartLevel(1);
    }

    [Fact]
    public void PauseHoldsTimeAndAudioAndResumeUndoesIt()
    {
        var printed = Play("click MainUi.onPauseClick");
        Assert.Equal("on", States("pause_panel"));
        // The pause scale: a 0.02 s frame then advances game time by only 2e-7 s, so fixed steps
        // and timed waits practically stop.
        Assert.Equal(0.00001f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.Contains("ad: banner defaultBanner shown", printed);
        Play("click MainUi.onResumeClick");
        Assert.Equal("off", States("pause_panel"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    [Theory]
    [InlineData(true, true, true, "Unity Ads")]
    [InlineData(false, true, true, "Heyzap")]
    [InlineData(false, false, true, "AdMob")]
    [InlineData(false, false, false, null)]
    public void PauseShowsOnlyTheFirstReadyInterstitial(bool unityReady, bool heyzapReady, bool admobReady, string shown)
    {
        // Networks before the expected one are made not ready and those after it ready. A second
        // interstitial would therefore show in the lines, which checks the order Unity Ads,
        // Heyzap, AdMob.
        Advertisement.ready = unityReady;
        HZInterstitialAd.ready = heyzapReady;
        admob.Admob.interstitialReady = admobReady;
        var interstitials = Lines(Play("click MainUi.onPauseClick")).Where(l => l.StartsWith("ad: interstitial"));
        Assert.Equal(shown == null ? new string[0] : new[] { "ad: interstitial " + shown }, interstitials);
    }

    [Fact]
    public void RestartLoadsTheSameLevelWithTimeAndAudioBack()
    {
        Play("click MainUi.onPauseClick\nclick MainUi.onRestartClick");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        // One frame builds the scene and prints its name. levels[1] turning on is printed after
        // that, so a script switches it on, not the build.
        Assert.Contains("scene levels\nlevels[1] on", Play("wait 0.02"));
    }

    [Fact]
    public void HomeGoesThroughLoadingToTheMainPanel()
    {
        var printed = Play("click MainUi.onPauseClick\nclick MainUi.homePanel");
        Assert.Contains("ad: banner defaultBanner removed\nad: native banner Native1 removed", printed);
        Assert.False(MainMenu.playing);
        Assert.False(AudioListener.pause);
        // Loading and MainMenu are built on consecutive frames, because Loading's build only
        // queues the menu.
        Assert.Contains("scene Loading\nscene MainMenu", Play("wait 0.1"));
        Assert.Equal("on", States("menu_panel"));
    }

    /// <summary>Five calls go round the views; the sixth starts again at the front view.</summary>
    [Fact]
    public void CameraViewsGoRoundOneAtATime()
    {
        const string views = "frontCam upperCam passengerCam drivingCam maincam maincam2 Sittingpassengers Sittingpassengers3";
        // Select is lazy, so the six clicks run while Assert.Equal enumerates seen.
        var seen = Enumerable.Range(0, 6).Select(_ => { Play("click CameraChange.cameraChange"); return States(views); });
        // The two Sittingpassengers objects are on with the front and passenger views only, and
        // the main view turns on both main cameras.
        Assert.Equal(new[] {
            "on off off off off off on on",
            "off on off off off off off off",
            "off off on off off off on on",
            "off off off on off off off off",
            "off off off off on on off off",
            "on off off off off off on on" }, seen);
    }

    [Fact]
    public void CameraEasesTowardThePlayerAndLooksAtIt()
    {
        // The player is at (0,0,8) for one frame. The camera's goal is the player plus the offset,
        // (0,3,0), and it moves from (0,3,-8) by one eighth of those 8 units.
        Play("place Player 0 0 8\nwait 0.02");
        var camera = host.Find("maincam").transform;
        Assert.Equal("(0.00, 3.00, -7.00)", camera.position.ToString());
        AssertFacing(camera, new Vector3(0, 0, 8));
    }

    /// <summary>The bus starts turned away from its first waypoint, faces and reaches each, and loops.</summary>
    [Fact]
    public void AiBusDrivesToEachWaypointAndLoops()
    {
        var ai = host.Find("bus").GetComponent<PlayerAI>();
        // At 20 a side takes about a second; at the default 10 the frames below would not do.
        Play("click PlayerAI.adjSpeed 20");
        var reached = new List<int>();
        // The loop runs at most 400 frames (8 s) or until five reaches. A reach is a frame where
        // the target index moves on, and the bus must then be within 1 unit of the waypoint it
        // left. On every other frame, the first included, it must already face its target.
        for (int frame = 0; frame < 400 && reached.Count < 5; frame++)
        {
            int target = ai.TargetWaypointIndex;
            Play("wait 0.02");
            if (ai.TargetWaypointIndex != target)
            {
                Assert.InRange(Vector3.Distance(ai.transform.position, ai.wayPoints[target].position), 0, 1);
                reached.Add(target);
            }
            else
                AssertFacing(ai.transform, ai.targetWp.position);
        }
        // The fifth reach, back at 0, shows that the index wraps after the last waypoint.
        Assert.Equal(new[] { 0, 1, 2, 3, 0 }, reached);
    }

    [Fact]
    public void PlayerOnTheTriggerSwitchesTheBusControlOn()
    {
        var bus = host.Find("controlBus").transform;
        var target = host.Find("controlBusTarget").transform.position;
        float before = Vector3.Distance(bus.position, target);
        // It backs away along its own -Z, turned to the target after each step.
        Play("enter rotation Player Player\nclick BusControl.adjustSpeed 5\nwait 1");
        // Speed 5 for 1 s is 50 frames of 0.1, so the distance grows by 5, give or take 0.1.
        Assert.InRange(Vector3.Distance(bus.position, target) - before, 4.9f, 5.1f);
        AssertFacing(bus, target);
    }

    [Fact]
    public void TruckMovesAlongItsOwnBackAxis()
    {
        var truck = host.Find("truck").transform;
        // Taken before the frames: from (50,0,10), facing +X, the truck should end at (40,0,10).
        // The strings compare at two decimals.
        var expected = truck.position - truck.forward * 10;
        Play("wait 1");
        Assert.Equal(expected.ToString(), truck.position.ToString());
    }

    [Fact]
    public void EnemyOnTheTriggerSendsTheMoverToItsTarget()
    {
        // The mover starts about 14.1 units from its target, so 4 s of frames leaves room to come
        // within 0.1 at speed 5.
        Assert.Contains("kamran bhai", Play("enter tag Enemy1 Enemy\nwait 4"));
        var mover = host.Find("play").transform.position;
        Assert.InRange(Vector3.Distance(mover, host.Find("playTarget").transform.position), 0, 0.1f);
    }

    [Fact]
    public void CrashStopsBothVehiclesAndSetsOffTheBomb()
    {
        // The collision reaches the truck from a new object tagged Player.
        Play("hit truck Player Player");
        Assert.False(host.Find("bus").GetComponent<PlayerAI>().enabled);
        Assert.False(host.Find("truck").GetComponent<CarControls>().enabled);
        Assert.Equal("on on off", States("crashSound bomb music"));
    }

    [Fact]
    public void BombShowsTheLosePanelTwoSecondsLater()
    {
        // 1.9 s stops just short of the 2 s; the next 0.2 s passes it.
        Play("hit truck Player Player\nwait 1.9");
        Assert.Equal("off", States("losePanel"));
        Assert.Contains("ad: banner defaultBanner shown", Play("wait 0.2"));
        Assert.Equal("on", States("losePanel"));
        Assert.Equal(0.00001f, Time.timeScale);
    }

    [Fact]
    public void LeavingTheStationShowsTheNoticeThenTheLosePanel()
    {
        Play("enter stationExit Player Player");
        Assert.Equal("on", States("leftStationPanel"));
        Assert.Contains("ad: banner defaultBanner shown", Play("wait 3.1"));
        Assert.Equal("off on", States("leftStationPanel losePanel"));
        Assert.Equal(0.00001f, Time.timeScale);
    }

    [Fact]
    public void LeavingTheStationShowsNoAdsOnceAdsAreUnlocked()
    {
        // Set after the level has started, yet still read when the lose panel appears. Unity Ads
        // is made ready, so an interstitial would print if ads were not unlocked.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Advertisement.ready = true;
        Assert.DoesNotContain("ad:", Play("enter stationExit Player Player\nwait 3.1"));
        Assert.Equal("on", States("losePanel"));
    }

    [Fact]
    public void RedAtTheStationShowsTheWindowButtonUntilItLeaves()
    {
        // The other object is named red and has no tag word, so it is Untagged.
        Play("enter station red");
        Assert.Equal("on off", States("windowButton stationarrow"));
        Play("exit station red");
        Assert.Equal("off off", States("windowButton stationarrow"));
    }

    [Fact]
    public void WrongTurnSwapsTheSliders()
    {
        Play("enter turn Player Player");
        Assert.Equal("off on", States("slider slider2"));
    }

    [Fact]
    public void BrokenRuleShowsTheLosePanelThreeSecondsLater()
    {
        Play("enter turn Player Player\nwait 2.9");
        Assert.Equal("off", States("losePanel"));
        Play("wait 0.2");
        Assert.Equal("on", States("losePanel"));
    }

    [Fact]
    public void TrafficLightRunsItsSequenceAndEndsGreen()
    {
        // Nothing changes in the first 3.9 s; the next 60 s then hold exactly six full cycles,
        // each ending green.
        Assert.DoesNotContain("light", Play("wait 3.9"));
        var changes = Lines(Play("wait 60")).Where(l => l.Contains("light "));
        var cycle = new[] { "greenlight off", "yellowlight on", "yellowlight off", "redlight on", "redlight off", "greenlight on" };
        Assert.Equal(Enumerable.Repeat(cycle, 6).SelectMany(c => c), changes);
    }

    [Fact]
    public void DebrisFallsThreeSecondsAfterTheStart()
    {
        // No copy exists by 2.9 s; by 3.1 s all five templates are copied at the debris object's
        // position.
        Assert.DoesNotContain("made", Play("wait 2.9"));
        var printed = Play("wait 0.2");
        foreach (var piece in new[] { "shaapar", "box", "drum", "shaapar2", "shaapar3" })
            Assert.Contains("made " + piece + "(Clone) at (5.00, 0.00, 30.00)", printed);
        Assert.Equal("on", States("debrisSound"));
    }

    [Fact]
    public void ForksGoUpAndDownAndTheButtonSwapsItsSprite()
    {
        var animator = host.Find("forkjack").GetComponent<Animator>();
        var button = host.Find("lifter_button").GetComponent<Image>();
        // Each click toggles: the first raises the forks and shows the down sprite, the second
        // lowers them and shows the up sprite.
        Play("click PlayerScript.OnClick");
        Assert.True(animator.GetBool("up"));
        Assert.Equal("forksdown", button.sprite.name);
        Play("click PlayerScript.OnClick");
        Assert.False(animator.GetBool("up"));
        Assert.Equal("forksup", button.sprite.name);
    }
}
