/*
 * Plays stage scenes from the start and checks the mouse tilt and the windmill spin. It also
 * checks the bounce volume, the countdown with its music and fail screen, clearing by the goal
 * with its saved best time, and the stage buttons' delayed loads.
 */
using UnityEngine;
using Xunit;

public class StageTests : Play
{
	static float Spin(string name) => Get<Rigidbody2D>(name).angularVelocity;

	static SaveLoad.Setting Record => SaveLoad.Data.setting;

	[Fact]
	public void TheMouseTiltsTheStageUntilAStageButton()
	{
		Run("STAGE_1", "hold left", "hold right");
		Assert.Equal(100, Spin("Stage"));
		Do("release");
		Assert.Equal(0, Spin("Stage"));
		Do("hold right");
		Assert.Equal(-100, Spin("Stage"));
		// The pointer on a stage button stops the tilt, and leaving restores it; after a click the
		// tilt stays off even once the pointer leaves.
		Do("enter TitelBack");
		Assert.Equal(0, Spin("Stage"));
		Do("exit TitelBack");
		Assert.Equal(-100, Spin("Stage"));
		Do("click TitelBack", "exit TitelBack");
		Assert.Equal(0, Spin("Stage"));
	}

	[Fact]
	public void TheWindmillSpinsTheWayItIsSet()
	{
		Run("STAGE_1", "wait 0.1");
		Assert.Equal(50, Spin("Windmill"));
		Get<ObjectsAngle>("Windmill").AngleDirection = false;
		Do("wait 0.1");
		Assert.Equal(-50, Spin("Windmill"));
	}

	[Fact]
	public void TheBounceIsLouderTheLongerSinceTheLastOne()
	{
		// The first bounce, 0.25 s in, plays at 0.5 and the next, one frame later, at 0.03. One a
		// second later plays at 1, where AudioSource caps the volume.
		var heard = Run("STAGE_1", "wait 0.25", "hit Ball", "hit Ball", "wait 1", "hit Ball");
		Assert.Contains("plays BoundBall at volume 0.5,", heard);
		Assert.Contains("plays BoundBall at volume 0.03,", heard);
		Assert.Contains("plays BoundBall at volume 1,", heard);
	}

	[Fact]
	public void TheBounceIsSilentOnceAButtonWasClickedOrTheStageEnded()
	{
		Assert.DoesNotContain("BoundBall", Run("STAGE_1", "click OnceAgain", "hit Ball"));
		Assert.DoesNotContain("BoundBall", Run("STAGE_1", "touch Goal Ball", "hit Ball"));
	}

	[Fact]
	public void TheClockRunsDownToTheFailScreen()
	{
		Run("STAGE_1", "wait 1");
		Assert.Equal("59", Text("TimeRimit"));
		// After 40 more seconds, with 20 s left, the text has some red and the music pitch is 1.1;
		// at 10 s left the pitch is 1.3.
		Do("wait 39");
		Assert.Equal("20", Text("TimeRimit"));
		Assert.True(Get<GUIText>("TimeRimit").color.r > 0);
		Assert.Equal(1.1f, Get<AudioSource>("BGM").pitch);
		Do("wait 10");
		Assert.Equal(1.3f, Get<AudioSource>("BGM").pitch);
		Do("wait 10");
		Assert.Equal("0", Text("TimeRimit"));
		Assert.Equal("BGM02", Get<AudioSource>("BGM").clip.name);
		// At 0 the Failed object shows and SmartGUI hides; the menu follows a second later.
		Assert.True(Shown("Failed"));
		Assert.False(Shown("SmartGUI"));
		Assert.False(Shown("Menu"));
		Do("wait 1");
		Assert.True(Shown("Menu"));
	}

	[Fact]
	public void TheBallInTheGoalClearsTheStage()
	{
		Assert.Contains("BGM plays BGM01", Run("STAGE_3", "wait 15", "touch Goal Ball"));
		Assert.True(Shown("Clear"));
		Assert.False(Shown("SmartGUI"));
		Assert.True(Record.stageClearFlag[3]);
		// Cleared 15 s into the 60 s clock, the record keeps the 45 seconds left, and the clock
		// stays at 45 afterwards.
		Assert.Equal(45, Record.ScoreTime[3]);
		Assert.False(Shown("Menu"));
		Do("wait 1");
		Assert.True(Shown("Menu"));
		Do("wait 5");
		Assert.Equal("45", Text("TimeRimit"));
	}

	[Fact]
	public void NoClearAfterAFailOrAStageButtonClick()
	{
		Run("STAGE_4", "wait 60", "touch Goal Ball");
		Assert.False(Shown("Clear"));
		Run("STAGE_4", "click TitelBack", "touch Goal Ball");
		Assert.False(Shown("Clear"));
		Assert.False(Record.stageClearFlag[4]);
	}

	[Fact]
	public void OnlyABetterTimeReplacesTheBest()
	{
		Run("STAGE_5", "wait 20", "touch Goal Ball");
		Run("STAGE_5", "wait 30", "touch Goal Ball");
		// The 40 s left stays the best after a run with 30 s left, and 50 s left replaces it: the
		// best is the most seconds left.
		Assert.Equal(40, Record.ScoreTime[5]);
		Run("STAGE_5", "wait 10", "touch Goal Ball");
		Assert.Equal(50, Record.ScoreTime[5]);
	}

	[Fact]
	public void StageButtonsLoadTheirStageOneSecondAfterTheClick()
	{
		Run("STAGE_42", "wait 2.5", "enter OnceAgain");
		Assert.Equal("Stage42", Text("Stage Text"));
		Assert.Equal(new Vector3(0.005f, -0.005f, 0), Position("OnceAgain"));
		// The load waits a second: 0.9 s after the click the old stage still runs, and 0.2 s later
		// a fresh clock reads 60.
		Do("click OnceAgain", "wait 0.9");
		Assert.Equal("58", Text("TimeRimit"));
		Do("wait 0.2");
		Assert.Equal("60", Text("TimeRimit"));
		Do("touch Goal Ball", "wait 1", "click NextStage", "wait 1");
		Assert.Equal("STAGE_43", Loaded);
		Do("click TitelBack", "wait 1");
		Assert.Equal("STAGE_0", Loaded);
	}

	[Fact]
	public void NewMusicFadesUpFromSilenceAtNormalPitch()
	{
		// A clear after 55 s switches to BGM01 at pitch 1 from near silence, reaching about half
		// volume a second later.
		Run("STAGE_1", "wait 55", "touch Goal Ball");
		var music = Get<AudioSource>("BGM");
		Assert.Equal("BGM01", music.clip.name);
		Assert.Equal(1, music.pitch);
		Assert.True(music.volume < 0.02f);
		Do("wait 1");
		Assert.InRange(music.volume, 0.5f, 0.52f);
	}
}
