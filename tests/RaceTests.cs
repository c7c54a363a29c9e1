/*
 * Runs the race scene and checks the countdown, the live place, the laps, the finish and its
 * payout, collision messages and the lights. A finished race stops time, so the constructor clears
 * the prefs and sets timeScale back to 1 before each test. Race loads a level, builds its scene
 * and steps one half-second frame, so every script's Start has run before the test acts; Cross
 * repeats the start/finish trigger.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RaceTests {
	public RaceTests () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
	}

	// The race scene after its first frame, in which the scripts start.
	static RaceScene Race (string level = "Offlien_Mood") {
		Application.LoadLevel (level);
		RaceScene scene = Scenes.Race ();
		Frames.Step (0.5f);
		return scene;
	}

	static void Cross (RaceScene scene, int times) {
		for (int i = 0; i < times; i++)
			scene.Cross ("StartAndEnd");
	}

	[Fact]
	public void CountdownRunsAndRemovesTheStartLine () {
		RaceScene scene = Race ();
		// The first text is read after the first frame, then one more after each half-second step:
		// each count holds for two steps, a last non-empty text follows, and then the label is
		// blank.
		List<string> shown = new List<string> { scene.race.text };
		for (int i = 0; i < 7; i++) {
			Assert.True (scene.startLine);
			Frames.Step (0.5f);
			shown.Add (scene.race.text);
		}
		Assert.Equal (new[] { "1", "1", "2", "2", "3", "3" }, shown.GetRange (0, 6));
		Assert.NotEmpty (shown[6]);
		Assert.Equal ("", shown[7]);
		// The start line stands through six steps and tests false after the seventh, because it
		// was destroyed.
		Assert.False (scene.startLine);
	}

	/// <summary>
	/// Each row's y is where the player's drift label is moved for that ranking, from leading all
	/// three rivals to trailing them all; floats are compared exactly.
	/// </summary>
	[Theory]
	[InlineData ("300", "200", "100", "50", 158f)]
	[InlineData ("300", "400", "100", "50", 104.0267f)]
	[InlineData ("300", "400", "500", "50", 51.8f)]
	[InlineData ("300", "400", "500", "600", -7.62f)]
	public void LivePlaceFollowsTheDriftScores (string player, string rival1, string rival2, string rival3, float y) {
		RaceScene scene = Race ();
		scene.Score (player, rival1, rival2, rival3);
		Frames.Step (0.1f);
		Assert.Equal (y, scene.drift[0].rectTransform.anchoredPosition.y);
		// The race label must read something other than the "1" it showed after the first frame.
		Assert.NotEqual ("1", scene.race.text);
	}

	[Fact]
	public void ATieKeepsTheLastPlace () {
		RaceScene scene = Race ();
		scene.Score ("300", "200", "100", "50");
		Frames.Step (0.1f);
		string first = scene.race.text;
		// Tying rival 1 at 300 must keep both the race text and the y of 158 from the clear lead.
		scene.Score ("300", "300", "500", "50");
		Frames.Step (0.1f);
		Assert.Equal (first, scene.race.text);
		Assert.Equal (158f, scene.drift[0].rectTransform.anchoredPosition.y);
	}

	[Fact]
	public void TheThirdCrossingStartsTheSecondLapAndTheSixthEndsTheRace () {
		RaceScene scene = Race ();
		Cross (scene, 2);
		Assert.Equal ("1/2", scene.loop.text);
		scene.Cross ("StartAndEnd");
		Assert.Equal ("2/2", scene.loop.text);
		// The banner stays off after five crossings and turns on only at the sixth.
		Cross (scene, 2);
		Assert.False (scene.banner.enabled);
		scene.Cross ("StartAndEnd");
		Assert.True (scene.banner.enabled);
	}

	[Theory]
	[InlineData ("900")]
	[InlineData ("900X2")]
	public void AWinPaysTheDriftScore (string player) {
		RaceScene scene = Race ();
		scene.Score (player, "500", "800", "100");
		// No frame runs between scoring and the crossings, so the 900 comes from the win alone and
		// not from the per-frame addition.
		Cross (scene, 6);
		Assert.EndsWith ("\n" + player, scene.banner.text);
		Assert.True (scene.image.enabled);
		Assert.True (scene.car.Home_button.activeSelf);
		Assert.False (scene.car.Restart_button.activeSelf);
		Assert.Equal (900, PlayerPrefs.GetInt ("money"));
	}

	[Fact]
	public void ALossToAnyRivalOfflineOffersARestart () {
		RaceScene scene = Race ();
		scene.Score ("500", "900", "800", "100");
		Cross (scene, 6);
		Assert.True (scene.car.Restart_button.activeSelf);
		Assert.True (scene.car.Home_button.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("money"));
		// The test expects exactly r 1 and alpha 180 on the banner image after a loss.
		Assert.Equal (new Color { r = 1, a = 180 }, scene.image.color);
	}

	[Fact]
	public void AnOnlineRaceRanksLabelsOneAndFour () {
		RaceScene scene = Race ("online race");
		// Online scenes only make drift labels one and four, so Score skips the nulls; 900 on
		// label four beats the player, while 100 does not, and that win pays 500.
		scene.Score ("500", null, null, "900");
		Cross (scene, 6);
		Assert.True (scene.car.Restart_button.activeSelf);
		scene = Race ("online race");
		scene.Score ("500", null, null, "100");
		Cross (scene, 6);
		Assert.False (scene.car.Restart_button.activeSelf);
		Assert.Equal (500, PlayerPrefs.GetInt ("money"));
	}

	[Fact]
	public void TimeStops10SecondsAfterTheResult () {
		RaceScene scene = Race ();
		Cross (scene, 6);
		// The result comes at the sixth crossing; 9.5 s of game time leaves time running, and the
		// next 0.5 s reaches 10 s and sets timeScale to 0.
		Frames.Step (9.5f);
		Assert.Equal (1, Time.timeScale);
		Frames.Step (0.5f);
		Assert.Equal (0, Time.timeScale);
		Assert.False (scene.banner.enabled);
	}

	[Fact]
	public void ACollisionShowsOneOfTenMessagesForASecond () {
		RaceScene scene = Race ();
		HashSet<string> messages = new HashSet<string> ();
		// 300 collisions are expected to draw every one of the ten messages; the set keeps only
		// distinct banner texts.
		for (int i = 0; i < 300; i++) {
			scene.Cross ("COL");
			messages.Add (scene.banner.text);
		}
		Assert.Equal (10, messages.Count);
		Assert.Equal (Color.red, scene.banner.color);
		// 0.9 s keeps the red banner up, and another 0.1 s, reaching one second, hides it.
		Frames.Step (0.9f);
		Assert.True (scene.banner.enabled);
		Frames.Step (0.1f);
		Assert.False (scene.banner.enabled);
	}

	[Theory]
	[InlineData ("250")]
	[InlineData ("250X2")]
	public void ThePlayersDriftScoreIsAddedToMoneyEachFrame (string player) {
		RaceScene scene = Race ();
		scene.Score (player, "0", "0", "0");
		Frames.Step (0.1f);
		Frames.Step (0.1f);
		// Two 0.1 s frames each add 250, with or without the X2 suffix.
		Assert.Equal (500, PlayerPrefs.GetInt ("money"));
	}

	[Fact]
	public void FlashingTakesTheCarsLightsAndTogglesThem () {
		RaceScene scene = Race ();
		// A second RaceCount on a bare object, given the player's controller; its first
		// finashRihhtnow turns both lights on and its second turns them off.
		RaceCount other = new GameObject ().AddComponent<RaceCount> ();
		other.carcontrol = scene.car.carcontrol;
		other.finashRihhtnow ();
		Assert.True (scene.light1.enabled && scene.light2.enabled);
		other.finashRihhtnow ();
		Assert.False (scene.light1.enabled || scene.light2.enabled);
		// An online race has no lights: nothing flashes, and the call returns.
		Race ("online race").car.finashRihhtnow ();
	}
}
