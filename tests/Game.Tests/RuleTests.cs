/*
 * Checks the number rules the jobs rest on, with neighbouring cases side by side: menu access,
 * unlocks, torque caps, button clamps, timer lengths, health colours, restart, steering by
 * heading, hit costs and the bike's reverse shift.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on, related cases grouped.
/// </summary>
public class RuleTests
{
	[Fact]
	public void MenuEntriesAnswerOnlyAtTheirAccess()
	{
		string[] entries = { "MenuQC", "MenuQD", "MenuQP2", "MenuQC2", "MenuQD2" };
		for (int i = 0; i < entries.Length; i++)
		{
			// Entry i opens level i + 2 and needs that much access; one less leaves scene 0.
			int needed = i + 2;
			Play.Menu();
			CarControl.access = needed - 1;
			Play.Run("tap " + entries[i]);
			Assert.Equal(0, Application.loadedLevel);
			CarControl.access = needed;
			Play.Run("tap " + entries[i]);
			Assert.Equal(needed, CarControl.lvl);
			// Levels 4 to 6 reuse scenes 1 to 3, so level 5 loads scene 2.
			Assert.Equal(needed > 3 ? needed - 3 : needed, Application.loadedLevel);
		}
	}

	[Fact]
	public void UnlocksFollowEachLevelsEndAndNeverLowerAccess()
	{
		// Each level's end unlocks the next: levels 2 and 5 end by outlasting the timer, the
		// others by a win.
		int[] gives = { 2, 3, 4, 5, 6 };
		for (int lvl = 1; lvl <= 5; lvl++)
		{
			Play.Level(lvl);
			if (lvl == 2 || lvl == 5)
			{
				Timer.loss = true;
			}
			else
			{
				CarControl.win = true;
			}
			Play.Run("frames 1");
			Assert.Equal(gives[lvl - 1], CarControl.access);
			Assert.Equal(gives[lvl - 1], PlayerPrefs.GetInt("acc"));
		}
		// A win in level 1 at access 5 keeps access at 5, so access is only ever raised.
		Play.Level(1);
		CarControl.access = 5;
		CarControl.win = true;
		Play.Run("frames 1");
		Assert.Equal(5, CarControl.access);
	}

	[Fact]
	public void SpeedCapsAndTheBrakeSetTheRearWheelTorques()
	{
		Play.Race(1);
		// At speed 50 the rear torque drops to 0 and a brake of 60 holds the car; at 56 both
		// torques are 0.
		Play.Run("axis 1", "velocity Player 0 0 50", "frames 2");
		Assert.Equal(0, Play.Get<WheelCollider>("CBL").motorTorque);
		Assert.Equal(60, Play.Get<WheelCollider>("CBL").brakeTorque);

		Play.Run("place Player 0 1 0 0", "frames 2");
		Assert.Equal(60, Play.Get<WheelCollider>("CBL").motorTorque);
		Play.Run("velocity Player 0 0 56", "frames 1");
		Assert.Equal(0, Play.Get<WheelCollider>("CBL").motorTorque);
		Assert.Equal(0, Play.Get<WheelCollider>("CBL").brakeTorque);

		Play.Run("place Player 0 -0.02 0 0", "velocity Player 0 0 50", "key Space 1");
		Assert.Equal(200, Play.Get<WheelCollider>("CBL").brakeTorque);

		// Standing at z 25 blocks, with progress stopped at 7; leaving the spot clears the block
		// and progress moves on to 8.
		Play.Run("velocity Player 0 0 0", "place Player 0 -0.02 25 0", "frames 60");
		Assert.True(CarControl.block);
		Assert.Equal(7, CarControl.progress);
		Play.Run("place Player 0 -0.02 0 0", "frames 1");
		Assert.False(CarControl.block);
		Assert.Equal(8, CarControl.progress);
	}

	[Fact]
	public void ButtonsClampTheWheelRefuseTheGearWhenMovingAndPressOnce()
	{
		Play.Race(1);
		// The touch drags 140 pixels on each side of a square (0.109375 × 1280 and 0.1944 × 720),
		// pushing the wheel past its limit of 200. After release, one frame brings it back 4.5 to
		// 195.5.
		Play.Run("touch 0.2046875 0.3472222 began", "touch 0.2046875 0.1527778 moved", "touch 0.0953125 0.1527778 moved", "touch 0.0953125 0.3472222 moved");
		Assert.Equal(200, Button.angle);
		Play.Run("touch 0.0953125 0.3472222 ended", "frames 1");
		Assert.Equal(195.5f, Button.angle);

		// A downward swipe on the gear button at speed 2 leaves gear true; only at rest does it
		// switch to false.
		Play.Run("velocity Player 0 0 2", "frames 1", "touch 0.92 0.44 began", "touch 0.92 0.40 moved");
		Assert.True(CarControl.gear);
		Play.Run("velocity Player 0 0 0", "frames 1", "touch 0.92 0.44 began", "touch 0.92 0.40 moved");
		Assert.False(CarControl.gear);

		Play.Run("hold Camera 5");
		Assert.Equal(1, CarControl.swCamera);
	}

	[Fact]
	public void TimerCountsTheLevelsMinutesDownToALossAtZero()
	{
		// These are the minutes for levels 1 to 6. Level 6 counts down from 3 min, so 60 frames
		// show 2 min 59 sec.
		int[] minutes = { 5, 4, 5, 3, 5, 3 };
		for (int lvl = 1; lvl <= 6; lvl++)
		{
			Play.Level(lvl);
			Assert.Equal("Time: " + minutes[lvl - 1] + " min 0 sec", Play.Text("Timer"));
		}
		Play.Run("tap Go", "frames 60");
		Assert.Equal("Time: 2 min 59 sec", Play.Text("Timer"));
		Assert.True(Timer.bot);
		Play.Run("frames 300");
		Assert.False(Timer.bot);
		while (Play.Text("Timer") != "Time: 0 min 1 sec")
		{
			Play.Run("frames 1");
		}
		// Loss is set only once the display reaches 0, not while 1 second is left.
		Assert.False(Timer.loss);
		Play.Run("frames 60");
		Assert.True(Timer.loss);
		Assert.Equal("Time: 0 min 0 sec", Play.Text("Timer"));
	}

	[Fact]
	public void HealthColoursRoundingAndFloor()
	{
		Play.Level(2);
		// Green from 50, yellow from 20 to 49, red below 20.
		float[] health = { 50, 49, 20, 19 };
		Color[] colours = { Color.green, Color.yellow, Color.yellow, Color.red };
		for (int i = 0; i < health.Length; i++)
		{
			CarControl.health = health[i];
			Play.Run("frames 1");
			Assert.Equal(colours[i], Play.Get<GUIText>("Health").material.color);
		}
		// A fraction of a percent shows as 1% while the stored 0.4 is kept; a value below zero
		// shows 0%.
		CarControl.health = 0.4f;
		Play.Run("frames 1");
		Assert.Equal("Health: 1%", Play.Text("Health"));
		Assert.Equal(0.4f, CarControl.health);

		Play.Level(3);
		MotorBehaviour.health = 0.4f;
		Play.Run("frames 1");
		Assert.Equal("Health: 1%", Play.Text("Health"));
		Assert.Equal(0.4f, MotorBehaviour.health);
		MotorBehaviour.health = -3;
		Play.Run("frames 1");
		Assert.Equal("Health: 0%", Play.Text("Health"));
	}

	[Fact]
	public void EscapeTogglesThePauseAndRestartReloadsTheLevelReset()
	{
		Play.Race(2);
		Play.Run("key Escape 1");
		Assert.True(Pause.pause);
		Play.Run("frames 1", "key Escape 1");
		Assert.False(Pause.pause);

		// Restart, button 3, after a ram reloads scene 2 with health, start, Go, time and timer
		// back at the level's opening.
		Play.Run("axis 1", "velocity Police1 0 0 30", "frames 1", "enter Police1 Edge", "key Escape 1", "click 3", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(100, CarControl.health);
		Assert.False(CarControl.start);
		Assert.False(Pause.go);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Time: 4 min 0 sec", Play.Text("Timer"));
	}

	[Fact]
	public void HeadingFollowSteersTheShortWayRoundTheWrap()
	{
		Play.Race(1);
		Play.Run("axis 1", "frames 3");
		// With Triggerl1, yaw 10 steers -1 and 350 steers 1 the short way across 0, and 0.5
		// degrees off gives no steer.
		Assert.Equal(-1, Steer("Triggerl1", 10));
		Assert.Equal(1, Steer("Triggerl1", 350));
		Assert.Equal(0, Steer("Triggerl1", 0.5f));
		Assert.Equal(1, Steer("Triggerl6", 350));
		Assert.Equal(-1, Steer("Triggerl6", 30));
		// At Triggerl2, yaws 80 and 100 turn opposite ways, each the shorter side.
		Assert.Equal(-1, Steer("Triggerl2", 80));
		Assert.Equal(1, Steer("Triggerl2", 100));
	}

	[Fact]
	public void EdgeHitsCostClosingSpeedByLevel()
	{
		// The same closing speed of 30 costs 10 health in level 5 and 6 on the bike in level 6.
		Play.Race(5);
		Play.Run("velocity Police2 0 0 30", "frames 1", "enter Police2 Edge");
		Assert.Equal(90, CarControl.health);

		Play.Race(6);
		Play.Run("velocity Motorbike 0 0 30", "frames 1", "enter Motorbike Edge");
		Assert.Equal(94, MotorBehaviour.health);
	}

	[Fact]
	public void BikeShiftsToReverseOnlyBelowSpeedOne()
	{
		Play.Race(3);
		// Reverse throttle at speed 3 keeps gear 1; at 0.5 the bike shifts to 0.
		Play.Run("axis 1", "frames 3", "velocity Motorbike 0 0 3", "frames 1");
		MotorControl.accel = -1;
		Play.Run("frames 2");
		Assert.Equal(1, Play.Get<MotorControl>("Motorbike").currentGear);
		Play.Run("velocity Motorbike 0 0 0.5", "frames 2");
		Assert.Equal(0, Play.Get<MotorControl>("Motorbike").currentGear);
	}

	/// <summary>
	/// The bot, turned to yaw, takes the marker's heading; the way it then steers.
	/// </summary>
	private static float Steer(string marker, float yaw)
	{
		Play.Run("place Bot 0 0.66 30 " + yaw, "enter Bot " + marker, "frames 1");
		return BotControl.steer;
	}
}
