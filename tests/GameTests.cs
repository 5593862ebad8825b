/*
 * Plays typed lines through an Example and checks pausing, colours, the quit prompt and cube turns
 * by the state it exposes. Play runs Frame once per line and returns the same game, so calls
 * chain, and Paused pairs the flag with the two static values.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	static Example Play(Example game, params string[] lines) {
		foreach (string line in lines)
			game.Frame(line);
		return game;
	}

	static (bool, float, float) Paused(Example game) {
		return (game.menu.pauseEnabled, Time.timeScale, AudioListener.volume);
	}

	[Fact]
	public void TapTurnsTheCubeOnlyWhenNoMenuIsUp() {
		Example game = new Example();
		Transform cube = game.cube.transform;
		cube.eulerAngles = new(1, 1, 1);
		// Each tap at 500 500 here comes while a menu or the back-key prompt is open, so the
		// angles set above are expected to stay.
		Play(game, "touch 10 10", "touch 500 500", "click CUBE COLOR", "touch 500 500", "click RED", "key escape", "touch 500 500", "click CANCEL");
		Assert.Equal(new(1, 1, 1), cube.eulerAngles);
		Play(game, "touch 500 500");
		// Only y and z are taken modulo 90, so any whole multiple of 90 degrees passes there,
		// while x must be exactly zero.
		Assert.Equal((0f, 0f, 0f), (cube.eulerAngles.x, cube.eulerAngles.y % 90, cube.eulerAngles.z % 90));
	}

	[Fact]
	public void PauseButtonTogglesOncePerTap() {
		Example game = Play(new Example(), "touch 500 500");
		Assert.False(game.menu.pauseEnabled);
		// The second tap, with no Ended phase between, is expected not to toggle again, so the
		// menu stays open.
		Play(game, "touch 10 10", "touch 10 10");
		Assert.Equal((true, 0f, 0f), Paused(game));
		Play(game, "touch 10 10 ended", "touch 10 10");
		Assert.Equal((false, 1f, 1f), Paused(game));
		Play(game, "touch 10 10 ended", "touch 10 10", "click RESUME");
		Assert.Equal((false, 1f, 1f), Paused(game));
	}

	[Fact]
	public void ColourPaintsBothCubesAndResumes() {
		Example game = Play(new Example(), "touch 10 10", "click CUBE COLOR", "click CYAN");
		Assert.Equal((Color.cyan, Color.cyan, false), (game.menu.Cube1Mat.color, game.menu.Cube2Mat.color, game.menu.MenuCol));
		Assert.Equal((false, 1f, 1f), Paused(game));
	}

	[Fact]
	public void BackKeyAsksBeforeQuittingAndQuitButtonsQuit() {
		Example game = Play(new Example(), "key escape", "click CANCEL");
		Assert.False(game.menu.Msg2 || game.quit);
		Assert.True(Play(game, "key escape", "click QUIT").quit);
		Assert.True(Play(new Example(), "touch 10 10", "click QUIT").quit);
	}

	[Fact]
	public void GoingToTheBackgroundRaisesThePauseMenu() {
		Assert.True(Play(new Example(), "pause true").menu.pauseEnabled);
		Assert.False(Play(new Example(), "pause true", "pause false").menu.pauseEnabled);
	}
}
