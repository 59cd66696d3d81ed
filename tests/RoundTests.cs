/*
 * Plays rounds through Game's commands and checks the intro timeline, the countdown label, fire
 * stages, the helicopter crash, camera modes and the truck's anti-roll forces. Most tests enter
 * through Game.Round, which unlocks three missions and marks both tutorials as seen, so no
 * tutorial pause interrupts the round. Waits add up as game time after the mission click, and each
 * assertion sits just before or just after a step in that timeline.
 */
using UnityEngine;
using Xunit;

public class RoundTests {

	[Fact]
	public void RoundRunsItsTimelineAndTheTutorialFreezesTimeUntilDismissed () {
		// Only the missions are unlocked here; the tutorial flags stay unset, so the tutorial
		// panels appear later.
		Game.Start (manager => PlayerPrefs.SetInt ("unlockedMissions", 3));
		Game.Run ("click Menu Play", "wait 0.2", "click Missions MissionClicked 3", "wait 1.9");
		Assert.True (Game.Shown ("Level3"));
		Assert.Equal (new Vector3 (40, 20, 20), GameObject.Find ("IntroCamera").transform.position);
		Assert.Equal (new Vector3 (40, 0, 60), GameObject.Find ("Helicopter").GetComponent<HeliController> ().target.transform.position);
		// At 1.9 s after the click the loading screen is still up; at 2.2 s it is gone.
		Assert.True (Game.Shown ("Loading"));
		Game.Run ("wait 0.3");
		Assert.False (Game.Shown ("Loading"));
		Assert.False (Game.Shown ("FireButton"));
		Game.Run ("wait 3.1");
		Assert.True (Game.Shown ("FireButton"));
		Assert.True (Game.Shown ("MainCamera"));
		Assert.False (Game.Shown ("IntroCamera"));
		Assert.Equal ("01:59", Game.Text ("Time"));
		Game.Run ("wait 2.1");
		Assert.True (Game.Shown ("Tutorial1"));
		Assert.False (Game.Shown ("TouchControls"));
		string frozen = Game.Text ("Time");
		// Ten seconds of game time pass while the tutorials are up, yet the label must still show
		// the value read when Tutorial1 appeared.
		Game.Run ("wait 5", "click UI tutorial1pressed", "wait 5");
		Assert.True (Game.Shown ("Tutorial2"));
		Assert.Equal (frozen, Game.Text ("Time"));
		Game.Run ("click UI tutorial2pressed", "wait 2");
		Assert.False (Game.Shown ("Tutorial"));
		Assert.True (Game.Shown ("TouchControls"));
		Assert.NotEqual (frozen, Game.Text ("Time"));
	}

	[Fact]
	public void CountdownLabelHasThreeFormsAndTimeOutEndsTheGameOnce () {
		Game.Round ();
		// The label is read at 5.5, 55.8 and 66.8 s into the round: first with spaces around the
		// colon, then without them, then at zero.
		Game.Run ("wait 5.5");
		Assert.Equal (" 00 : 59", Game.Text ("Time"));
		Game.Run ("wait 50.3");
		Assert.Equal (" 00:09", Game.Text ("Time"));
		string printed = Game.Run ("wait 11");
		Assert.Equal (" 00:00", Game.Text ("Time"));
		Assert.True (Game.Shown ("GameOver(Clone)"));
		// Exactly one Failed event is expected even though time runs on past zero, and later water
		// must not turn the loss into a completion.
		Assert.Equal (1, Game.Count (printed, "event hit: LevelStatus, Failed, , 1"));
		Assert.DoesNotContain ("Completed", Game.Run ("hit Fire Water 5000"));
		Assert.False (Game.Shown ("LevelComplete(Clone)"));
	}

	[Fact]
	public void WaterPutsOutTheFireStagesAndCompletesTheLevelAtAHundred () {
		Game.Round (2);
		// Water adds up across hits: stage 1 goes at 2500 (50 %), stage 2 at 4000, stage 3 at
		// 4750, and completion comes at 5000; each step is checked one unit before it is reached
		// and again when it is reached.
		Game.Run ("wait 6", "hit Fire Water 2499");
		Assert.True (Game.Shown ("FireStage1"));
		Game.Run ("hit Fire Water 1");
		Assert.Equal ("50 %", Game.Text ("Rescued"));
		Assert.False (Game.Shown ("FireStage1"));
		Game.Run ("hit Fire Water 1499");
		Assert.True (Game.Shown ("FireStage2"));
		Game.Run ("hit Fire Water 1");
		Assert.False (Game.Shown ("FireStage2"));
		Game.Run ("hit Fire Water 749");
		Assert.True (Game.Shown ("FireStage3"));
		Game.Run ("hit Fire Water 1");
		Assert.False (Game.Shown ("FireStage3"));
		string printed = Game.Run ("hit Fire Water 249", "show");
		Assert.DoesNotContain ("LevelComplete", printed);
		// Extra water and two more minutes must still give exactly one Completed event and no
		// Failed one.
		printed = Game.Run ("hit Fire Water 1", "hit Fire Water 10", "wait 120");
		Assert.True (Game.Shown ("LevelComplete(Clone)"));
		Assert.Equal ("100 %", Game.Text ("Rescued"));
		Assert.Equal (1, Game.Count (printed, "event hit: LevelStatus, Completed, , 2"));
		Assert.Contains ("Google Mobile Ads shows banner", printed);
		Assert.DoesNotContain ("Failed", printed);
	}

	[Fact]
	public void FireButtonSpraysAndPauseFreezesTime () {
		Game.Round ();
		HeliController heli = GameObject.Find ("Helicopter").GetComponent<HeliController> ();
		Assert.Contains ("UI plays water spray", Game.Run ("click UI FirePessed"));
		Assert.True (heli.isFireOn);
		Assert.Contains ("UI pauses water spray", Game.Run ("click UI FireReleased"));
		Assert.False (heli.isFireOn);
		Game.Run ("click UI ShowPauseUI");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Game.Shown ("PauseUI(Clone)"));
	}

	[Fact]
	public void CrashLosesTheRotorsAndTheGroundHitEndsTheGameOnce () {
		Game.Round ();
		// Three seconds after the crash force, the rotor has no parent, the flames show and the
		// fire button is gone.
		Game.Run ("wait 6", "click Helicopter AddForce", "wait 3.1");
		Assert.Null (GameObject.Find ("Rotor").transform.parent);
		Assert.True (Game.Shown ("Flames"));
		Assert.False (Game.Shown ("FireButton"));
		Game.Run ("wait 1");
		Assert.False (Game.Shown ("Rotor"));
		Assert.False (Game.Shown ("TailRotor"));
		Assert.Contains ("Helicopter plays blast once", Game.Run ("hit Helicopter Ground", "hit Helicopter Ground"));
		// The game-over screen is not up 4 s after the ground hit but is by 14 s, with only one
		// Failed printed across both waits.
		string printed = Game.Run ("wait 4");
		Assert.False (Game.Shown ("GameOver(Clone)"));
		printed += Game.Run ("wait 10");
		Assert.True (Game.Shown ("GameOver(Clone)"));
		Assert.Equal (1, Game.Count (printed, "Failed"));
	}

	[Fact]
	public void CKeyCyclesFollowOrbitAndFreeCamera () {
		Game.Round ();
		Game.Run ("wait 6");
		GameObject camera = GameObject.Find ("MainCamera");
		Assert.Equal (new Vector3 (0, 30 + 10 / 3f, -10), camera.transform.position);
		// C switches to orbit, and the horizontal mouse move swings the camera to negative x while
		// its height stays at 30; a second C disables both scripts and a third brings back
		// SmoothFollow.
		Game.Run ("key C", "mouse 2 0", "wait 0.02");
		Assert.True (camera.GetComponent<MouseOrbit> ().enabled);
		Assert.False (camera.GetComponent<SmoothFollow> ().enabled);
		Assert.Equal (30, camera.transform.position.y, 3);
		Assert.True (camera.transform.position.x < 0);
		Game.Run ("key C", "wait 0.02");
		Assert.False (camera.GetComponent<MouseOrbit> ().enabled || camera.GetComponent<SmoothFollow> ().enabled);
		Game.Run ("key C", "wait 0.02");
		Assert.True (camera.GetComponent<SmoothFollow> ().enabled);
	}

	[Fact]
	public void AntiRollBarPushesGroundedWheelsByTheirCompression () {
		Game.Round ();
		Rigidbody truck = GameObject.Find ("FireTruck").GetComponent<Rigidbody> ();
		// Two opposed forces of 2500 are expected while both wheels touch the ground; once WheelR
		// is moved up to y 2 and one 0.02 s step runs, only the upward push remains.
		Assert.Equal (new [] { new Vector3 (0, 2500, 0), new Vector3 (0, -2500, 0) }, truck.forces);
		GameObject.Find ("WheelR").transform.position = new Vector3 (1, 2, 0);
		Game.Run ("wait 0.02");
		Assert.Equal (new [] { new Vector3 (0, 2500, 0) }, truck.forces);
	}
}
