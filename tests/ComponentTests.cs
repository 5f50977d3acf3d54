/*
 * Checks single game components inside loaded scenes using the static helpers of Game. Each test
 * starts a fresh run at a scene and drives it with host commands such as click, touch, activate,
 * collide, trigger and wait. It then reads component fields, static fields of the game scripts and
 * lines of the engine log. Several tests end by asserting that no logged line starts with "error".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class ComponentTests
{
	/// <summary>
	/// A touch at x 1000, y 600, which these tests treat as inside the zoom drag area; the two
	/// numbers appended are the drag delta, so "5 -5" zooms in and "-5 5" zooms out.
	/// </summary>
	const string InZoomArea = "touch 1000 600 ";

	/// <summary>
	/// The latest line starting with "gui: ", that is, the dial as last drawn; the asserts read its
	/// texture name, rect and turn angle from it.
	/// </summary>
	static string Dial() { return Engine.log.FindLast(l => l.StartsWith("gui: ")); }

	[Fact]
	public void DraggingInTheTouchAreaZoomsTheScopeInStepsAndTurnsTheDial()
	{
		At("Level1");
		Camera scope = Get<Camera>("ScopeCamera");
		Run("click AssaultRifle01 ZoomBtnClick");
		Assert.True(Gun.Zooming);
		// One drag of (5, -5) narrows the scope from 60 to 55 degrees, shows the x2 face and turns
		// the dial 3 degrees.
		Run(InZoomArea + "5 -5");
		Assert.Equal(55f, scope.fieldOfView);
		Assert.StartsWith("gui: x2 at (563.2, 36) size 512x512", Dial());
		Assert.EndsWith("turned 3", Dial());
		// Three drags in all show x3; six drags give 60 − 6×5 = 30 degrees of view and 6×3 = 18
		// degrees of dial turn, shown as x4.
		Run(InZoomArea + "5 -5", InZoomArea + "5 -5");
		Assert.StartsWith("gui: x3", Dial());
		Run(InZoomArea + "5 -5", InZoomArea + "5 -5", InZoomArea + "5 -5");
		Assert.StartsWith("gui: x4", Dial());
		Assert.EndsWith("turned 18", Dial());
		Assert.Equal(30f, scope.fieldOfView);
		// A single opposite drag undoes one step, to 35 degrees and 15 degrees of turn.
		Run(InZoomArea + "-5 5");
		Assert.Equal(35f, scope.fieldOfView);
		Assert.EndsWith("turned 15", Dial());
		// A second press leaves zoom, so nothing is drawn on the next frame.
		Run("click AssaultRifle01 ZoomBtnClick");
		Assert.Equal("gui: nothing", Dial());
		NoErrors();
	}

	[Fact]
	public void ZoomStopsAtTwentyOneAndAtZeroAndOnlyInTheArea()
	{
		At("Level1");
		Camera scope = Get<Camera>("ScopeCamera");
		// The drag at x 100 is outside the area and is ignored; the outward drag at 60 degrees is
		// already at the limit.
		Run("click AssaultRifle01 ZoomBtnClick", "touch 100 600 5 -5", InZoomArea + "-5 5");
		Assert.Equal(60f, scope.fieldOfView);
		// Only seven of the eight drags count: 60 − 7×5 = 25 degrees and 7×3 = 21 degrees of turn.
		for (int i = 0; i < 8; i++) Run(InZoomArea + "5 -5");
		Assert.Equal(25f, scope.fieldOfView);
		Assert.EndsWith("turned 21", Dial());
		for (int i = 0; i < 8; i++) Run(InZoomArea + "-5 5");
		Assert.Equal(60f, scope.fieldOfView);
		Assert.EndsWith("turned 0", Dial());
	}

	[Fact]
	public void BulletCameraSlowsTimeFollowsTheBulletAndRestoresTheCameras()
	{
		At("Level1");
		// Switching the bullet on drops time to 0.01 and hands the view from the scope to the
		// action camera.
		Run("activate Bullet");
		Assert.Equal(0.01f, Time.timeScale);
		Assert.False(Get<Camera>("ScopeCamera").enabled || Get<AudioListener>("ScopeCamera").enabled);
		Assert.True(Get<Camera>("ActionCam").enabled);
		// After 1.1 s the bullet script runs at time scale 0.1, and the camera rides as a child of
		// the bullet.
		Run("wait 1.1");
		Assert.True(Get<AS_Bullet>("Bullet").enabled);
		Assert.Equal(0.1f, Time.timeScale);
		float z = Obj("Bullet").transform.position.z;
		Run("wait 0.5");
		Assert.Equal(z + 5f, Obj("Bullet").transform.position.z, 1);
		Assert.Same(Obj("Bullet").transform, Obj("ActionCam").transform.parent);
		// Near the soldier, 20 units on, the camera comes off the bullet.
		for (int frame = 0; frame < 60 && Obj("ActionCam").transform.parent != null; frame++) Run("wait 0.03");
		Assert.Null(Obj("ActionCam").transform.parent);
		Assert.InRange(Obj("Bullet").transform.position.z, 17f, 18f);
		// Once the camera is off the bullet, its animation stops and time eases from 0.07 back to
		// 1. The scope returns only after a further 3.1 s, with fixedDeltaTime back at 0.02.
		Assert.False(Get<Animation>("ActionCam").enabled);
		Assert.Equal(0.07f, Time.timeScale);
		Run("wait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Get<Camera>("ScopeCamera").enabled);
		Run("wait 3.1");
		Assert.True(Get<Camera>("ScopeCamera").enabled && Get<AudioListener>("ScopeCamera").enabled);
		Assert.Equal(0.02f, Time.fixedDeltaTime);
		NoErrors();
	}

	[Fact]
	public void DroneBulletFliesAtThePointHitsThePlayerAndIsGoneAfterTwoSeconds()
	{
		At("Level3");
		// Play has to start before the drone's shot counts; 0.25 s later the shot is in flight
		// between heights 3 and 7.
		Run("click StartManager GamePlayActive", "activate DroneBullet", "wait 0.25");
		Assert.InRange(Obj("DroneBullet").transform.position.y, 3f, 7f);
		Run("collide DroneBullet Player");
		Assert.Equal(97, UserInterface.healthOfPlayer);
		Run("wait 1.7");
		Assert.Null(GameObject.Find("DroneBullet"));
		NoErrors();
	}

	[Fact]
	public void DroneHitsFailTheLevelWhenHealthFallsToOne()
	{
		At("Level3");
		Run("click StartManager GamePlayActive", "activate DroneBullet");
		// One hit takes 3 health: 5 becomes 2 and the level goes on, while 4 becomes 1 and fails
		// the level with a spark clone.
		UserInterface.healthOfPlayer = 5;
		Run("collide DroneBullet Player");
		Assert.Equal(2, UserInterface.healthOfPlayer);
		Assert.False(UserInterface.levelFailBool);
		UserInterface.healthOfPlayer = 4;
		Run("collide DroneBullet Player");
		Assert.Equal(1, UserInterface.healthOfPlayer);
		Assert.NotNull(GameObject.Find("Spark(Clone)"));
		Assert.True(UserInterface.levelFailBool);
		// The fail panel appears within 2 s of the failing hit.
		Run("wait 2");
		Assert.True(Active("LevelFailGM"));
	}

	[Fact]
	public void SmallComponentsSpinTurnDetachAndSwitchOnInTime()
	{
		At("Level1");
		Run("activate RotateBullet", "activate LookAt", "activate Parent", "activate ActivateMe", "activate Emitter", "activate Death", "activate Typer");
		Quaternion spin = Obj("RotateBullet").transform.rotation;
		Quaternion look = Obj("LookAt").transform.rotation, toward = Quaternion.LookRotation(new Vector3(10f, 0f, 0f));
		Run("wait 0.3");
		// After 0.3 s the spinner has turned and the looker faces closer to +x. NullParent is off
		// its parent, and the projector is still off.
		Assert.NotEqual(spin, Obj("RotateBullet").transform.rotation);
		Assert.True(Closeness(Obj("LookAt").transform.rotation, toward) > Closeness(look, toward));
		Assert.Null(Obj("NullParent").transform.parent);
		Assert.False(Get<Projector>("Projector").enabled);
		Run("wait 0.3");
		Assert.True(Get<Projector>("Projector").enabled);
		Assert.True(Get<ParticleEmitter>("Emitter").emit);
		// The emitter runs from 0.6 s and has stopped by 1.6 s. By then the typer has written its
		// full line and the death clip has played once at half speed.
		Run("wait 1");
		Assert.False(Get<ParticleEmitter>("Emitter").emit);
		Assert.Equal("Target sighted.", Get<Text>("AllText").text);
		Assert.True(Logged("animation death on Death (speed 0.5)"));
		Assert.Equal(WrapMode.Once, Get<Animation>("Death")["death"].wrapMode);

		// A set pause flag freezes the spinner on the following frames.
		UserInterface.pauseBool = true;
		spin = Obj("RotateBullet").transform.rotation;
		Run("wait 0.3");
		Assert.Equal(spin, Obj("RotateBullet").transform.rotation);
		NoErrors();
	}

	/// <summary>
	/// Absolute dot product of two unit quaternions: 1 for the same rotation (q and −q count alike)
	/// and lower as the angle between them grows.
	/// </summary>
	static float Closeness(Quaternion a, Quaternion b) { return Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w); }

	[Fact]
	public void KeptObjectsOutliveSceneLoadsAndEngLoadsLevelTwo()
	{
		NewRun();
		// The menu's objects, including the kept "dont", are active once the scene's Start has
		// run.
		Run("load Menu", "wait 0.1");
		Assert.True(Active("dont") && Active("eng"));
		Run("click eng loadlevel2");
		Assert.Equal("Level2", Application.loadedLevelName);
		// "dont" survives the load of Level2 because it was marked to be kept.
		Assert.True(Active("dont"));
	}

	[Fact]
	public void AdButtonsShowTheVideoAndTheInterstitial()
	{
		At("Menu");
		// The two ad buttons are checked only through the lines they log.
		Run("click adsShow callUnityAds", "click adsShow AdmobInterstital");
		Assert.True(Logged("ads: video shown") && Logged("ads: interstitial shown"));
	}
}
