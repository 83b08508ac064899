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
	/// The car, heading 300, enters the marker; the target heading it then holds.
	/// </summary>
	private static float Enter(string car, string marker, System.Func<float> angle)
	{
		Play.Run("place " + car + " 0 0.66 0 300", "enter " + car + " " + marker);
		return angle();
	}
}
