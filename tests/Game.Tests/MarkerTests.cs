using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MarkerTests
{
	/// <summary>
	/// Trigger7a and Trigger28 pick their heading by the half circle the car enters in; one coming
	/// the other way takes the other branch. The motorbike's wheel colliders carry its springs and
	/// dampers.
	/// </summary>
	[Fact]
	public void MarkersTakeTheOtherBranchHeadingTheOtherWayAndTheBikeSuspensionIsSet()
	{
		Play.Level(1);
		Assert.Equal(350, Enter("Police", "Trigger7a", () => PoliceBotControl.angle));
		Assert.NotEqual(150, Enter("Police", "Trigger28", () => PoliceBotControl.angle));
		Assert.Equal(350, Enter("Neutral1", "Trigger7a", () => Neutral1.angle));
		Assert.NotEqual(150, Enter("Neutral1", "Trigger28", () => Neutral1.angle));

		Play.Level(3);
		Assert.Equal(350, Enter("Motorbike", "Trigger7a", () => MotorBehaviour.angle));
		Assert.NotEqual(150, Enter("Motorbike", "Trigger28", () => MotorBehaviour.angle));

		MotorControl motor = Play.Get<MotorControl>("Motorbike");
		foreach (GameObject o in Host.Objects)
		{
			if (o.name == "WheelCollider")
			{
				Assert.Equal(motor.dampers, o.GetComponent<WheelCollider>().suspensionSpring.damper);
				Assert.Equal(motor.springs, o.GetComponent<WheelCollider>().suspensionSpring.spring);
			}
		}
	}

	/// <summary>
	/// Inside a turn volume a car steers toward its route's heading turned by 30°, the short way
	/// round, from either side. A row: the marker that sets the route, the volume, a yaw, the steer.
	/// </summary>
	[Fact]
	public void TurnVolumesSteerTowardTheirAimFromEitherSide()
	{
		string[] rows =
		{
			"Trigger37 Cube30 30 1", "Trigger37 Cube30 60 -1", "Triggerl1 Cube13 0 1", "Triggerl1 Cube13 60 -1",
			"Triggerl2 Cube7 200 1", "Triggerl2 Cube7 280 -1", "Triggerl2 Cube8 250 1", "Triggerl2 Cube8 330 -1",
			"Trigger44 Cube21 250 1", "Trigger44 Cube21 330 -1", "Trigger44 Cube22 300 1", "Trigger44 Cube22 20 -1",
			"Trigger1 Cube27 300 1", "Trigger1 Cube27 20 -1", "Trigger1 Cube28 250 1", "Trigger1 Cube28 330 -1",
		};
		Dictionary<string, Func<float>> steer = new Dictionary<string, Func<float>>
		{
			{ "Bot", () => BotControl.steer }, { "Police", () => PoliceBotControl.steer }, { "Neutral1", () => Neutral1.steer },
			{ "Neutral2", () => Neutral2.steer }, { "Motorbike", () => MotorControl.steer },
		};
		foreach (KeyValuePair<string, Func<float>> car in steer)
		{
			Play.Level(car.Key == "Motorbike" ? 3 : 1);
			foreach (string row in rows)
			{
				string[] r = row.Split(' ');
				Play.Run("place " + car.Key + " 0 0.66 0 0", "enter " + car.Key + " " + r[0], "place " + car.Key + " 0 0.66 0 " + r[2], "stay " + car.Key + " " + r[1]);
				Assert.True(float.Parse(r[3]) == car.Value(), car.Key + " " + row);
			}
		}
	}

	/// <summary>
	/// The car, heading 300, enters the marker; the target heading it then holds.
	/// </summary>
	private static float Enter(string car, string marker, System.Func<float> angle)
	{
		Play.Run("place " + car + " 0 0.66 0 300", "enter " + car + " " + marker);
		return angle();
	}
}
