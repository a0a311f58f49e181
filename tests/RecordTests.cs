/*
 * Checks the saved records. The Score scene's lists are read after a clear and scrolled with held
 * mouse buttons. Separate processes that share one data folder show that a later run still sees an
 * earlier run's time.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class RecordTests : Play
{
	[Fact]
	public void TheScoreListShowsClearedStagesAndScrolls()
	{
		Run("STAGE_3", "wait 15", "touch Goal Ball");
		Run("Score");
		var times = Text("Time List").Split('\n');
		Assert.Equal(501, times.Length);
		Assert.Equal(new[] { "", "", "15", "" }, times[..4]);
		Assert.Equal("CLEAR", Text("Clear List").Split('\n')[2]);
		Do("hold left", "wait 6");
		Assert.Equal(new Vector3(0.6f, 25.1f, 0), Position("Stage List"));
		Do("release", "hold right", "wait 6");
		Assert.Equal(new Vector3(0.6f, 0.9f, 0), Position("Stage List"));
		// With the pointer on TitelBack, a held left button no longer moves the list.
		Do("enter TitelBack", "release", "hold left", "wait 1");
		Assert.Equal(new Vector3(0.6f, 0.9f, 0), Position("Stage List"));
	}

	[Fact]
	public void RecordsLastWhenTheProgramStartsAgain()
	{
		var data = Directory.CreateTempSubdirectory().FullName;
		Start(data, "STAGE_3", "wait 15", "touch Goal Ball");
		var shown = Start(data, "STAGE_5", "wait 30", "touch Goal Ball", "wait 1", "click TitelBack", "wait 1", "click Score", "wait 1", "show Time List");
		Assert.Contains("Time List at (0, 0, 0), text \" |  | 15 |  | 30 |  | ", shown);
	}

	/// <summary>Runs the start as its own program, its saved data under the given folder.</summary>
	static string Start(string dataHome, string scene, params string[] lines)
	{
		var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(typeof(Program).Assembly.Location);
		start.ArgumentList.Add(scene);
		// On Linux, .NET takes LocalApplicationData from XDG_DATA_HOME, so the child's
		// persistentDataPath lies under dataHome.
		start.Environment["XDG_DATA_HOME"] = dataHome;
		using var program = Process.Start(start);
		program.StandardInput.Write(string.Join("\n", lines));
		// Closing input ends the child's read loop, so it exits and ReadToEnd returns.
		program.StandardInput.Close();
		var output = program.StandardOutput.ReadToEnd();
		program.WaitForExit();
		return output;
	}
}
