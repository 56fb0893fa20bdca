/*
 * Drives the race and menu scenes through Play and checks what a player would see. Each test opens
 * a fresh scene with chosen prefs and feeds commands such as wait, enter, exit and send through
 * Play.Run. It then reads objects, UI text, PlayerPrefs, Time.timeScale and printed output.
 * Play.Open clears PlayerPrefs and the print buffer, so a test can open several races in a row and
 * each starts with nothing saved.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Utility;
using Xunit;

public class RaceTests
{
	[Fact]
	public void RaceStartsWithTheChosenCarAtTheLevelsSpawnPointAndTheModesTimer()
	{
		// Mode 1, level 4, car index 2: the car named Car2 must stand on Spawn4 with its yaw, and
		// this mode shows no timer or checkpoint.
		Play.Race(1, 4, 2);
		var car = GameObject.FindGameObjectWithTag("Player").transform;
		var spawn = GameObject.Find("Spawn4").transform;
		Assert.Equal("Car2", car.name);
		Assert.Equal(spawn.position, car.position);
		Assert.Equal(spawn.eulerAngles.y, car.eulerAngles.y, 3);
		Assert.False(Play.Shown("TimerHUD") || Play.Shown("Checkpoint1"));

		// In mode 2 at level 3, the timer HUD appears after one short wait and reads 00:29.
		Play.Race(2, 3);
		Play.Run("wait 0.02");
		Assert.True(Play.Shown("TimerHUD") && Play.Shown("Checkpoint1"));
		Assert.Equal("00:29", Play.Text("Timer"));
	}

	[Fact]
	public void CountdownEndShowsTheHudAndPutsTheLightsOut()
	{
		Play.Race(1, 1);
		Play.Run("send Countdown animationsss");
		Assert.True(Play.Shown("HUD"));
		Assert.False(Play.Shown("StartLights"));
	}

	[Fact]
	public void TimerCountsDownWithCheckpointsAddingOnceAndFailsAtZero()
	{
		Play.Race(2, 1);
		// The second entry prints "no active object", so the checkpoint is gone after the first
		// entry and its time is added only once.
		Play.Run("enter Checkpoint1", "enter Checkpoint1");
		Assert.Contains("no active object Checkpoint1", Play.Printed);
		Play.Run("wait 10");
		Assert.Equal("00:12", Play.Text("Timer"));

		// Counting the earlier 10 seconds, the fail panel is still hidden at 22.9 s and shown by
		// 23.2 s, with the game held at a timeScale of 0.00001 rather than 0.
		Play.Run("wait 12.9");
		Assert.False(Play.Shown("FailPanel"));
		Play.Run("wait 0.3");
		Assert.True(Play.Shown("FailPanel"));
		Assert.Equal(0.00001f, Time.timeScale);
	}

	[Fact]
	public void FinishAddsPointsLightsTheLevelsFireworksAndUnlocksTheNextLevel()
	{
		Play.Race(1, 2);
		// Entering twice still leaves 1000 points, and only level 2's fireworks light.
		Play.Run("enter Finish", "enter Finish");
		Assert.Equal(1000, PlayerPrefs.GetFloat("highscores"));
		Assert.True(Play.Shown("Fireworks2"));
		Assert.False(Play.Shown("Fireworks1"));
		// The complete panel appears between 3.9 and 4.1 seconds after the finish, with the game
		// at half speed and one video ad printed.
		Play.Run("wait 3.9");
		Assert.False(Play.Shown("CompletePanel"));
		Play.Run("wait 0.2");
		Assert.True(Play.Shown("CompletePanel"));
		Assert.Equal(1, PlayerPrefs.GetInt("Unlocked1"));
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Single(Regex.Matches(Play.Printed, "video ad"));

		// Race opens afresh and clears PlayerPrefs, so Unlocked1 from the first race reads 0 here,
		// and the timer reads 00:13 even 30 seconds after the finish.
		Play.Race(2, 1);
		Play.Run("wait 1", "enter Finish", "wait 30");
		Assert.Equal(1, PlayerPrefs.GetInt("Unlocked2"));
		Assert.Equal("00:13", Play.Text("Timer"));
		Assert.Equal(0, PlayerPrefs.GetInt("Unlocked1"));
	}

	[Fact]
	public void FailZoneOpensTheFailPanelAndPlaysTheCrash()
	{
		Play.Race(1, 1);
		Play.Run("enter FailZone", "show");
		Assert.True(Play.Shown("FailPanel"));
		Assert.Contains("FailZone playing crash", Play.Printed);
	}

	[Fact]
	public void PanelButtonsPauseResumeRestartAndLeave()
	{
		Play.Race(1, 1);
		// The race opens with the instruction panel, which the ok button hides; pausing uses the
		// same 0.00001 timeScale as failing.
		Play.Run("send GameManager okbtnplayinstrcutn");
		Assert.False(Play.Shown("InstructionPanel"));
		Play.Run("send GameManager onpause");
		Assert.True(Play.Shown("PausePanel"));
		Assert.Equal(0.00001f, Time.timeScale);
		Play.Run("send GameManager onresume");
		Assert.False(Play.Shown("PausePanel"));
		Assert.Equal(1, Time.timeScale);

		// Restart reloads levelone with its instruction panel shown again, and next leaves for
		// ModeLevels.
		Play.Run("send GameManager onrestart");
		Assert.Equal("levelone", Play.Scene);
		Assert.True(Play.Shown("InstructionPanel"));
		Play.Run("send GameManager onnext");
		Assert.Equal("ModeLevels", Play.Scene);

		Play.Race(1, 1);
		Play.Run("send GameManager onmainmenu");
		Assert.Equal("Mainmenu", Play.Scene);
	}

	[Fact]
	public void BoostRampTurnsTheBoostOnForFourSecondsAndNitroOffHidesTheImage()
	{
		Play.Race(1, 1);
		var rig = GameObject.Find("CameraRig").GetComponent<RCC_Camera>();
		var blur = Camera.main.GetComponent<MotionBlur>();
		var buttons = new[] { "NosButton", "RaceButton" }.Select(name => GameObject.Find(name).GetComponent<RCC_UIController>()).ToArray();
		// Leaving the ramp holds the nitro and race buttons down and swaps the camera rig for
		// motion blur and the lerp camera. All of this reverts after 4 seconds, but the nitro
		// image stays until NitroOff.
		Play.Run("exit BoostRamp");
		Assert.True(!rig.enabled && blur.enabled && buttons.All(button => button.pressing) && VehicleCameraLerp.isPos);
		Assert.True(Play.Shown("NitroImage") && Play.Shown("NitroParticles"));

		Play.Run("wait 4");
		Assert.True(rig.enabled && !blur.enabled && !buttons.Any(button => button.pressing) && !VehicleCameraLerp.isPos);
		Assert.True(Play.Shown("NitroImage") && !Play.Shown("NitroParticles"));
		Play.Run("exit NitroOff");
		Assert.False(Play.Shown("NitroImage"));
	}

	[Fact]
	public void CameraFollowsBehindAndAboveTheCarShakesOnACrashAndShowsTheLevelsSky()
	{
		Play.Race(1, 5, 1);
		Assert.Equal("Sky5", Camera.main.GetComponent<Skybox>().material.name);
		Play.Run("wait 5");
		var car = GameObject.Find("Car1").transform;
		var rig = GameObject.Find("CameraRig").transform;
		// The rig sits 10 units behind the car along its heading and 5 above it, so its pitch is
		// atan(5/10) ≈ 26.57°.
		var behind = car.position - car.rotation * Vector3.forward * 10;
		Assert.Equal(behind.x, rig.position.x, 1);
		Assert.Equal(car.position.y + 5, rig.position.y, 1);
		Assert.Equal(behind.z, rig.position.z, 1);
		Assert.Equal(car.eulerAngles.y, rig.eulerAngles.y, 1);
		Assert.Equal(26.57f, rig.eulerAngles.x, 1);

		var camera = Camera.main.transform;
		var place = camera.localPosition;
		// Setting the static flag directly starts the shake; the camera must move, but by less
		// than 1 unit on each axis.
		ShakeCamera.iscolide = true;
		Play.Run("wait 1");
		var offset = camera.localPosition - place;
		Assert.NotEqual(place, camera.localPosition);
		Assert.True(new[] { offset.x, offset.y, offset.z }.All(d => d * d < 1));
	}

	[Fact]
	public void CarHelpersKeepTheMassAndTurnTheTurntableAndWheels()
	{
		Play.Race(1, 1);
		Play.Run("wait 0.02");
		Assert.Equal(500, GameObject.Find("Car0").GetComponent<Rigidbody>().mass);

		// Carselections opens at the near-frozen timeScale to check that the scene sets it back to
		// 1 within a short wait.
		Play.Open("Carselections", () => Time.timeScale = 0.00001f);
		Play.Run("wait 0.02");
		Assert.Equal(1, Time.timeScale);
		Play.Run("wait 0.1");
		Assert.Equal(4, GameObject.Find("Turntable").transform.eulerAngles.y, 2);
		Assert.Equal(49, GameObject.Find("Wheel").transform.eulerAngles.x, 2);
	}

	[Fact]
	public void TimedObjectActivatorActsOnEachEntryAfterItsDelay()
	{
		Play.Open("Mainmenu");
		// The holder stays inactive until its entries are assigned, so the activator does not run
		// on an empty list; the last entry has no target.
		var timers = new GameObject("Timers");
		timers.SetActive(false);
		var activator = timers.AddComponent<TimedObjectActivator>();
		var shown = new GameObject("Shown");
		shown.SetActive(false);
		var hidden = new GameObject("Hidden");
		var doomed = new GameObject("Doomed");
		activator.entries.entries = new[]
		{
			new TimedObjectActivator.Entry { target = shown, action = TimedObjectActivator.Action.Activate, delay = 1 },
			new TimedObjectActivator.Entry { target = hidden, action = TimedObjectActivator.Action.Deactivate, delay = 1 },
			new TimedObjectActivator.Entry { target = doomed, action = TimedObjectActivator.Action.Destroy, delay = 1 },
			new TimedObjectActivator.Entry { action = TimedObjectActivator.Action.ReloadLevel, delay = 2 },
		};
		timers.SetActive(true);
		Play.Run("wait 0.9");
		Assert.True(!shown.activeSelf && hidden.activeSelf && doomed);
		Play.Run("wait 0.2");
		Assert.True(shown.activeSelf && !hidden.activeSelf && !doomed);
		// ReloadLevel at 2 s reloads Mainmenu, so the objects made here are gone and Menu is found
		// again.
		Play.Run("wait 1");
		Assert.False(Play.Shown("Shown"));
		Assert.True(Play.Shown("Menu"));
	}

	[Fact]
	public void TimedObjectDestructorDestroysAfterItsTimeoutDetachingChildrenWhenSet()
	{
		Play.Open("Mainmenu");
		Timed("Kept", true);
		var lost = Timed("Lost", false);
		Play.Run("wait 0.9");
		Assert.True(Play.Shown("KeptParent") && Play.Shown("LostParent"));
		Play.Run("wait 0.2");
		Assert.False(Play.Shown("KeptParent") || Play.Shown("LostParent"));
		Assert.True(Play.Shown("Kept"));
		// A destroyed Unity object compares false, so this checks that the child left attached was
		// destroyed along with its parent.
		Assert.False(lost);
	}

	/// <summary>
	/// Builds an inactive parent holding one child, sets the destructor's m_DetachChildren through
	/// Scenes.Set, then activates it so the timeout runs with that setting.
	/// </summary>
	static GameObject Timed(string childName, bool detachChildren)
	{
		var timed = new GameObject(childName + "Parent");
		timed.SetActive(false);
		var child = new GameObject(childName);
		child.transform.SetParent(timed.transform);
		Scenes.Set(timed.AddComponent<TimedObjectDestructor>(), "m_DetachChildren", detachChildren);
		timed.SetActive(true);
		return child;
	}
}
