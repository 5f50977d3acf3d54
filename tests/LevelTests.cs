/*
 * Plays whole levels through Game's host commands, as a player would. It covers the typed briefing
 * and play button, pausing, failing and completing with their panels and ads, the saved cash and
 * unlock preferences, the scene buttons, and how targets, civilians and the enemy car move.
 * Assertions read active objects, component flags, static flags of the game scripts, saved
 * preferences and engine log lines. Each level check begins with At or Play, so the preferences
 * and statics start fresh.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelTests
{
	/// <summary>
	/// The object's name holds a space, so it is quoted to stay one argument of a click command.
	/// </summary>
	const string UI = "\"User Interface\"";

	// Loads the level and, where it has a briefing, presses play and waits for the guns.
	static void Play(string level)
	{
		At(level);
		// Obj returns null in scenes without a briefing. The extra 1.1 s lets the guns switch, as
		// the briefing test shows happening within 1 s of play.
		if (Obj("StartManager") != null) Run("click StartManager GamePlayActive", "wait 1.1");
	}

	[Fact]
	public void BriefingTypesThenPlayStartsTheLevel()
	{
		foreach (string level in new[] { "Level2", "Level3", "Level4", "Level5" })
		{
			At(level);
			// The script's type is reached only as MonoBehaviour, so its public message field is
			// read by reflection.
			string message = (string)Get<MonoBehaviour>("StartManager").GetType().GetField("message").GetValue(Get<MonoBehaviour>("StartManager"));
			Assert.False(Active("Player") || Active("pausebtn") || Active("cash") || Active("playBtn"));
			// By 0.6 s the panel is up with one character typed; by 60 s the whole message is
			// typed, with one typing sound per character.
			Run("wait 0.6");
			Assert.True(Active("panel"));
			Assert.Equal(message.Substring(0, 1), Get<Text>("AllText").text);
			Run("wait 60");
			Assert.Equal(message, Get<Text>("AllText").text);
			Assert.Equal(message.Length, Count("sound typingSound (volume 0)"));
			Assert.True(Active("playBtn"));
			Assert.True(Logged("play soundController on soundController (volume 0)"));

			// Pressing play hides both ads and the panel and brings in the player, the pause
			// button and the cash. The first rifle is off; 1 s later the tenth rifle and canvas2
			// are on.
			Run("click StartManager GamePlayActive");
			Assert.True(Logged("ads: banner hidden") && Logged("ads: interstitial hidden"));
			Assert.False(Active("panel"));
			Assert.True(Active("Player") && Active("pausebtn") && Active("cash") && Active("gamePlay"));
			Assert.False(Get<Gun>("AssaultRifle01").enabled || Active("canvas2"));
			Run("wait 1");
			Assert.True(Get<Gun>("AssaultRifle10").enabled && Active("canvas2"));
			NoErrors();
		}
		// The loop ends in Level5, so these are that level's movers, camera and civilian attack.
		Assert.True(Get<iMove>("enemyTransform1").enabled && Get<iMove>("FM3").enabled && Get<Camera>("cameraFocus").enabled);
		Assert.True(Get<AttackOnCivilian>("attackGO").enabled);

		// Loading Level5 again in the same run skips the briefing: the player is active at once.
		Run("load Level5", "wait 0.1");
		Assert.True(Active("Player") && Get<iMove>("C2").enabled);
		Assert.False(Active("panel"));
	}

	[Fact]
	public void BriefingShowsOncePerRunUntilTheMenuOpens()
	{
		Play("Level3");
		// A second load of Level3 starts straight in play, with the bike already moving.
		Run("load Level3", "wait 0.1");
		Assert.True(Active("Player"));
		Assert.True(Get<hoMove>("bike1").enabled);
		// Opening the menu brings the briefing back: the player and the bike stay off until it is
		// played again, and the panel returns within 1 s.
		Run("load Menu", "wait 0.1", "load Level3", "wait 0.1");
		Assert.False(Active("Player"));
		Assert.False(Get<hoMove>("bike1").enabled);
		Run("wait 1");
		Assert.True(Active("panel"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestoresPlay()
	{
		At("Level1");
		// Escape pauses: time stops, the pause panel replaces the player, canvas and pause button,
		// and the banner and video ads are shown.
		Run("key escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("pauseGM"));
		Assert.False(Active("Player") || Active("canvas") || Active("pausebtn"));
		Assert.True(Logged("ads: banner shown") && Logged("ads: video shown"));
		Assert.True(Logged("pause BG on BG"));
		// The rifle is switched off by hand to show that resuming through PauseFun switches it
		// back on.
		Get<Gun>("AssaultRifle01").enabled = false;
		Get<UserInterface>("User Interface").PauseFun();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("pauseGM"));
		Assert.True(Active("Player") && Active("canvas") && Active("pausebtn"));
		Assert.True(Get<Gun>("AssaultRifle01").enabled);
		Assert.True(Logged("ads: banner hidden"));
	}

	[Fact]
	public void PauseIsLockedOutAfterFailOrCompletion()
	{
		foreach (string end in new[] { "LevelFailDelayFun", "LevelComDelayFun" })
		{
			At("Level1");
			// Once the fail or completion delay has started, escape no longer pauses.
			Run("click " + UI + " " + end, "key escape");
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Active("pauseGM"));
			Assert.False(UserInterface.pauseBool);
		}
	}

	[Fact]
	public void AKillCompletesLevelOneAndSavesCashAndTheNextLevel()
	{
		// Starting with 3000 cash, one kill completes Level1 and unlocks Level2 at once.
		At("Level1", ("totalcash", 3000));
		Run("click " + UI + " scorefun");
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Lock"));
		Assert.False(Active("Player"));
		// The complete panel appears at 5 s, not 4.9 s, with 3000 + 1000 = 4000 cash saved and
		// shown.
		Run("wait 4.9");
		Assert.False(Active("LevelCompleteGM"));
		Run("wait 0.1");
		Assert.True(Active("LevelCompleteGM"));
		Assert.Equal(4000, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal("4000", Get<Text>("cash").text);
		Assert.True(Logged("sound missioncompsound on User Interface (volume 0)") && Logged("ads: banner shown"));
		Assert.False(Active("pausebtn") || Active("Fire") || Active("Zoom"));
		// The video ad follows 2 s after the panel.
		Run("wait 2");
		Assert.True(Logged("ads: video shown"));
		NoErrors();
	}

	[Fact]
	public void EachLevelCompletesAtItsTotalWithTheActionCameraBefore()
	{
		(string level, int kills, string unlock)[] levels = { ("Level3", 3, "Level4Lock"), ("Level4", 1, "Level5Lock"), ("Level5", 2, null), ("Level6", 5, "Level6Lock") };
		foreach ((string level, int kills, string unlock) in levels)
		{
			Play(level);
			Run("wait 1");
			// All kills but the last are made first; the action camera is on after them only if at
			// least one was made (kills > 1).
			for (int kill = 1; kill < kills; kill++) Run("click " + UI + " scorefun");
			Run("wait 1.1");
			Assert.Equal(kills > 1, Get<Camera>("AS_ActionCamera").enabled);
			Assert.False(UserInterface.levelCompBool);
			Run("click " + UI + " scorefun", "wait 2");
			Assert.True(Active("LevelCompleteGM"));
			// A fail call after completion shows no fail panel, and the action camera is off.
			Run("click " + UI + " LevelFailDelayFun", "wait 2");
			Assert.False(Active("LevelFailGM"));
			Assert.False(Get<Camera>("AS_ActionCamera").enabled);
			// Each Play starts with empty preferences, so cash is 1000 per kill, plus 4000 in
			// Level4: 1000 + 4000 = 5000 there and 5 × 1000 = 5000 in Level6.
			Assert.Equal(1000 * kills + (level == "Level4" ? 4000 : 0), PlayerPrefs.GetInt("totalcash"));
			if (unlock != null) Assert.Equal(1, PlayerPrefs.GetInt(unlock));
			NoErrors();
		}
	}

	[Fact]
	public void LevelTwoFailsAKillBeforeTheTyresStopAndCompletesAfter()
	{
		Play("Level2");
		// Before the car stops, a kill fails the level and hides Soldier2; another kill after that
		// completes nothing and saves no cash or unlock.
		Run("click " + UI + " scorefun", "wait 2");
		Assert.True(Active("LevelFailGM"));
		Assert.False(Active("Soldier2"));
		Run("click " + UI + " scorefun", "wait 2");
		Assert.False(Active("LevelCompleteGM"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalcash"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level3Lock"));

		Play("Level2");
		// Once the car reaches CarStop, the tyres stop, the first kill brings the action camera
		// and the second completes and unlocks Level3.
		Run("trigger CarStop EnemyCar");
		Assert.True(tyrerotation.tyrestop);
		Run("click " + UI + " scorefun", "wait 1");
		Assert.True(Get<Camera>("AS_ActionCamera").enabled);
		Run("click " + UI + " scorefun", "wait 2");
		Assert.True(Active("LevelCompleteGM"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level3Lock"));
		NoErrors();
	}

	[Fact]
	public void AnEscapedTargetFailsTheLevelOnlyWhileTheEndPointIsOn()
	{
		At("Level3");
		// Before play, an escape at EndPoint1 fails nothing even after 3 s.
		Run("trigger EndPoint1 bike1", "wait 3");
		Assert.False(Active("LevelFailGM"));
		Run("click StartManager GamePlayActive", "wait 1", "trigger EndPoint1 bike1", "wait 1.9");
		Assert.False(Active("LevelFailGM"));
		// Once play has started, the panel is not up 1.9 s after the first escape. It is up 0.1 s
		// after bike2 escapes, with the escape panel and exactly one of the two tips.
		Run("trigger EndPoint2 bike2", "wait 0.1");
		Assert.True(Active("LevelFailGM") && Active("targetEscape"));
		Assert.True(Active("tip1") ^ Active("tip2"));
		Assert.False(Active("Player") || Active("Fire") || Active("Zoom") || Active("pausebtn"));
		Assert.True(Logged("sound enemyescapesound on User Interface (volume 0)") && Logged("ads: banner shown"));
		Run("wait 2");
		// Only one fail is printed for the two escapes, and the escape flag is cleared afterwards.
		Assert.Equal(1, Count("print: fail"));
		Assert.True(Logged("ads: Heyzap interstitial shown"));
		Assert.False(EndPoint.enemyescape);
	}

	[Fact]
	public void TheFailPanelNamesItsReason()
	{
		foreach (string reason in new[] { "targetEscape", "civiliankilled", "attackoncarGO" })
		{
			Play("Level1");
			// Exactly one of the three flags is set, and only its panel should show.
			EndPoint.enemyescape = reason == "targetEscape";
			Hit_Body.civiliankillsound = reason == "civiliankilled";
			Hit_Normal.attackoncar = reason == "attackoncarGO";
			Run("click " + UI + " LevelFailDelayFun", "wait 2");
			Assert.True(Active("LevelFailGM"));
			foreach (string panel in new[] { "targetEscape", "civiliankilled", "attackoncarGO" })
				Assert.Equal(panel == reason, Active(panel));
		}
		Play("Level5");
		// Level5 switches to cam5 in the same step as the fail call.
		Run("click " + UI + " LevelFailDelayFun");
		Assert.True(Active("cam5"));
	}

	[Fact]
	public void AfterALevelRestartNextAndMenuLoadTheirScenes()
	{
		At("Level1");
		// The restart's load lands after 0.2 s and by 0.3 s; the first "load Level1" line is from
		// At.
		Run("click " + UI + " restart", "wait 0.2");
		Assert.Equal(1, Count("load Level1"));
		Run("wait 0.1");
		Assert.Equal(2, Count("load Level1"));
		// Next follows this order, with Level6 before Level5.
		foreach (string next in new[] { "Level2", "Level3", "Level4", "Level6", "Level5" })
		{
			Run("click " + UI + " nextbtnclick", "wait 0.1");
			Assert.Equal(next, Application.loadedLevelName);
		}
		Run("click " + UI + " menubtnclick", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void TargetsFleeAlongTheirWaypointsAndCiviliansSpeedUp()
	{
		At("Level1");
		// Fleeing, the Level1 soldier is heading for point 2 at speed 2.25 after 1 s, and both
		// civilians speed up to 3.35.
		Run("click " + UI + " run", "wait 1");
		iMove soldier = Get<iMove>("Soldier");
		Assert.Equal(2, soldier.currentPoint);
		Assert.Equal(2.25f, soldier.speed);
		Assert.InRange(Obj("Soldier").transform.position.x, 2f, 2.5f);
		Assert.Equal(3.35f, Get<iMove>("MaleCivilian").speed);
		Assert.Equal(3.35f, Get<iMove>("FemaleCivilian").speed);

		Play("Level5");
		Run("wait 1", "click " + UI + " run");
		Assert.Equal(3.45f, Get<iMove>("enemyTransform1").speed);
		Assert.Equal(4.5f, Get<iMove>("enemyTransform2").speed);
		Assert.Equal(3.35f, Get<iMove>("FM3").speed);

		Play("Level2");
		// In Level2 a flight after the car stops sends Soldier2 toward point 5 at speed 2.1 and
		// keeps it active.
		Run("trigger CarStop EnemyCar", "wait 1", "click " + UI + " run");
		Assert.Equal(5, Get<iMove>("Soldier2").currentPoint);
		Assert.Equal(2.1f, Get<iMove>("Soldier2").speed);
		Assert.Equal(3, Get<iMove>("Soldier").currentPoint);
		Assert.True(Active("Soldier2"));
		NoErrors();
	}

	[Fact]
	public void TheCarDrivesItsPointsAndStopsOrDrivesOnAtTheTrigger()
	{
		Play("Level2");
		Quaternion tyre = Obj("Tyre1").transform.rotation, enemyTyre = Obj("ETyre1").transform.rotation;
		iMove car = Get<hoMove>("EnemyCar");
		// After 10 s the car is at x −10 heading for point 3, and both tyre sets have turned.
		Run("wait 10");
		Assert.Equal(-10f, Obj("EnemyCar").transform.position.x, 1);
		Assert.Equal(3, car.currentPoint);
		Assert.NotEqual(tyre, Obj("Tyre1").transform.rotation);
		Assert.NotEqual(enemyTyre, Obj("ETyre1").transform.rotation);

		// At the trigger the enemy car's tyres stop while the player's Tyre1 keeps turning.
		Run("trigger CarStop EnemyCar");
		Assert.True(tyrerotation.tyrestop && Logged("print: trigger"));
		Run("wait 0.1");
		enemyTyre = Obj("ETyre1").transform.rotation;
		tyre = Obj("Tyre1").transform.rotation;
		Run("wait 1");
		Assert.Equal(enemyTyre, Obj("ETyre1").transform.rotation);
		Assert.NotEqual(tyre, Obj("Tyre1").transform.rotation);

		// With this flag set, the trigger skips the car on to point 4 and hides Soldier2; 1.3 s
		// later the car is at x 0.
		UserInterface.runanimbool1 = true;
		Run("trigger CarStop EnemyCar");
		Assert.Equal(4, car.currentPoint);
		Assert.False(Active("Soldier2"));
		Run("wait 1.3");
		Assert.Equal(0f, Obj("EnemyCar").transform.position.x, 1);

		// At 8 units a second the car reaches point 1, 10 units on, in 1.25 s, waits 2 s there and goes on.
		At("Level2");
		// Set before play, so the car waits on arrival at point 1.
		Get<hoMove>("EnemyCar").StopAtPoint[1] = 2f;
		Run("click StartManager GamePlayActive", "wait 1.3");
		Assert.Equal(-30f, Obj("EnemyCar").transform.position.x, 3);
		// At 2.8 s the 2 s wait, begun at 1.25 s, is still running. At 4.1 s the car has driven
		// about 0.85 × 8 = 6.8 units past −30, to about −23.
		Run("wait 1.5");
		Assert.Equal(-30f, Obj("EnemyCar").transform.position.x, 3);
		Run("wait 1.3");
		Assert.InRange(Obj("EnemyCar").transform.position.x, -24f, -22f);
	}
}
