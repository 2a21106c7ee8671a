/*
 * Drives the game through Play one action at a time and checks the state line each action returns.
 * Opening a scene clears objects and coroutines, but counters and flags are static, which is why
 * the constructor resets them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: each test sets what it needs, and they run one at a time.
public class JobTests {
	public JobTests () {
		AdsCotroller.shown = 0;
		Time.timeScale = 1;
		LevelPick.lvmiss = 0;
		SelectBike.b1 = SelectBike.b2 = SelectBike.b3 = false;
	}

	[Fact]
	public void ChoosingABikeRidesIt () {
		for (int i = 1; i <= 3; i++) {
			Play.Open (2);
			// The ad count equals i because every choice shows one ad, and the chosen bike's
			// sprite carries into scene 3.
			Assert.Equal ($"scene 3 | time 1 | ads {i} | bike bike{i} | on: UI Bike", Play.Act ("bike" + i));
		}
	}

	[Fact]
	public void BackLoadsThePreviousScene () {
		Play.Open (2);
		// Back, back and Escape each load one scene lower and show an ad.
		Assert.StartsWith ("scene 1 | time 1 | ads 1", Play.Act ("back"));
		Assert.StartsWith ("scene 0 | time 1 | ads 2", Play.Act ("Escape"));
		Play.Open (2);
		Assert.StartsWith ("scene 1 | time 1 | ads 3", Play.Act ("Escape"));
		Assert.StartsWith ("scene 0 | time 1 | ads 4", Play.Act ("Back"));
	}

	[Fact]
	public void MissionsShowTheirLevelPanel () {
		// m2lvpanel and m3lvpanel are built active yet are hidden by the end of the first frame.
		Assert.EndsWith ("ads 0 | on: UI SelectLevelM1", Play.Open (1));
		Assert.EndsWith ("ads 1 | on: UI SelectMission m2lvpanel", Play.Act ("Mission1"));
		Assert.EndsWith ("ads 2 | on: UI SelectMission m3lvpanel", Play.Act ("Mission2"));
	}

	[Fact]
	public void LevelPanelBackWaitsHalfARunningSecondButEscapeNot () {
		Play.Open (1);
		Play.Act ("Mission1");
		Play.Act ("btnback");
		Time.timeScale = 0;
		// The btnback frame already used 0.125 of the wait; with time stopped, 8 frames use none,
		// and then 3 more frames bring it to 0.125 + 3 × 0.125 = 0.5.
		Assert.EndsWith ("on: UI SelectMission m2lvpanel", Play.Act ("wait 1"));
		Time.timeScale = 1;
		Assert.EndsWith ("on: UI SelectLevelM1 m2lvpanel", Play.Act ("wait 0.375"));
		Play.Act ("Mission2");
		Assert.EndsWith ("on: UI SelectLevelM1 m3lvpanel", Play.Act ("Escape"));
	}

	[Fact]
	public void Mission3ShowsFromFifteen () {
		LevelPick.lvmiss = 14;
		Assert.DoesNotContain ("mission3", Play.Open (1));
		LevelPick.lvmiss = 15;
		// No reload happens here: one frame is enough for mission3 to appear, so the count is
		// checked while the scene runs.
		Assert.EndsWith (" mission3", Play.Act ("wait 0.1"));
	}

	[Fact]
	public void PauseStopsTimeOnceAndResumeUndoesIt () {
		Play.Open (3);
		Assert.EndsWith ("time 0 | ads 1 | on: UI PauseCanvas Bike", Play.Act ("Escape"));
		Assert.True (UIManager.Ispausesound);
		// A second Escape while paused shows no further ad.
		Assert.Contains ("ads 1", Play.Act ("Escape"));
		Assert.EndsWith ("time 1 | ads 1 | on: UI Bike", Play.Act ("Resume"));
		Assert.False (UIManager.Ispausesound);
		Assert.EndsWith ("time 0 | ads 2 | on: UI PauseCanvas Bike", Play.Act ("Pause"));
		Assert.True (UIManager.Ispausesound);
	}

	[Fact]
	public void RetryRestartsTheRideAndHomeLoadsSceneZeroRunning () {
		Play.Open (3);
		Play.Act ("Pause");
		Assert.Equal ("scene 3 | time 1 | ads 1 | on: UI Bike", Play.Act ("Retry"));
		Play.Act ("Pause");
		// Home shows an ad and loads scene 0, which builds nothing.
		Assert.Equal ("scene 0 | time 1 | ads 3 | on:", Play.Act ("Home"));
	}

	[Fact]
	public void WheelHitsPlayTheirSoundUnlessMuted () {
		var heard = new StringWriter ();
		Console.SetOut (heard);
		PlayerPrefs.SetInt ("SOUND_MUTE", 1);
		Play.Open (3);
		foreach (var tag in new[] { "Bulk", "Car", "Stone", "Untagged" })
			Play.Act ("hit " + tag);
		PlayerPrefs.SetInt ("SOUND_MUTE", 0);
		Play.Act ("hit Car");
		// Sounds are heard while SOUND_MUTE is 1; the Untagged hit and the hit after it is set to
		// 0 print nothing.
		Assert.Equal ("sound bulk\nsound car\nsound stone\n", heard.ToString ());
	}
}
