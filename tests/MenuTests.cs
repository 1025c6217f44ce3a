// The main menu and the way back to it.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuOpensOnItsMainPanelWithABannerOnFirstVisit()
    {
        Assert.Equal("on off", States("menu_panel levelsPanel"));
        Assert.True(MainMenu.playing);
        Assert.Contains("ad: banner defaultBanner shown", Printed);
    }

    [Fact]
    public void BusSelectionOpensAndClosesAgain()
    {
        Play("click MainMenu.level_selection_panel");
        // Opening level selection hides the main panel and shows both bus screens, with the lock
        // image off.
        Assert.Equal("off on on off", States("menu_panel busSelection busSlct lockImg"));
        Play("click MainMenu.backButon2");
        Assert.Equal("on off off off", States("menu_panel busSelection busSlct bus2"));
        // Going back from the level page and then from the bus screens ends on the bus selection
        // with the level page hidden, not on the main panel.
        Play("click MainMenu.back_button_press\nclick MainMenu.backButon");
        Assert.Equal("off on on", States("levelsPanel busSelection busSlct"));
    }

    [Fact]
    public void LevelPagesStepOnePageAtATime()
    {
        // The three pages are listed in their order, so exactly one word is "on" at each step.
        const string pages = "levelsPanel levelsPanels2 levelsPanel3";
        Play("click MainMenu.next_level_panel");
        Assert.Equal("off on off", States(pages));
        Play("click MainMenu.next_level_panelLoader2");
        Assert.Equal("off off on", States(pages));
        Play("click MainMenu.back_button_press2");
        Assert.Equal("off on off", States(pages));
        Play("click MainMenu.back_button_press");
        Assert.Equal("on off off", States(pages));
    }

    [Fact]
    public void QuitPanelOpensClosesAndYesQuits()
    {
        Play("click MainMenu.OnClickExit");
        Assert.Equal("on off", States("QuitPanel menu_panel"));
        Play("click MainMenu.onNoClick");
        Assert.Equal("off on", States("QuitPanel menu_panel"));
        // After the quit the program takes no more input.
        Assert.Contains("quit", Play("click MainMenu.YesClick\nclick MainMenu.OnClickExit"));
        Assert.Equal("off", States("QuitPanel"));
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheStore()
    {
        var printed = Play("click MainMenu.OnRateUs\nclick MainMenu.MoreGames");
        Assert.Contains("open market://details?id=", printed);
        Assert.Contains("open https://play.google.com/store/apps/developer?id=", printed);
    }

    [Fact]
    public void LevelLoadsHeldUntilBothInstructionsAreRead()
    {
        // The short wait lets the load finish before anything is checked.
        var printed = Play("click MainMenu.level_load 2\nwait 0.1");
        // The index passed to level_load is stored as levelNum, and the same index picks
        // levels[2].
        Assert.Equal(2, PlayerPrefs.GetInt("levelNum"));
        Assert.Contains("loadingPanel on\nscene levels\nlevels[2] on", printed);
        Assert.Contains("ad: banner defaultBanner shown at TOP_RIGHT", printed);
        Assert.Equal("on on", States("inst1 inst2"));
        // While either instruction is up, time runs at a tiny non-zero scale. It goes back to 1
        // only after onClick1 and then onClick2 are both clicked.
        Assert.Equal(0.00001f, Time.timeScale);
        Play("click LevelHandler.onClick1");
        Assert.Equal("off on", States("inst1 inst2"));
        Assert.Equal(0.00001f, Time.timeScale);
        Play("click LevelHandler.onClick2");
        Assert.Equal("off", States("inst2"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void UnlockedLevelsLoseTheirLocksOnTheNextMenu()
    {
        // Unlocking 9 leaves LockImages[0] through [8] off and [9] still on, so the argument
        // counts the levels opened, not the index of the last open one.
        Play("click MainMenu.level_unlocker 9");
        StartLevel(0);
        Play("click MainUi.homePanel\nwait 0.1");
        Assert.Equal("off off on", States("LockImages[0] LockImages[8] LockImages[9]"));
    }

    [Fact]
    public void SoundIsOnAtLoadAndEachClickSwapsIt()
    {
        // The sprite name shows the sound state as well as AudioListener.pause, so both are
        // checked after each click.
        var button = host.Find("SoundButton").GetComponent<Image>();
        Assert.False(AudioListener.pause);
        Assert.Equal("SoundOnSprite", button.sprite.name);
        Play("click SoundOnOffUi.SoundOnOff");
        Assert.True(AudioListener.pause);
        Assert.Equal("SoundOffSprite", button.sprite.name);
        Play("click SoundOnOffUi.SoundOnOff");
        Assert.False(AudioListener.pause);
        Assert.Equal("SoundOnSprite", button.sprite.name);
    }

    /// <summary>Next from a level, with MainMenu.Start's page on each side of 7/8 and 14/15.</summary>
    [Theory]
    [InlineData(7, "levelsPanel")]
    [InlineData(8, "levelsPanels2")]
    [InlineData(14, "levelsPanels2")]
    [InlineData(15, "levelsPanel3")]
    public void NextOpensTheMenuOnThePageOfTheActiveLevel(int active, string page)
    {
        // Here the unlocked count sets the active level, and StartLevel(0) then leaves the menu so
        // that Next comes back to it.
        Play("click MainMenu.level_unlocker " + active);
        StartLevel(0);
        Play("click MainUi.nextlevelSelectionPanel\nwait 0.1");
        // Next must return to the MainMenu scene, showing the expected page in place of the main
        // panel.
        Assert.Equal("MainMenu", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal("on off", States(page + " menu_panel"));
    }
}
