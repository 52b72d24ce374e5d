// The scenes the scripts load, built as the Unity editor's scenes would hold them: the objects that
// the scripts look up by name or through fields, with their scripts attached and their public fields
// wired as the inspector would. An object that the scripts don't name is named after its script.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Must run before the first LoadLevel. Each scene's builder is only stored with Engine, which
	/// runs it when that scene loads, but the truck prefabs below are built here at once.
	/// </summary>
	public static void Register()
	{
		Scene("menu", () =>
		{
			Obj("Main Camera").AddComponent<Camera>();
			Buttons("playbtn", "settingsbtn", "storebtn", "moregamesbtn", "facebookBTN", "achivementbtn", "leaderboardbtn");
			Sounds();
			Obj("GSConfig").AddComponent<GSConfig>();
		});
		Scene("steeringselection", () =>
		{
			Obj("Steerinselpage").AddComponent<Steerinselpage>();
			Obj("steer_title");
			Buttons("homebtn", "steeringnext", "steeringbtn");
			Obj("Steersetting").AddComponent<Steersetting>();
			Obj("rightsteer");
			Obj("leftsteer");
		});
		Scene("levelselectionpage", () =>
		{
			// selectlevel parses the number after "level" in its own object's name, so level7
			// reads index 6 of its twelve-entry arrays.
			for (int i = 1; i <= 12; i++) Obj("level" + i).AddComponent<selectlevel>();
			Buttons("backboardbig1", "homebtn");
		});
		Scene("TruckSelection", () =>
		{
			Obj("Main Camera").AddComponent<Camera>();
			Obj("selectedBikeData").AddComponent<selectedBikeData>();
			for (int i = 1; i <= 7; i++)
			{
				var truck = Obj("truck" + i);
				// Trucks 1 to 7 sit 2.5 apart, at x = -7.5, -5, ..., 7.5 and z = 10. With scale 2
				// each Collider box is 2 wide, so neighbouring boxes leave a gap of 0.5 for ray
				// casts.
				truck.transform.position = new Vector3((i - 4) * 2.5f, 0, 10);
				truck.transform.localScale = new Vector3(2, 2, 2);
				truck.AddComponent<Collider>();
			}
			for (int i = 2; i <= 7; i++)
			{
				// Only trucks 2 to 7 get a lock overlay. At zero scale the screen rect is just the
				// inset, so truck3lock covers (450, 300, 40, 40).
				Gui("truck" + i + "lock", null, 150 * i, 300, 40, 40);
				Obj("L" + i);
			}
			foreach (var name in new[] { "5Unlock", "7Unlock", "8Unlock", "9Unlock" }) Obj(name);
		});
		Scene("Loading", () => Obj("Loading").AddComponent<Loading>());
		for (int n = 1; n <= 12; n++) Scene("LEVEL" + n, Level);
		Scene("settingsnew", () =>
		{
			Obj("settingsnew").AddComponent<settingsnew>();
			foreach (var name in new[] { "homebtn", "mutebtn", "moregamesbtn", "settings_title", "backboardbig", "logo" })
				Gui(name, null, 100, 100, 200, 80).transform.localScale = new Vector3(1, 1, 1);
			// These are looked up rather than made again, because the loop above created them. The
			// scripts are added after the GUITexture, so it is already attached when their Awake
			// runs.
			Find("homebtn").AddComponent<Onbtnclick>();
			Find("moregamesbtn").AddComponent<Onbtnclick>();
			Find("mutebtn").AddComponent<mute>();
			Sounds();
		});
		Scene("Store", () => Buttons("buybtn", "buybtn1", "buybtn2", "homebtn"));

		for (int i = 1; i <= 7; i++)
		{
			string name = "truck" + i;
			// AddPrefab calls this at once with prefab building on, so none of these objects joins
			// a scene and no Awake runs. Instantiate later copies the tree as name(Clone) and runs
			// Awake on every copied script.
			Resources.AddPrefab(name, () =>
			{
				var root = Obj(name);
				root.AddComponent<Rigidbody>();
				root.AddComponent<JControlledCar>();
				root.AddComponent<Drag2>();
				Obj("truck", root.transform);
				Obj("sidecoliders", root.transform).AddComponent<Collider>();
				// The camera points are children, so they follow the truck: 6 up and 12 behind, 30
				// up, and 6 up and 12 ahead, all in the truck's own axes.
				Obj("CubeCamara", root.transform).transform.localPosition = new Vector3(0, 6, -12);
				Obj("topviewcamera", root.transform).transform.localPosition = new Vector3(0, 30, 0);
				Obj("reversecamera1", root.transform).transform.localPosition = new Vector3(0, 6, 12);
				return root;
			});
		}
	}

	static void Level()
	{
		var camera = Obj("Main Camera");
		camera.transform.position = new Vector3(0, 10, -30);
		camera.AddComponent<Camera>();
		camera.AddComponent<newsmoothfollow>();
		Gui("timerpatch", null, 0, 0, 120, 40);
		Obj("Playerpos");
		var controls = Obj("NewPlayareabtns").transform;
		// NewPlayareabtns sits at the origin. The 0.05 screen fraction therefore lifts Gbrake's
		// rect to (0, 36, 100, 60) on a 720-high screen, while GDrivee stays at (0, 0, 100, 60).
		Gui("Gbrake", controls, 0, 0).transform.localPosition = new Vector3(0, 0.05f, 0);
		Gui("GDrivee", controls, 0, 0);
		Obj("multitouch").AddComponent<multitouch>();
		Gui("gearset", null, 0, 0).AddComponent<changetexture>();
		Obj("gear").transform.localScale = Vector3.zero;
		Obj("Ingameobjects").AddComponent<Ingameobjects>();
		Obj("HelpPop");
		Obj("drivercabin").transform.position = new Vector3(0, 3, 1);

		var pause = Obj("pausescreen");
		foreach (var name in new[] { "blackimagep", "resetBtn", "homeBtn", "mGamesBtn", "closeBtn", "pausetitle", "pause" })
			Gui(name, pause.transform, 0, 0, 100, 60);
		pause.AddComponent<pausescreen>();
		Buttons("nextbtn", "replaybtn", "homebtn");

		for (int i = 1; i <= 6; i++)
		{
			// AddComponent returns the script, so .gameObject puts the Collider on the same
			// trigger object.
			Obj("stonetrigger" + i).AddComponent<StoneTrigger>().gameObject.AddComponent<Collider>();
			var stone = Obj("fallingstone" + i);
			stone.AddComponent<Fallingstone>();
			var body = stone.AddComponent<Rigidbody>();
			// A kinematic stone is not moved by Engine.Frame, and after Sleep, Show reports it as
			// not awake.
			body.isKinematic = true;
			body.Sleep();
		}
		Obj("gate").AddComponent<OnColidergateFun>();
		Obj("gaterod", Find("gate").transform);
		for (int i = 1; i <= 3; i++) Obj("goods" + i).AddComponent<Objhit>().gameObject.AddComponent<Rigidbody>();
		Obj("platform").AddComponent<Collider>();
		Obj("road_DeadPoint").AddComponent<Collider>();
		var stones = Obj("FallingStones").AddComponent<FallingStones>();
		// These are set by hand because Wire skips any field that is not null. Left empty, they
		// would make Wire look for objects named after the fields instead.
		stones.stone1 = Find("fallingstone1");
		stones.stone2 = Find("fallingstone2");
		stones.stone3 = Find("fallingstone3");
		// These are hidden only after everything is built. Wire still fills fields with them,
		// because Scenes.Find sees inactive objects, unlike GameObject.Find. Their scripts do not
		// Start while they stay hidden.
		pause.SetActive(false);
		foreach (var name in new[] { "nextbtn", "replaybtn", "homebtn" }) Find(name).SetActive(false);
	}

	/// <summary>
	/// Wire runs after the whole scene exists, so every named object can be found. It runs after
	/// each script's Awake, which ran inside AddComponent, but before Start, which Engine.Frame
	/// calls after the build.
	/// </summary>
	static void Scene(string name, System.Action build) => Engine.Register(name, () =>
	{
		build();
		Wire();
	});

	/// <summary>Any object of the scene by its exact name, hidden ones too.</summary>
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

	/// <summary>
	/// The new object joins Engine.objects unless a prefab is being built. A null parent leaves it
	/// at the scene root.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null)
	{
		var o = new GameObject(name);
		o.transform.parent = parent;
		return o;
	}

	/// <summary>A GUITexture object: position and scale are screen fractions, the inset is in pixels.</summary>
	static GameObject Gui(string name, Transform parent, float x, float y, float width = 100, float height = 60)
	{
		var o = Obj(name, parent);
		// GetScreenRect adds the scale times the screen size, so zero scale at the origin makes
		// the rect equal the inset: timerpatch is exactly (0, 0, 120, 40).
		o.transform.localScale = Vector3.zero;
		o.AddComponent<GUITexture>().pixelInset = new Rect(x, y, width, height);
		return o;
	}

	static void Buttons(params string[] names)
	{
		foreach (var name in names) Obj(name).AddComponent<Onbtnclick>();
	}

	static void Sounds()
	{
		// The AudioSource comes first, so it is attached before Menusounds' Awake runs.
		var o = Obj("Menusounds");
		o.AddComponent<AudioSource>();
		o.AddComponent<Menusounds>();
	}

	/// <summary>
	/// Fills each empty public field as the inspector would: an object or GUITexture of the field's
	/// name, and a blank clip or texture named after the field.
	/// </summary>
	static void Wire()
	{
		// The scan covers every object of the scene, hidden ones included. GetFields yields only
		// public fields, so private fields are never filled.
		foreach (var script in Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
			foreach (var field in script.GetType().GetFields())
			{
				// Fields already set are kept. Value-type fields box to a non-null value, so they
				// are skipped as well, and only unset references are filled.
				if (field.IsStatic || field.GetValue(script) != null) continue;
				var type = field.FieldType;
				// When no object has the field's name, the field stays null. A GUITexture field
				// also stays null when the named object has no GUITexture.
				if (type == typeof(GameObject)) field.SetValue(script, Find(field.Name));
				else if (type == typeof(GUITexture)) field.SetValue(script, Find(field.Name)?.guiTexture);
				else if (type == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
				else if (type == typeof(Texture2D)) field.SetValue(script, new Texture2D { name = field.Name });
			}
	}
}
