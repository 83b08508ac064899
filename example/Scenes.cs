/*
 * Builds the objects of each scene the host loads; the host calls Build with the level number at
 * boot and at each level change. Scene 0 holds only the menu and returns early. Levels 1 to 3 add
 * their own opponents, then the shared player car, pause objects, HUD texts, camera rig and two
 * traffic cars. Car creates named children at fixed offsets, Wire points a script's public
 * GameObject fields at children with the same names and adds the body and front wheel colliders,
 * and Button fills private texture fields by reflection. Part searches the live objects, so
 * children have to exist before anything is wired or looked up.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds what each scene would hold: the objects, their names and the wiring of the scripts'
/// public fields, with blank placeholder textures for the art. Scene 0 is the main menu; scenes 1, 2
/// and 3 are the chase, survive and destroy levels.
/// </summary>
public static class Scenes
{
	public static void Build(int level)
	{
		// This marker line goes to the output, so a transcript shows where each load happened.
		System.Console.WriteLine("-- scene " + level + " --");
		if (level == 0)
		{
			BuildMenu();
			return;
		}
		if (level == 1)
		{
			// Besides the standard wheels, Bot gets the L, R, F, L2, R2 and B markers for Wire to
			// match to its fields.
			GameObject bot = Car("Bot", new Vector3(0, 0.66f, 30), Wheels("L", "R", "F", "L2", "R2", "B"));
			Wire(bot.AddComponent<BotControl>(), bot);
			GameObject police = Car("Police", new Vector3(0, 0.66f, -30), Wheels("F", "B", "L", "R"));
			Wire(police.AddComponent<PoliceBotControl>(), police);
			// Each light is a child object with a Light and the flashing script.
			Lights<PoliceFlashing>(police, "Redlight", "Bluelight", "Po");
			Lights<PoliceFlashing>(bot, "Spotlight");
		}
		if (level == 2)
		{
			GameObject police1 = Car("Police1", new Vector3(20, 0.66f, -30), Wheels("F", "B", "L", "R"));
			// The AudioSource goes on the F child by hand, because Wire only fills GameObject
			// fields.
			Part(police1, "F").AddComponent<AudioSource>();
			Wire(police1.AddComponent<PoliceBotControl1>(), police1);
			GameObject police2 = Car("Police2", new Vector3(-20, 0.66f, -30), Wheels("F", "B", "L", "R"));
			Part(police2, "F").AddComponent<AudioSource>();
			Wire(police2.AddComponent<PoliceBotControl2>(), police2);
			Lights<PoliceFlashing>(police1, "Redlight", "Bluelight", "Po2");
			Lights<PoliceFlashing2>(police2, "Redlight2", "Bluelight2");
			Lights<PoliceFlashing>(police2, "Po");
		}
		if (level == 3)
		{
			// The motorbike has no CFL child, so it is not wired; its Rigidbody and Transform
			// fields are set here directly, and axlelBack is spelled to match the field name.
			GameObject bike = Car("Motorbike", new Vector3(0, 0.66f, 30), "wheelFront", "wheelBack", "axleFront", "axlelBack", "switchGear");
			bike.AddComponent<Rigidbody>();
			bike.AddComponent<AudioSource>();
			bike.AddComponent<MotorBehaviour>();
			MotorControl motor = bike.AddComponent<MotorControl>();
			motor.wheelFront = Part(bike, "wheelFront").transform;
			motor.wheelBack = Part(bike, "wheelBack").transform;
			motor.axleFront = Part(bike, "axleFront").transform;
			motor.axlelBack = Part(bike, "axlelBack").transform;
			motor.switchGear = Part(bike, "switchGear").AddComponent<AudioSource>();
			Lights<PoliceFlashing>(bike, "Point");
		}

		// The player sits at y -0.02 in every level; Wire adds colliders to its CFL and CFR, while
		// the rear CBL and CBR get theirs here.
		GameObject player = Car("Player", new Vector3(0, -0.02f, 0), Wheels("CBL", "CBR", "Edge"));
		player.AddComponent<AudioSource>();
		Part(player, "CBL").AddComponent<WheelCollider>();
		Part(player, "CBR").AddComponent<WheelCollider>();
		Part(player, "Edge").AddComponent<Collider>();
		CarControl car = player.AddComponent<CarControl>();
		// Wire adds the Rigidbody because the player has a CFL child.
		Wire(car, player);
		car.Gear = Button("Gear", 0.92f, 0.56f, 0.1f);
		Button("backGear", 0.92f, 0.7f, 0.06f);
		Button("Wheel", 0.15f, 0.75f, 0.3f);
		car.accelBut = Button("Accel", 0.85f, 0.85f, 0.1f);
		car.brakeBut = Button("Brake", 0.7f, 0.85f, 0.1f);
		car.tilt = Button("Tilt", 0.05f, 0.1f, 0.08f);
		car.switchCamera = Button("Camera", 0.15f, 0.1f, 0.08f);
		car.backView = Button("backView", 0.25f, 0.1f, 0.08f);
		car.pause = Button("pause", 0.95f, 0.08f, 0.08f);

		// None of these child names is in Places, so all three sit at the centre.
		GameObject audio = Car("Pause", new Vector3(), "audio2", "audio3", "audio4");
		Pause pause = audio.AddComponent<Pause>();
		// Wire points audio2 to audio4 at the children of the same names; the loop below reads
		// those fields and would throw on null if Wire had not run first.
		Wire(pause, audio);
		pause.audio1 = player;
		pause.p = car.pause;
		pause.Go = Button("Go", 0.5f, 0.5f, 0.15f);
		// Each pause child gets its own AudioSource.
		foreach (GameObject source in new[] { pause.audio2, pause.audio3, pause.audio4 })
		{
			source.AddComponent<AudioSource>();
		}
		// Each public Texture2D field of Pause gets a blank texture named after the field.
		foreach (FieldInfo f in typeof(Pause).GetFields())
		{
			if (f.FieldType == typeof(Texture2D))
			{
				f.SetValue(pause, Art(f.Name));
			}
		}

		Text("Timer").AddComponent<Timer>();
		Text("SpeedGUI").AddComponent<SpeedGUI>();
		Text("Health").AddComponent<Health>();
		// These six text objects each carry a Quest script.
		foreach (string name in new[] { "Quest1", "Quest2", "Quest3", "EndGame", "NextQuest", "Progress" })
		{
			Text(name).AddComponent<Quest>();
		}

		// The rig is named CameraLvl2 only in level 2, CameraLvl1 otherwise, and is parented to
		// the player.
		GameObject view = Car(level == 2 ? "CameraLvl2" : "CameraLvl1", new Vector3(), "camera1", "camera2", "camera3");
		view.transform.parent = player.transform;
		if (level == 1)
		{
			Lights<PoliceFlashing>(player, "Pl", "SpotlightPl", "PoPl");
		}
		ChangeCamera cameras = view.AddComponent<ChangeCamera>();
		cameras.camera1 = Part(view, "camera1").AddComponent<Camera>();
		cameras.camera2 = Part(view, "camera2").AddComponent<Camera>();
		cameras.camera3 = Part(view, "camera3").AddComponent<Camera>();

		// The two traffic cars start 60 units to either side of the player, each with a signal
		// child that has its own AudioSource.
		GameObject traffic1 = Car("Neutral1", new Vector3(60, 0.66f, 0), Wheels("signal"));
		Part(traffic1, "signal").AddComponent<AudioSource>();
		Wire(traffic1.AddComponent<Neutral1>(), traffic1);
		GameObject traffic2 = Car("Neutral2", new Vector3(-60, 0.66f, 0), Wheels("signal"));
		Part(traffic2, "signal").AddComponent<AudioSource>();
		Wire(traffic2.AddComponent<Neutral2>(), traffic2);

	}

	private static void BuildMenu()
	{
		GameObject ads = new GameObject("AdsHandlerObject");
		ads.AddComponent<AdsHandler>();
		ads.AddComponent<DontDestroy>();

		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.qP = Button("MenuQP", 0.25f, 0.35f, 0.12f);
		menu.qC = Button("MenuQC", 0.5f, 0.35f, 0.12f);
		menu.qD = Button("MenuQD", 0.75f, 0.35f, 0.12f);
		menu.qP2 = Button("MenuQP2", 0.25f, 0.6f, 0.12f);
		menu.qC2 = Button("MenuQC2", 0.5f, 0.6f, 0.12f);
		menu.qD2 = Button("MenuQD2", 0.75f, 0.6f, 0.12f);
		menu.m = Button("MenuM", 0.1f, 0.85f, 0.1f);
		menu.e = Button("Exit", 0.9f, 0.85f, 0.1f);
	}

	/// <summary>
	/// A Button at screen fractions (x, y from the top), with its image and its second image (pressed
	/// or locked), set as the scene sets the serialized fields.
	/// </summary>
	private static Button Button(string name, float x, float y, float scale)
	{
		// The position holds screen fractions rather than world units; Commands.Center reads it
		// back to aim touches.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(scale, scale, 1);
		Button button = go.AddComponent<Button>();
		// The field names must match the private fields of Button; a wrong name makes GetField
		// return null and SetValue throw.
		typeof(Button).GetField("image", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(button, Art(name));
		typeof(Button).GetField("image2", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(button, Art(name + ".image2"));
		return button;
	}

	private static Texture2D Art(string name)
	{
		// The texture only carries a name, which the GUI stub records and Show prints.
		Texture2D blank = new Texture2D();
		blank.name = name;
		return blank;
	}

	private static GameObject Text(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<GUIText>();
		return go;
	}

	/// <summary>
	/// An object with the named children, each at its place on a car (markers F, B, L, R, L2, R2,
	/// wheels and colliders); other children sit at the centre.
	/// </summary>
	private static GameObject Car(string name, Vector3 position, params string[] children)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		foreach (string child in children)
		{
			Vector3 place;
			// An unknown child name leaves place at zero, so the child sits at the car's centre.
			Places.TryGetValue(child, out place);
			GameObject part = new GameObject(child);
			part.transform.parent = go.transform;
			part.transform.localPosition = place;
		}
		return go;
	}

	private static readonly System.Collections.Generic.Dictionary<string, Vector3> Places = new System.Collections.Generic.Dictionary<string, Vector3>
	{
		{ "F", new Vector3(0, 0, 2.5f) }, { "B", new Vector3(0, 0, -2.5f) }, { "L", new Vector3(-1.5f, 0, 0) }, { "R", new Vector3(1.5f, 0, 0) },
		{ "L2", new Vector3(-1.5f, 0, 2) }, { "R2", new Vector3(1.5f, 0, 2) }, { "Edge", new Vector3(0, 0, 2.3f) },
		{ "CFL", new Vector3(-0.8f, 0, 1.3f) }, { "CFR", new Vector3(0.8f, 0, 1.3f) }, { "CBL", new Vector3(-0.8f, 0, -1.3f) }, { "CBR", new Vector3(0.8f, 0, -1.3f) },
		{ "wheelFL", new Vector3(-0.8f, 0, 1.3f) }, { "wheelFR", new Vector3(0.8f, 0, 1.3f) }, { "wheelBL", new Vector3(-0.8f, 0, -1.3f) }, { "wheelBR", new Vector3(0.8f, 0, -1.3f) },
		{ "wheelFront", new Vector3(0, 0, 0.8f) }, { "axleFront", new Vector3(0, 0, 0.8f) }, { "wheelBack", new Vector3(0, 0, -0.8f) }, { "axlelBack", new Vector3(0, 0, -0.8f) },
	};

	/// <summary>
	/// The children every car has (front wheel colliders and four wheels) and the given ones.
	/// </summary>
	private static string[] Wheels(params string[] more)
	{
		// Every list built here starts with CFL, which is what makes Wire give the car a
		// Rigidbody.
		System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string> { "CFL", "CFR", "wheelFL", "wheelFR", "wheelBL", "wheelBR" };
		names.AddRange(more);
		return names.ToArray();
	}

	private static GameObject Part(GameObject car, string name)
	{
		// Only direct children of the car count, and the first match wins; null means no such
		// child.
		foreach (GameObject o in Host.Objects)
		{
			if (o.transform.parent == car.transform && o.name == name)
			{
				return o;
			}
		}
		return null;
	}

	/// <summary>
	/// Gives a car its body, and points the script's public GameObject fields (wheel colliders,
	/// wheels, markers, signal, audio) at the children of the same name.
	/// </summary>
	private static void Wire(MonoBehaviour script, GameObject car)
	{
		// A body is added only to a car with a CFL child that does not have one yet.
		if (!car.GetComponent<Rigidbody>() && Part(car, "CFL"))
		{
			car.AddComponent<Rigidbody>();
		}
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			// Field names are matched exactly and case-sensitively; a field with no matching child
			// keeps its value.
			GameObject part = f.FieldType == typeof(GameObject) ? Part(car, f.Name) : null;
			if (part)
			{
				f.SetValue(script, part);
			}
		}
		foreach (GameObject wheel in new[] { Part(car, "CFL"), Part(car, "CFR") })
		{
			if (wheel)
			{
				wheel.AddComponent<WheelCollider>();
			}
		}
	}

	/// <summary>
	/// Each name becomes a child object with a Light and one script of type T.
	/// </summary>
	private static void Lights<T>(GameObject parent, params string[] names) where T : MonoBehaviour
	{
		foreach (string name in names)
		{
			GameObject go = Car(name, new Vector3());
			go.transform.parent = parent.transform;
			go.AddComponent<Light>();
			go.AddComponent<T>();
		}
	}
}
