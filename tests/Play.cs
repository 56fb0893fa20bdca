// What the tests share: a scene of Scenes.cs loaded afresh, the player's commands as the game takes them, and what the
// game printed.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static readonly StringWriter printed = new StringWriter();

	/// <summary>
	/// Loads the scene with nothing saved but what setup stores, at normal speed.
	/// </summary>
	public static void Open(string scene, Action setup = null)
	{
		Console.SetOut(printed);
		printed.GetStringBuilder().Clear();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		setup?.Invoke();
		Engine.BuildList = Scenes.List;
		Engine.Load(scene);
	}

	/// <summary>
	/// The race level in the mode, at the level, with the car chosen in the showroom.
	/// </summary>
	public static void Race(int mode, int level, int car = 0)
	{
		Open("levelone", () =>
		{
			PlayerPrefs.SetInt("GameMode", mode);
			levelselection.levelselected = level;
			carshowroom.carindex = car;
		});
	}

	public static void Run(params string[] commands)
	{
		Array.ForEach(commands, Program.Run);
	}

	public static string Printed
	{
		get { return printed.ToString(); }
	}

	public static string Scene
	{
		get { return SceneManager.GetSceneAt(0).name; }
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}
}
