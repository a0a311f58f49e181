/*
 * Drives the title, commentary and score scenes through the Play harness's scripted clicks, keys,
 * hovers and waits, and checks the stage number text, the next level, scene loads, the full-screen
 * state and the sound clips played. Run starts a scene with actions, and Do continues the same
 * session.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
	[Fact]
	public void DigitsPickTheStage()
	{
		// On a fresh title, clicking 4 shows 14, so a digit is appended to the number already
		// shown.
		Run("STAGE_0", "click 4");
		Assert.Equal("14", Text("Stage Number"));
		Do("click Reset");
		// Reset blanks the text while the next level falls back to STAGE_1.
		Assert.Null(Text("Stage Number"));
		Assert.Equal("STAGE_1", Get<GameStartUiSizeSet>("Start").nextLevel);
		Do("click 4", "click 2");
		Assert.Equal("42", Text("Stage Number"));
		Assert.Equal("STAGE_42", Get<GameStartUiSizeSet>("Start").nextLevel);
	}

	[Fact]
	public void AfterResetALeadingZeroIsIgnoredTheNumberIsCappedAndAStepEndsTheReset()
	{
		Run("STAGE_0", "click Reset", "click 0");
		Assert.Null(Text("Stage Number"));
		// Typing 6, 0, 0 would make 600, which is capped to 500.
		Do("click 6", "click 0", "click 0");
		Assert.Equal("500", Text("Stage Number"));
		Assert.Equal("STAGE_500", Get<GameStartUiSizeSet>("Start").nextLevel);
		// After Reset, +1 steps from 1 to 2 and ends the reset, so the 4 is appended and gives 24.
		Do("click Reset", "click +1", "click 4");
		Assert.Equal("24", Text("Stage Number"));
	}

	[Fact]
	public void StepButtonsKeepTheNumberInRange()
	{
		// Seeds the number the title shows when it opens.
		ScenesCounts.ScenesNumber = 495;
		Run("STAGE_0");
		Assert.Equal("495", Text("Stage Number"));
		Do("click +10");
		Assert.Equal("500", Text("Stage Number"));
		// Reset then 3 gives 3, and -10 clamps to 1 rather than going below it.
		Do("click Reset", "click 3", "click -10");
		Assert.Equal("1", Text("Stage Number"));
		Assert.Equal("STAGE_1", Get<GameStartUiSizeSet>("Start").nextLevel);
	}

	[Fact]
	public void StartLoadsTheChosenStageOneSecondLater()
	{
		// At 0.9 seconds STAGE_0 is still loaded, and STAGE_13 loads after the one-second delay.
		Assert.Contains("SE plays SE01", Run("STAGE_0", "click 3", "click Start", "wait 0.9"));
		Assert.Equal("STAGE_0", Loaded);
		Do("wait 0.2");
		Assert.Equal("STAGE_13", Loaded);
	}

	[Fact]
	public void CommentaryScoreAndBackOneSecondAfterTheClick()
	{
		Run("STAGE_0", "click Commentary", "wait 1");
		Assert.Equal("Commentary", Loaded);
		Do("click TitelBack", "wait 1", "click Score", "wait 1");
		Assert.Equal("Score", Loaded);
		Do("click TitelBack", "wait 1");
		Assert.Equal("STAGE_0", Loaded);
		// With the commentary flag set, Score opens Commentary instead.
		Get<GameCommentarySet>("Score").commentary = true;
		Do("click Score", "wait 1");
		Assert.Equal("Commentary", Loaded);
	}

	[Fact]
	public void TheButtonAndSpaceEachFlipFullScreenOnce()
	{
		Run("STAGE_0", "click Screen");
		Assert.True(Screen.fullScreen);
		Assert.True(Get<GUITexture>("Full Screen Icon").enabled);
		Assert.False(Get<GUITexture>("Window Icon").enabled);
		Do("key space", "wait 0.1");
		Assert.False(Screen.fullScreen);
		Assert.True(Get<GUITexture>("Window Icon").enabled);
		Assert.False(Get<GUITexture>("Full Screen Icon").enabled);
	}

	[Fact]
	public void ButtonSoundsPlayTheirClipAtFullVolume()
	{
		var heard = Run("STAGE_1", "hit Ball", "click TitelBack", "wait 1", "click 1", "click Reset", "click Screen");
		// Each of the four actions plays a different clip.
		foreach (var clip in new[] { "SE01", "SE02", "SE03", "SE04" }) Assert.Contains("SE plays " + clip + " at volume 1,", heard);
		// Calling SENumber(4) directly reports no sound.
		Get<AudioSourceSE>("SE").SENumber(4);
		Assert.Empty(Do());
	}

	[Fact]
	public void PicturesCoverTheScreenAndHoverNudges()
	{
		Run("Commentary", "enter Commentary Image");
		// The negative width and height make the picture span the whole screen from the far
		// corner.
		Assert.Equal(new Rect(Screen.width, Screen.height, -Screen.width, -Screen.height), Get<GUITexture>("Commentary Image").pixelInset);
		Assert.Equal(new Vector3(0.005f, -0.005f, 0), Position("Commentary Image"));
		Do("exit Commentary Image");
		Assert.Equal(new Vector3(0, 0, 0), Position("Commentary Image"));
	}

	[Fact]
	public void TheTitleShowsTheStageLastPlayed()
	{
		Run("STAGE_42", "click TitelBack", "wait 1");
		Assert.Equal("42", Text("Stage Number"));
	}
}
