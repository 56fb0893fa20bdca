/*
 * Drives the main menu, mode-select and showroom scenes as a player would, using commands in the
 * same syntax that Program.Run takes, and checks printed output, which objects are active, text
 * shown, saved prefs and the current scene. Each test opens a scene, sometimes with an action that
 * sets prefs or static fields, then sends messages by method name. A renamed script method
 * therefore breaks a test at run time, not at compile time. The prices and button counts asserted
 * here follow from the values that Scenes builds.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuShowsTheBannerAndPlayOpensModeSelectWithAnInterstitial()
	{
		Play.Open("Mainmenu");
		Assert.Contains("banner at top", Play.Printed);
		Play.Run("send Menu onplay");
		Assert.Equal("ModeLevels", Play.Scene);
		Assert.Contains("interstitial", Play.Printed);
		Assert.True(Play.Shown("ModePanel"));
	}

	[Fact]
	public void QuitPanelOpensWithAnAdClosesOnNoAndEscapeMutesWhileItIsOpen()
	{
		Play.Open("Mainmenu");
		Play.Run("send Menu onquitpressnew");
		Assert.True(Play.Shown("QuitPanel"));
		Assert.Contains("video ad", Play.Printed);
		Play.Run("send Menu onnoquit");
		Assert.False(Play.Shown("QuitPanel"));

		// Each key command presses and releases Escape across two frames; the first opens the
		// panel and mutes the sound, the second closes it and restores volume 1.
		Play.Run("key Escape");
		Assert.True(Play.Shown("QuitPanel"));
		Assert.Equal(0, AudioListener.volume);
		Play.Run("key Escape");
		Assert.False(Play.Shown("QuitPanel"));
		Assert.Equal(1, AudioListener.volume);

		Play.Run("send Menu onyesquit");
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		Play.Open("Mainmenu");
		Play.Run("send Menu onrateus");
		Assert.Matches(new Regex(@"OpenURL https://\S+/store/"), Play.Printed);
	}

	[Fact]
	public void ModeButtonsSwitchThePanelsAndSetTheGameMode()
	{
		Play.Open("ModeLevels");
		Play.Run("send Levels ButtonClick freemodebtn");
		Assert.True(Play.Shown("FreePanel"));
		Assert.False(Play.Shown("ModePanel"));
		// GameMode is 1 for free mode and 2 for time mode.
		Assert.Equal(1, PlayerPrefs.GetInt("GameMode"));

		Play.Run("send Levels ButtonClick backbtn");
		Assert.True(Play.Shown("ModePanel"));
		Assert.False(Play.Shown("FreePanel"));

		Play.Run("send Levels ButtonClick timemodebtn");
		Assert.True(Play.Shown("TimePanel"));
		Assert.False(Play.Shown("ModePanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("GameMode"));
	}

	static int OpenLevels(GameObject buttons)
	{
		// Counts how many of the first ten children are buttons left interactable.
		return Enumerable.Range(0, 10).Count(i => buttons.transform.GetChild(i).GetComponent<Button>().interactable);
	}

	[Fact]
	public void LevelButtonsOpenUpToTheUnlockedLevelAndALevelOpensTheShowroom()
	{
		Play.Open("ModeLevels", () => PlayerPrefs.SetInt("Unlocked1", 2));
		// With Unlocked1 at 2, the free list opens buttons 1 to 3; the time list, with nothing set
		// for it, opens only its first button.
		Assert.Equal(3, OpenLevels(levelselection.Instance.levelselectionssobj));
		Assert.Equal(1, OpenLevels(levelselection.Instance.levelselectionssobjtwo));

		Play.Run("send Levels ButtonClick freemodebtn", "send Levels ButtonClick 3");
		Assert.Equal("Carselections", Play.Scene);
		Assert.Equal(3, levelselection.levelselected);
		Assert.Contains("interstitial", Play.Printed);

		Play.Open("ModeLevels");
		Play.Run("send Levels onbackfrommodestomain");
		Assert.Equal("Mainmenu", Play.Scene);
	}

	[Fact]
	public void ShowroomGoesRoundTheCarsWithTheirPricesAndPurchases()
	{
		Play.Open("Carselections", () =>
		{
			PlayerPrefs.SetFloat("highscores", 1234);
			PlayerPrefs.SetInt("car2purchased", 1);
		});
		// Steps one 0.02 s frame, so one Update has run before the texts are read.
		Play.Run("wait 0.02");
		Assert.Equal("1234", Play.Text("Score"));
		Assert.Equal("Free", Play.Text("Price"));
		Assert.True(Play.Shown("Play"));

		Play.Run("send Showroom showNext");
		Assert.True(Play.Shown("Car1"));
		Assert.False(Play.Shown("Car0"));
		Assert.Equal("4500", Play.Text("Price"));
		Assert.True(Play.Shown("Lock") && Play.Shown("Buy") && !Play.Shown("Play"));

		Play.Run("send Showroom showNext");
		Assert.Equal("6500", Play.Text("Price"));
		Assert.True(!Play.Shown("Lock") && !Play.Shown("Buy") && Play.Shown("Play"));

		// Moves from Car2 to Car3, then past the end back to Car0; showPrevious from Car0 wraps
		// round to Car3.
		Play.Run("send Showroom showNext", "send Showroom showNext");
		Assert.Equal(0, carshowroom.carindex);
		Play.Run("send Showroom showPrevious");
		Assert.True(Play.Shown("Car3"));
		Assert.Equal("8500", Play.Text("Price"));
	}

	[Fact]
	public void MorePointsThanThePriceBuyTheCarButExactlyThePriceDoesNot()
	{
		// Car1 costs 4500, so 4501 points buy it and leave a balance of 1; below, 6500 points
		// against car2's price of 6500 buy nothing.
		Play.Open("Carselections", () => PlayerPrefs.SetFloat("highscores", 4501));
		Play.Run("send Showroom showNext", "send Shop onopencars");
		Assert.Equal(1, PlayerPrefs.GetFloat("highscores"));
		Assert.Equal(1, PlayerPrefs.GetInt("car1purchased"));
		Assert.True(Play.Shown("Play") && !Play.Shown("Buy") && !Play.Shown("Lock"));
		Assert.Equal("1", Play.Text("Balance"));

		Play.Open("Carselections", () => PlayerPrefs.SetFloat("highscores", 6500));
		Play.Run("send Showroom showNext", "send Showroom showNext", "send Shop onopencars");
		Assert.Equal(6500, PlayerPrefs.GetFloat("highscores"));
		Assert.Equal(0, PlayerPrefs.GetInt("car2purchased"));
		Assert.True(Play.Shown("Buy") && !Play.Shown("Play"));
	}

	[Fact]
	public void ShowroomPlayStartsTheRaceWithAnAdAndBackReturnsToLevels()
	{
		// levelselected is static, so the setup action can set it as if a level had been chosen
		// earlier.
		Play.Open("Carselections", () => levelselection.levelselected = 2);
		Play.Run("send Showroom onplay");
		Assert.Equal("levelone", Play.Scene);
		Assert.Contains("interstitial", Play.Printed);

		Play.Open("Carselections");
		Play.Run("send Showroom onbackfromcarselections");
		Assert.Equal("ModeLevels", Play.Scene);
	}
}
