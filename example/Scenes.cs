using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code: the objects the scripts find by name or tag, the components
/// they get, and the references their inspector fields would hold. A reference the scene wires to
/// an object of its own gets a fresh object named after the field.
/// </summary>
public static class Scenes
{
	static readonly string[] Rifles = { "AssaultRifle01", "AssaultRifle04", "AssaultRifle06", "AssaultRifle08", "AssaultRifle09", "AssaultRifle10" };

	public static void Register()
	{
		Engine.AddScene("Splash", Splash);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Level1", Level1);
		Engine.AddScene("Level2", Level2);
		Engine.AddScene("Level3", Level3);
		Engine.AddScene("Level4", Level4);
		Engine.AddScene("Level5", Level5);
		Engine.AddScene("Level6", () => Level(true));
	}

	static void Splash()
	{
		SplashLoadScene splash = Make("Splash").AddComponent<SplashLoadScene>();
		splash.loadTimer = 3f;
		splash.SceneName = "Menu";
		splash.faderBlackGO = Make("Fader", null, false);
		Make("dont").AddComponent<dont>();
		Make("eng").AddComponent<eng>();
	}

	static void Menu()
	{
		Music("BG");
		Music("BG3");
		menu m = Make("Menu").AddComponent<menu>();
		m.cam = Music("cam").gameObject;
		m.cam2 = Music("cam2").gameObject;
		m.cam3 = Music("cam3").gameObject;
		m.firstCamera = Make("firstCamera");
		m.firstCamera.AddComponent<Camera>();
		Fill(m);
		foreach (string field in "L1 L2 L3 L4 L5 L6 L11 L22 L33 L44 L55 L66 level1rotat level2rotat level3rotat level4rotat level5rotat level6rotat".Split(' '))
			((GameObject)typeof(menu).GetField(field).GetValue(m)).AddComponent<Image>();
		Make("adsShow").AddComponent<adsShow>();
	}

	static void Level1()
	{
		Level(true);
		GameObject soldier = Walker<iMove>("Soldier", "Untagged", true, new Vector3(0f, 0f, 20f), 1000f, 0f, 0f, 0f);

		GameObject bullet = Make("Bullet", null, false);
		bullet.AddComponent<AS_Bullet>().enabled = false;
		GameObject actionCam = Make("ActionCam", bullet);
		actionCam.tag = "myActionCam";
		actionCam.AddComponent<Camera>();
		actionCam.AddComponent<Animation>();
		actionCam.AddComponent<myActionCam>().enemy = soldier;

		GameObject death = Make("Death", null, false);
		death.AddComponent<Animation>();
		Fill(death.AddComponent<deathspeed>());
		GameObject activate = Make("ActivateMe", null, false);
		activate.AddComponent<activateMe>();
		Make("Projector", activate).AddComponent<Projector>().enabled = false;
		GameObject emitter = Make("Emitter", null, false);
		emitter.AddComponent<ParticleEmitter>();
		emitter.AddComponent<destroyme>();
		Make("RotateBullet", null, false).AddComponent<rotatebullet>();
		smoothlookAtCS look = Make("LookAt", null, false).AddComponent<smoothlookAtCS>();
		look.target = Make("LookTarget").transform;
		look.target.position = new Vector3(10f, 0f, 0f);
		Make("NullParent", Make("Parent", null, false)).AddComponent<nullparent>();
		TyperEffectLevel3 typer = Make("Typer", null, false).AddComponent<TyperEffectLevel3>();
		typer.message = "Target sighted.";
		typer.letterPause = 0.1f;
		Fill(typer);
	}

	static void Level2()
	{
		UserInterface ui = Level(false);
		StartManagerLeveltwo sm = Make("StartManager").AddComponent<StartManagerLeveltwo>();
		sm.Solidier1 = Walker<iMove>("Soldier", "Untagged", false, new Vector3(0f, 0f, 40f), 1000f, 0f, 0f, 0f);
		sm.Solidier2 = Walker<iMove>("Soldier2", "Untagged", false, new Vector3(0f, 0f, 60f), 1000f, 0f, 0f, 0f, 0f, 0f);
		sm.EnemyCar = Walker<hoMove>("EnemyCar", "Untagged", false, new Vector3(-40f, 0f, 50f), 0f, 0f, 0f, 1000f, 0f);
		sm.EnemyCar.GetComponent<iMove>().ChangeSpeed(8f);
		sm.Civilian1 = Walker<iMove>("Civilian1", "MaleCivilian", false, new Vector3(20f, 0f, 30f), 0f, 0f);
		sm.Civilian2 = Walker<iMove>("Civilian2", "FemaleCivilian", false, new Vector3(25f, 0f, 30f), 0f, 0f);
		sm.Civilian3 = Walker<iMove>("Civilian3", "MaleCivilian", false, new Vector3(30f, 0f, 30f), 0f, 0f);
		sm.endpoint1 = EndPointAt("EndPoint1");
		sm.endpoint2 = EndPointAt("EndPoint2");
		foreach (string tyre in new[] { "Tyre1", "Tyre2" }) Make(tyre, sm.EnemyCar).tag = "Tyre";
		foreach (string tyre in new[] { "ETyre1", "ETyre2" }) Make(tyre, sm.EnemyCar).tag = "ETyre";
		Make("Tyres").AddComponent<tyrerotation>();
		Make("CarStop").AddComponent<stopcartyre>();
		StartFlow(sm, ui, "The convoy stops at the square. Wait for it.");
	}

	static void Level3()
	{
		UserInterface ui = Level(false);
		StartManagerLevelthree sm = Make("StartManager").AddComponent<StartManagerLevelthree>();
		sm.bike1 = Walker<hoMove>("bike1", "Untagged", false, new Vector3(-50f, 0f, 40f), 0f, 0f, 0f);
		sm.bike2 = Walker<hoMove>("bike2", "Untagged", false, new Vector3(-55f, 0f, 45f), 0f, 0f, 0f);
		sm.bike3 = Walker<hoMove>("bike3", "Untagged", false, new Vector3(-60f, 0f, 50f), 0f, 0f, 0f);
		sm.endpoint1 = EndPointAt("EndPoint1");
		sm.endpoint2 = EndPointAt("EndPoint2");
		StartFlow(sm, ui, "Three bikers are coming. Stop them.");
		Make("Point").transform.position = new Vector3(0f, 0f, 0f);
		GameObject drone = Make("DroneBullet", null, false);
		drone.transform.position = new Vector3(0f, 10f, 30f);
		drone.AddComponent<Rigidbody>();
		drone.AddComponent<dronebulletmanage>().sparkbullet = Make("Spark");
	}

	static void Level4()
	{
		UserInterface ui = Level(false);
		StartMangarLevelFour sm = Make("StartManager").AddComponent<StartMangarLevelFour>();
		for (int i = 1; i <= 5; i++)
			typeof(StartMangarLevelFour).GetField("car" + i).SetValue(sm, Walker<hoMove>("car" + i, "Untagged", false, new Vector3(-20f * i, 0f, 50f), 0f, 0f));
		StartFlow(sm, ui, "The target rides in one of five cars.");
		foreach (string car in new[] { "audi1", "audi2", "audi3", "audi4", "hummer" })
			Walker<hoMove>(car, "Untagged", false, new Vector3(0f, 0f, 80f), 0f, 0f).transform.parent = sm.gamePlay.transform;
	}

	static void Level5()
	{
		UserInterface ui = Level(false);
		startmangaerlevelfive sm = Make("StartManager").AddComponent<startmangaerlevelfive>();
		sm.enemyTransform1 = Walker<iMove>("enemyTransform1", "Untagged", false, new Vector3(0f, 0f, 40f), 1000f, 0f, 0f, 0f);
		sm.enemyTransform2 = Walker<iMove>("enemyTransform2", "Untagged", false, new Vector3(10f, 0f, 40f), 0f, 0f, 0f);
		sm.C2 = Walker<iMove>("C2", "MaleCivilian", false, new Vector3(20f, 0f, 30f), 0f, 0f);
		sm.FM3 = Walker<iMove>("FM3", "FemaleCivilian", false, new Vector3(25f, 0f, 30f), 0f, 0f);
		sm.cameraFocus = Make("cameraFocus");
		sm.cameraFocus.AddComponent<Camera>().enabled = false;
		sm.attackGO = Make("attackGO");
		sm.attackGO.AddComponent<AttackOnCivilian>().enabled = false;
		StartFlow(sm, ui, "Two targets, many civilians.");
	}

	/// <summary>
	/// What every level holds: "User Interface" and its references, the player with the six rifles,
	/// "BG", "soundController", "AS_ActionCamera", the scope's zoom controller and two walking
	/// civilians.
	/// In a level with a start manager the player and canvas2 wait for play.
	/// </summary>
	static UserInterface Level(bool playing)
	{
		Music("BG");
		Music("soundController");
		GameObject actionCamera = Make("AS_ActionCamera");
		actionCamera.AddComponent<Camera>().enabled = false;
		actionCamera.AddComponent<AS_ActionCamera>();
		GameObject player = Make("Player", null, playing);
		Camera scope = Make("ScopeCamera", player).AddComponent<Camera>();
		scope.gameObject.AddComponent<AudioListener>();
		foreach (string rifle in Rifles)
		{
			Gun gun = Make(rifle, player).AddComponent<Gun>();
			gun.scopeCamera = scope;
			gun.enabled = false;
		}
		GameObject canvas2 = Make("canvas2", null, playing);
		Fill(Make("ZoomController", canvas2).AddComponent<zoomcontroller>());
		GameObject holder = Make("User Interface");
		holder.AddComponent<AudioSource>();
		UserInterface ui = holder.AddComponent<UserInterface>();
		ui.Player = player;
		ui.canvas2 = canvas2;
		foreach (string field in new[] { "LevelFailGM", "LevelCompleteGM", "pauseGM", "tip1", "tip2" })
			typeof(UserInterface).GetField(field).SetValue(ui, Make(field, null, false));
		Fill(ui);
		Walker<iMove>("MaleCivilian", "MaleCivilian", true, new Vector3(20f, 0f, 30f), 0f, 0f);
		Walker<iMove>("FemaleCivilian", "FemaleCivilian", true, new Vector3(25f, 0f, 30f), 0f, 0f);
		return ui;
	}

	// The references the four start managers share, wired to the level's own objects.
	static void StartFlow(MonoBehaviour sm, UserInterface ui, string message)
	{
		Type type = sm.GetType();
		type.GetField("gamePlay").SetValue(sm, Make("gamePlay", null, false));
		type.GetField("player").SetValue(sm, ui.Player);
		type.GetField("cash").SetValue(sm, ui.cash.gameObject);
		type.GetField("pause").SetValue(sm, ui.pausebtn);
		type.GetField("canvas2").SetValue(sm, ui.canvas2);
		type.GetField("message").SetValue(sm, message);
		for (int i = 0; i < Rifles.Length; i++)
			type.GetField("gun" + (i + 1)).SetValue(sm, FindAny(Rifles[i]));
		Fill(sm);
	}

	static GameObject EndPointAt(string name)
	{
		GameObject end = Make(name);
		end.AddComponent<Collider>();
		end.AddComponent<EndPoint>().enabled = false;
		return end;
	}

	// A mover with a waypoint every 10 units along x from start, and the stop time at each.
	static GameObject Walker<T>(string name, string tag, bool moving, Vector3 start, params float[] stops) where T : iMove, new()
	{
		GameObject walker = Make(name);
		walker.tag = tag;
		walker.transform.position = start;
		walker.AddComponent<Collider>();
		walker.AddComponent<Animation>();
		T mover = walker.AddComponent<T>();
		mover.enabled = moving;
		mover.StopAtPoint = stops;
		mover.waypoints = new Transform[stops.Length];
		for (int i = 0; i < stops.Length; i++)
		{
			mover.waypoints[i] = Make(name + "Point" + i).transform;
			mover.waypoints[i].position = start + new Vector3(10f * i, 0f, 0f);
		}
		return walker;
	}

	static AudioSource Music(string name)
	{
		AudioSource source = Make(name).AddComponent<AudioSource>();
		source.clip = new AudioClip { name = name };
		return source;
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static GameObject FindAny(string name) { return Engine.FindAny(name); }

	/// <summary>
	/// Gives each empty public field a fresh object named after it: game objects, the Texts,
	/// Images, AudioSources and Cameras on them, and clips and textures.
	/// </summary>
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null) continue;
			Type t = f.FieldType;
			if (t == typeof(GameObject)) f.SetValue(c, Make(f.Name));
			else if (t == typeof(Text) || t == typeof(Image) || t == typeof(AudioSource) || t == typeof(Camera))
				f.SetValue(c, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(Make(f.Name), null));
			else if (t == typeof(AudioClip) || t == typeof(Texture2D) || t == typeof(AnimationClip))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(t);
				asset.name = f.Name;
				f.SetValue(c, asset);
			}
		}
	}
}
