/*
 * Plays each game job end to end, from the menu through a level, and checks what it shows and
 * sounds: unlocks, the frozen start, driving, chase levels, traffic, the pause and end menus,
 * lights and quest texts. The helpers find objects by name and turn wheel yaw, playing sources and
 * enabled cameras into short values to compare.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One short test a job, through the scenes as the example builds them. Job 12, the ads, is in
/// AdsTests.
/// </summary>
public class JobTests
{
	[Fact]
	public void MenuRestoresTheUnlockStartsQuestsAndQuits()
	{
		// The prefs file holds acc=3, which is read when the game starts, so access is 3 before
		// the first frame.
		string prefs = Path.GetTempFileName();
		File.WriteAllText(prefs, "acc=3\n");
		Play.Menu(prefs);
		Assert.Equal(3, CarControl.access);
		Assert.Contains("ad: AppTracker session started", Play.Printed());
		Assert.Contains(Host.guiDraws, d => d.texture == "MenuQP2.image2");

		// MenuQP2 opens level 4, which needs access 4, so scene 0 stays loaded; Exit only raises
		// the quit flag.
		Play.Run("tap MenuQP2", "tap Exit");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Application.quitRequested);

		// MenuQD is level 3, which is open at access 3, and it loads scene 3.
		Play.Run("tap MenuQD");
		Assert.Equal(3, CarControl.lvl);
		Assert.Equal(3, Application.loadedLevel);
		File.Delete(prefs);
	}

	[Fact]
	public void LevelOpensFrozenAndGoStartsTimeSoundAndTheRace()
	{
		Play.Level(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("", Playing());
		Assert.Equal("Police chase - no simple operation.", Play.Text("Quest1"));

		// Go starts time and audio3, but start waits for throttle; 60 frames of full throttle
		// start the race and the siren.
		Play.Run("tap Go", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Player audio3", Playing());
		Assert.False(CarControl.start);

		Play.Run("axis 1", "frames 60");
		Assert.True(CarControl.start);
		Assert.Equal("Player audio2 audio3 audio4", Playing());
		Assert.True(Timer.siren);
	}

	[Fact]
	public void DrivingThrottleBrakeSteerAndEngine()
	{
		Play.Race(1);
		// Half throttle gives the rear wheels half of the full 60 torque, which is 30; at speed 10
		// the pitch is 1 + 10/30 ≈ 1.333.
		Play.Run("velocity Player 0 0 10", "axis 0.5", "frames 2");
		Assert.Equal(30, Play.Get<WheelCollider>("CBL").motorTorque);
		Assert.True(Play.Get<AudioSource>("Player").isPlaying);
		Assert.Equal(1 + 10f / 30, Play.Get<AudioSource>("Player").pitch, 3);
		Assert.Equal(0.35f, Play.Get<AudioSource>("Player").volume);

		Play.Run("hold Accel 2");
		Assert.Equal(60, Play.Get<WheelCollider>("CBR").motorTorque);
		Play.Run("key Space 1");
		Assert.Equal(200, Play.Get<WheelCollider>("CBR").brakeTorque);

		// The drag turns the wheel to -atan(128/36) ≈ -74.3 degrees, where 128 is 0.1 of the 1280
		// pixel width; the front wheel follows at 74.3/200 × 600/25 ≈ 8.9 degrees the same way.
		Play.Run("touch 0.25 0.30 began", "touch 0.15 0.45 moved", "frames 1");
		float turned = -Mathf.Atan(128f / 36) * 180 / Mathf.PI;
		Assert.Equal(turned, Button.angle, 1);
		Assert.Equal(turned / 200 * 600 / 25, Steer("CFL"), 1);

		Play.Run("tap Tilt", "tilt 0.25", "frames 1");
		Assert.True(CarControl.sw);
		Assert.Equal(0.5f * 600 / 25, Steer("CFR"), 1);
	}

	[Fact]
	public void CameraButtonCyclesAndBackViewLooksBack()
	{
		Play.Race(1);
		Play.Run("tap Camera", "frames 1");
		Assert.Equal("camera2", Cameras());
		Play.Run("tap Camera", "tap Camera", "frames 1");
		Assert.Equal("camera1", Cameras());

		Play.Run("hold backView 3");
		Assert.False(CarControl.swBack);
		Play.Run("touch 0.25 0.9 began");
		Assert.Equal("camera1", Cameras());
		Assert.Equal(180, GameObject.Find("CameraLvl1").transform.localEulerAngles.y);
	}

	[Fact]
	public void HudShowsSpeedTimeAndHealth()
	{
		Play.Race(2);
		Play.Run("velocity Player 3 0 10", "frames 60");
		Assert.Equal("20 km/h", Play.Text("SpeedGUI"));
		Assert.Equal("Time: 3 min 59 sec", Play.Text("Timer"));
		Assert.Equal("Health: 100%", Play.Text("Health"));
		Assert.Equal(Color.green, Play.Get<GUIText>("Health").material.color);
	}

	/// <summary>
	/// Every car has wheels with these names, so only one parented to Player counts; if several
	/// match, the last one found wins.
	/// </summary>
	private static float Steer(string wheel)
	{
		GameObject front = null;
		foreach (GameObject o in Host.Objects)
		{
			front = o.name == wheel && o.transform.parent.name == "Player" ? o : front;
		}
		// Maps [0, 360) onto [-180, 180): 351 gives 531 mod 360 = 171, less 180, which is -9.
		return Mathf.Repeat(front.transform.localEulerAngles.y + 180, 360) - 180;
	}

	private static string Playing()
	{
		string playing = "";
		foreach (string name in new[] { "Player", "audio2", "audio3", "audio4" })
		{
			playing += Play.Get<AudioSource>(name).isPlaying ? " " + name : "";
		}
		return playing.Trim();
	}

	private static string Cameras()
	{
		string enabled = "";
		foreach (string name in new[] { "camera1", "camera2", "camera3" })
		{
			enabled += Play.Get<Camera>(name).enabled ? " " + name : "";
		}
		return enabled.Trim();
	}
}

public class LevelJobTests
{
	[Fact]
	public void ChaseBotFollowsMarkersReversesAndBlockingItWins()
	{
		Play.Race(1);
		Play.Run("axis 1", "enter Bot Triggerl2", "velocity Police 0 0 5", "frames 3");
		Assert.Equal(-1, BotControl.steer);
		Assert.Equal(10, PoliceBotControl.phase);

		Play.Run("velocity Bot 0 0 10", "frames 2", "velocity Bot 0 0 0", "frames 2");
		Assert.True(BotControl.back);
		Assert.Equal(-1, BotControl.accel);

		Play.Run("place Player 0 -0.02 25 0", "frames 60");
		Assert.Equal("7", Play.Text("Progress"));
		Play.Run("frames 400");
		Assert.True(CarControl.win);
		Assert.Equal("YOU WIN!!!", Play.Text("EndGame"));
		Assert.Equal(2, PlayerPrefs.GetInt("acc"));
	}

	[Fact]
	public void SurvivePoliceRamCostsHealthAndOutlastingTheTimerWins()
	{
		Play.Race(2);
		Play.Run("axis 1", "velocity Police1 0 0 30", "frames 1", "enter Police1 Edge", "frames 1");
		Assert.Equal("Health: 94%", Play.Text("Health"));

		Play.Run("place Player 20 -0.02 -27 0", "place Police1 20 0.66 -30 0", "velocity Police1 0 0 -3", "place Police2 20 0.66 -24 180", "velocity Police2 0 0 3", "frames 4");
		Assert.True(Drive("Police1") < 0 && Drive("Police2") < 0);

		Play.Run("frames 12300");
		Assert.True(Timer.loss);
		Assert.Equal("YOU WIN!!!", Play.Text("EndGame"));
		Assert.Equal("Next quest has been available.", Play.Text("NextQuest"));
		Assert.Equal(3, PlayerPrefs.GetInt("acc"));
	}

	[Fact]
	public void DestroyBikeFollowsMarkersShiftsAndFallsToEdgeHits()
	{
		// In level 3, entering Triggerl6 at speed 50 leans the bike to between 345 and 355 on z;
		// the race is then started again.
		Play.Race(3);
		Play.Run("axis 1", "velocity Motorbike 0 0 50", "enter Motorbike Triggerl6", "frames 10");
		Assert.InRange(GameObject.Find("Motorbike").transform.eulerAngles.z, 345, 355);

		Play.Race(3);
		Play.Run("axis 1", "enter Motorbike Triggerl2", "frames 3");
		Assert.Equal(-1, MotorControl.steer);

		// Stopping after moving puts the bike in gear 0 and reverse. An edge hit at 30 costs 10
		// health, and one at 300 wins, saving access 4.
		Play.Run("velocity Motorbike 0 0 15", "frames 2", "velocity Motorbike 0 0 0", "frames 3");
		Assert.True(MotorBehaviour.back);
		Assert.Equal(0, Play.Get<MotorControl>("Motorbike").currentGear);

		Play.Run("velocity Motorbike 0 0 30", "frames 1", "enter Motorbike Edge");
		Assert.Equal(90, MotorBehaviour.health);
		Play.Run("velocity Motorbike 0 0 300", "frames 1", "enter Motorbike Edge", "frames 2");
		Assert.True(CarControl.win);
		Assert.Equal(4, PlayerPrefs.GetInt("acc"));
	}

	[Fact]
	public void TrafficLimitsBeforeTheStartThenHonksFollowsAndBacksOff()
	{
		// Before Go the limit volumes set the traffic car's accel: LimitF sets -1 and LimitB sets
		// 1.
		Play.Level(1);
		Play.Run("enter Neutral1 LimitF");
		Assert.Equal(-1, Neutral1.accel);
		Play.Run("enter Neutral1 LimitB");
		Assert.Equal(1, Neutral1.accel);

		// After Go, a traffic car placed near the player honks and steers -1 at Triggerl2;
		// stopping after moving backs it up with the steer flipped to 1.
		Play.Run("tap Go", "axis 1", "place Neutral1 0 0.66 15 0", "enter Neutral1 Triggerl2", "frames 2");
		Assert.True(Play.Get<AudioSource>("signal").isPlaying);
		Assert.Equal(-1, Neutral1.steer);

		Play.Run("velocity Neutral1 0 0 10", "frames 2", "velocity Neutral1 0 0 0", "frames 1");
		Assert.True(Neutral1.back);
		Assert.Equal(1, Neutral1.steer);
	}

	[Fact]
	public void PausePauseButtonResumeMusicMainMenuAndTheEndMenu()
	{
		Play.Level(1);
		Play.Run("tap pause", "click 1", "frames 1");
		Assert.False(Pause.pause);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Play.Get<AudioSource>("Player").isPlaying);

		Play.Run("tap Go", "frames 1", "tap pause");
		Assert.True(Pause.pause);
		Assert.Equal(0, Time.timeScale);
		// Buttons 2 and then 1 resume with audio3 off and audio2 and audio4 quiet; button 2 on the
		// next pause turns audio3 back on.
		Play.Run("click 2", "click 1", "frames 1");
		Assert.False(Pause.pause);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Get<AudioSource>("audio3").isPlaying);
		Assert.False(Play.Get<AudioSource>("audio2").isPlaying || Play.Get<AudioSource>("audio4").isPlaying);
		Play.Run("key Escape 1", "click 2", "key Escape 1");
		Assert.True(Play.Get<AudioSource>("audio3").isPlaying);
		Play.Run("frames 1", "key Escape 1", "click 5", "frames 1");
		Assert.Equal(0, Application.loadedLevel);

		Play.Race(2);
		// A ram at 600 ends level 2 in a loss with time frozen; button 1 of the end menu hides it,
		// clears the text and restarts time.
		Play.Run("velocity Police1 0 0 600", "frames 1", "enter Police1 Edge", "frames 1");
		Assert.Equal("You could not withstand the police attack!", Play.Text("EndGame"));
		Assert.Equal(0, Time.timeScale);
		Play.Run("click 1", "frames 1");
		Assert.True(Pause.hide);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("", Play.Text("EndGame"));
	}

	[Fact]
	public void LightsAlternateAfterTheStartShowBrakingAndGoOffAtTheEnd()
	{
		Play.Race(1);
		Play.Run("axis 1");
		bool red = false, blue = false;
		for (int i = 0; i < 40; i++)
		{
			Play.Run("frames 1");
			float r = Play.Get<Light>("Redlight").intensity, b = Play.Get<Light>("Bluelight").intensity;
			red |= r == 8;
			blue |= b == 8;
			Assert.False(r == 8 && b == 8);
		}
		Assert.True(red && blue);

		// Pl is lit only in the frame Space is held; Po lights as the police car slows from 5 to 0
		// and goes off at 10.
		Play.Run("key Space 1");
		Assert.Equal(8, Play.Get<Light>("Pl").intensity);
		Play.Run("frames 1");
		Assert.Equal(0, Play.Get<Light>("Pl").intensity);
		Play.Run("velocity Police 0 0 5", "frames 2", "velocity Police 0 0 0", "frames 1");
		Assert.Equal(8, Play.Get<Light>("Po").intensity);
		Play.Run("velocity Police 0 0 10", "frames 1");
		Assert.Equal(0, Play.Get<Light>("Po").intensity);

		Play.Run("place Player 0 -0.02 25 0", "frames 460");
		Assert.Equal(0, Play.Get<Light>("Redlight").intensity + Play.Get<Light>("Bluelight").intensity);
	}

	[Fact]
	public void QuestTextsFollowTheLevelAndTheObjectName()
	{
		// Level 5 leaves Quest1 empty and sets Quest3, level 6 changes Quest3, and in level 1 Go
		// clears Quest3.
		Play.Level(5);
		Assert.Equal("", Play.Text("Quest1"));
		Assert.Equal("Quest: You must to withstand", Play.Text("Quest3"));
		Play.Level(6);
		Assert.Equal("Quest: You must to destroy perpetrators", Play.Text("Quest3"));
		Play.Level(1);
		Assert.Equal("Now you yourself can verify it.", Play.Text("Quest2"));
		Play.Run("tap Go");
		Assert.Equal("", Play.Text("Quest3"));
	}

	/// <summary>
	/// The motor torque on the car's front left wheel: below 0 while it reverses.
	/// </summary>
	private static float Drive(string car)
	{
		foreach (GameObject o in Host.Objects)
		{
			if (o.name == "CFL" && o.transform.parent.name == car)
			{
				return o.GetComponent<WheelCollider>().motorTorque;
			}
		}
		return 0;
	}
}
