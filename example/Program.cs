/*
 * Turns lines read from standard input into simulated play of the game. Main fixes the culture,
 * then Commands.Start resets the host and boots scene 0 through Scenes.Build. Each non-blank line
 * is echoed and handed to Commands.Run, which sets Input state and plays fixed 0.02 s host frames
 * through Frame, or prints the world with Show. Touches set for a frame are cleared after it,
 * while axis, tilt and held keys stay in Input until the next command changes them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part: builds scene 0, then reads one command a line and plays frames of 0.02 s.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Setting both the thread default and the current culture keeps float text in Show, such
		// as "0.5" rather than "0,5", and int.Parse the same on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Commands.Start("playerprefs.txt");
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			// Blank lines are skipped because Run reads a[0], which throws on an empty split.
			if (line.Trim().Length > 0)
			{
				Console.WriteLine("> " + line);
				Commands.Run(line);
			}
		}
		// The loop ends either at end of input or when a script asks to quit; only the second is
		// reported.
		if (Application.quitRequested)
		{
			Console.WriteLine("application quit");
		}
	}
}

public static class Commands
{
	public const float FrameTime = 0.02f;

	/// <summary>
	/// A fresh start with preferences kept in the named file (null keeps them in memory only), at
	/// scene 0.
	/// </summary>
	public static void Start(string prefsFile)
	{
		// Reset clears PlayerPrefs.filePath to null, so the file has to be set after it and before
		// Boot builds the scene.
		Host.Reset();
		PlayerPrefs.filePath = prefsFile;
		Host.Boot(Scenes.Build);
	}

	public static void Run(string line)
	{
		string[] a = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// The command name is a[0]; a missing argument throws IndexOutOfRangeException, and an
		// unknown name is only reported.
		switch (a[0])
		{
			case "frames":
				// "frames 0" plays no frame.
				for (int i = 0; i < int.Parse(a[1]); i++)
				{
					Frame(null);
				}
				break;
			case "tap":
				// A tap takes two frames at the button's centre: Began, then Ended.
				Frame(Touch(Center(a[1]), TouchPhase.Began));
				Frame(Touch(Center(a[1]), TouchPhase.Ended));
				break;
			case "hold":
				Frame(Touch(Center(a[1]), TouchPhase.Began));
				// "hold Accel 3" plays Began, two Stationary frames and Ended, so n + 1 frames; an
				// n of 0 or 1 plays only Began and Ended.
				for (int i = 1; i < int.Parse(a[2]); i++)
				{
					Frame(Touch(Center(a[1]), TouchPhase.Stationary));
				}
				Frame(Touch(Center(a[1]), TouchPhase.Ended));
				break;
			case "touch":
				// Coordinates are screen fractions from the bottom-left, so "touch 0.5 0.5 began"
				// touches the centre; the phase name is case-insensitive.
				Vector2 at = new Vector2(Number(a[1]) * Screen.width, Number(a[2]) * Screen.height);
				Frame(Touch(at, (TouchPhase)Enum.Parse(typeof(TouchPhase), a[3], true)));
				break;
			case "axis":
				// Axis and tilt only set Input and play no frame; they last until set again.
				Input.SetAxis("Vertical", Number(a[1]));
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), a[1], true);
				// Because SetKeys moves the held set into heldBefore, GetKeyDown is true only in
				// the first of these frames, and the next frame without the key sees GetKeyUp.
				for (int i = 0; i < int.Parse(a[2]); i++)
				{
					Frame(null, key);
				}
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(a[1]), 0, 0);
				break;
			case "click":
				// Buttons are counted from 1 in the order the last frame's OnGUI drew them, the
				// same numbers Show prints, and the click lands at the centre of that rect in GUI
				// pixels.
				List<Host.GuiDraw> buttons = Host.guiDraws.FindAll(d => d.kind == "Button");
				Rect r = buttons[int.Parse(a[1]) - 1].rect;
				Input.guiClick = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
				Frame(null);
				break;
			case "place":
				GameObject placed = GameObject.Find(a[1]);
				placed.transform.position = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
				placed.transform.eulerAngles = new Vector3(0, Number(a[5]), 0);
				break;
			case "velocity":
				GameObject.Find(a[1]).GetComponent<Rigidbody>().velocity = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
				break;
			case "enter":
			case "stay":
				// The message carries the named zone's collider; a zone that is not found is
				// created with a new collider.
				GameObject.Find(a[1]).SendMessage(a[0] == "enter" ? "OnTriggerEnter" : "OnTriggerStay", Zone(a[2]));
				break;
			case "show":
				Console.Write(Show());
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	/// <summary>
	/// The loaded scene, the time scale, every GUIText, the last frame's GUI draws, the enabled
	/// cameras, the lights, the audio that is playing with its pitch and volume, and each wheel
	/// collider's torques and steer.
	/// </summary>
	public static string Show()
	{
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene " + Application.loadedLevel + ", time scale " + Time.timeScale);
		List<string> cameras = new List<string>();
		List<string> lights = new List<string>();
		List<string> playing = new List<string>();
		List<string> wheels = new List<string>();
		foreach (GameObject o in Host.Objects)
		{
			GUIText text = o.GetComponent<GUIText>();
			if (text)
			{
				s.AppendLine("text " + o.name + ": \"" + text.text + "\" size " + text.fontSize + " " + ColorName(text.material.color));
			}
			Camera camera = o.GetComponent<Camera>();
			if (camera && camera.enabled)
			{
				cameras.Add(o.name);
			}
			Light light = o.GetComponent<Light>();
			if (light)
			{
				lights.Add(o.name + " " + light.intensity);
			}
			AudioSource audio = o.GetComponent<AudioSource>();
			if (audio && audio.isPlaying)
			{
				// Pitch is rounded to two decimals, so 1.234 prints as 1.23.
				playing.Add(o.name + " pitch " + Mathf.Round(audio.pitch * 100) / 100 + " volume " + audio.volume);
			}
			WheelCollider wheel = o.GetComponent<WheelCollider>();
			if (wheel && o.transform.parent)
			{
				// The wheel's local yaw is wrapped into [-180, 180) before steerAngle is added: a
				// local y of 350 gives Repeat(530, 360) - 180 = -10, and with a steerAngle of 5
				// the steer shown is -5.
				float steer = Mathf.Repeat(o.transform.localEulerAngles.y + 180, 360) - 180 + wheel.steerAngle;
				wheels.Add(o.transform.parent.name + "/" + o.name + " motor " + Mathf.Round(wheel.motorTorque * 10) / 10 + " brake " + wheel.brakeTorque + " steer " + Mathf.Round(steer * 10) / 10);
			}
		}
		int button = 0;
		foreach (Host.GuiDraw d in Host.guiDraws)
		{
			// Only Buttons get a number, counted in draw order, which matches the index "click"
			// takes.
			s.AppendLine("gui " + d.kind + (d.kind == "Button" ? " " + ++button : "") + " " + d.rect + " " + d.texture + (d.rotation != 0 ? " turned " + d.rotation : ""));
		}
		s.AppendLine("cameras: " + string.Join(", ", cameras));
		s.AppendLine("lights: " + string.Join(", ", lights));
		s.AppendLine("playing: " + string.Join(", ", playing));
		foreach (string w in wheels)
		{
			s.AppendLine("wheel " + w);
		}
		return s.ToString();
	}

	private static void Frame(Touch[] touches, params KeyCode[] keys)
	{
		// A null array stands for no touches this frame.
		Input.touches = touches ?? new Touch[0];
		Input.SetKeys(keys);
		Host.Frame(FrameTime);
		// Touches are cleared after the frame so that one touch lasts exactly one frame.
		Input.touches = new Touch[0];
	}

	private static Touch[] Touch(Vector2 position, TouchPhase phase)
	{
		return new[] { new Touch { position = position, phase = phase } };
	}

	/// <summary>
	/// A Button's centre in touch pixels (bottom-left origin).
	/// </summary>
	private static Vector2 Center(string name)
	{
		Vector3 p = GameObject.Find(name).transform.position;
		// Button positions hold screen fractions with y measured from the top, so y is flipped for
		// touches: y 0.85 on a 600-pixel screen gives 90 pixels up.
		return new Vector2(p.x * Screen.width, (1 - p.y) * Screen.height);
	}

	private static Collider Zone(string name)
	{
		GameObject zone = GameObject.Find(name) ?? new GameObject(name);
		return zone.GetComponent<Collider>() ?? zone.AddComponent<Collider>();
	}

	private static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	private static string ColorName(Color c)
	{
		foreach (KeyValuePair<string, Color> named in new Dictionary<string, Color> { { "white", Color.white }, { "red", Color.red }, { "green", Color.green }, { "blue", Color.blue }, { "yellow", Color.yellow }, { "cyan", Color.cyan } })
		{
			// RGB is compared exactly and alpha is reported apart: red with an alpha of 0.5 prints
			// "red alpha 0.5", and a colour outside the table prints as rgba.
			if (named.Value.r == c.r && named.Value.g == c.g && named.Value.b == c.b)
			{
				return named.Value.a == c.a ? named.Key : named.Key + " alpha " + c.a;
			}
		}
		return "rgba(" + c.r + ", " + c.g + ", " + c.b + ", " + c.a + ")";
	}
}
