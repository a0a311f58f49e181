using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the start's scenes in this process, with saved data in a folder of the test's own.</summary>
public abstract class Play
{
	readonly StringWriter heard = new StringWriter();

	protected Play()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		SaveLoad.Load();
		ScenesCounts.ScenesNumber = 1;
		ScenesCounts.startInput = ScenesCounts.resetInput = false;
		Screen.fullScreen = false;
		Player.Hold(0, false);
		Player.Hold(1, false);
		Console.SetOut(heard);
	}

	/// <summary>Loads the scene as the start does and feeds it the lines; gives what was printed.</summary>
	protected string Run(string scene, params string[] lines)
	{
		Program.Start(scene);
		return Do(lines);
	}

	/// <summary>Feeds the lines to the loaded scene; gives what was printed since the last call.</summary>
	protected string Do(params string[] lines)
	{
		foreach (var line in lines) Program.Do(line);
		var printed = heard.ToString();
		heard.GetStringBuilder().Clear();
		return printed;
	}

	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static string Text(string name) => Get<GUIText>(name).text;

	protected static bool Shown(string name) => GameObject.Find(name) != null;

	protected static Vector3 Position(string name) => GameObject.Find(name).transform.position;

	protected static string Loaded => Player.Scenes[Application.loadedLevel];
}
