/*
 * Drives a car with a Rigidbody along a route with no player input. Each Update reads the car's
 * horizontal speed and travel direction, spins the wheel meshes, sets motor and brake torque on
 * two WheelColliders, and turns those wheels by the shared steer value. After CarControl.start it
 * also recomputes steer toward the target heading held in angle. OnTriggerEnter changes angle and
 * the route state trigger when the car enters trigger volumes, matched by object name.
 * OnTriggerStay overrides steer inside named cubes when trigger holds one of that cube's two
 * values.
 */
using System;
using UnityEngine;

/// <summary>
/// Needs a Rigidbody on this object. CFL and CFR must each carry a WheelCollider, and signal an
/// AudioSource, because Update fetches these components by type every frame. steer, accel, brake,
/// back, trigger, angle and speed are static, so every Neutral2 in a scene reads and writes the
/// same values.
/// </summary>
public class Neutral2 : MonoBehaviour
{
    /// <summary>
    /// Dead band in degrees for every heading comparison: a heading within o of its target leaves
    /// steer at 0. It also splits the four angle cases of the heading steering in Update; with o =
    /// 1, an angle of 0.5 falls in the angle &lt; o case.
    /// </summary>
    private float o = 1f;
	/// <summary>
	/// Steering input. It is only ever set to -1, 0 or 1, and Update multiplies it by
	/// WheelRotateAngle to get the front wheels' local Y angle. Code that writes it later in a
	/// frame is overwritten by whichever of Update or OnTriggerStay runs next.
	/// </summary>
	public static float steer = 0;
	private int w;
	private int s;
	private int a;
	private int d;
	private int b;
	/// <summary>
	/// Random source for the two-way choices in OnTriggerEnter. Next(1, 3) returns 1 or 2 because
	/// its upper bound is exclusive.
	/// </summary>
	private System.Random ch;
	/// <summary>
	/// Holds the last random pick, 1 or 2, and is read only right after it is drawn.
	/// </summary>
	private int j;						
	/// <summary>
	/// Its AudioSource plays once per approach, when the CarControl position comes within 20 units;
	/// see end.
	/// </summary>
	public GameObject signal;
	/// <summary>
	/// Offset in degrees that each OnTriggerStay cube case adds to or subtracts from angle to form
	/// its target heading.
	/// </summary>
	private float ang = 30f;

	/// <summary>
	/// Steered front wheels. Their WheelColliders take all motor and brake torque, and steering
	/// rotates these objects themselves about local Y.
	/// </summary>
	public GameObject CFL;
	public GameObject CFR;
	/// <summary>
	/// Wheel meshes that Update only rotates about local X for show. No torque is set on them.
	/// </summary>
	public GameObject wheelBL;
	public GameObject wheelBR;
	public GameObject wheelFL;
	public GameObject wheelFR;
	/// <summary>
	/// Motor torque per unit of accel: accel 1 gives 40 when direction is 1, and 40 / 1.2 ≈ 33.3
	/// otherwise.
	/// </summary>
	private float WheelAccel = 40f;
	private float WheelRotateAngle;
	/// <summary>
	/// Speed caps on horizontal speed. The two ground caps apply only while the car's y is below
	/// yb, and they also brake at 60. maxSpeed and maxBackSpeed only cut motor torque, so on low
	/// ground the ground caps of 30 and 9 act first.
	/// </summary>
	private float maxSpeed = 40f;
	private float maxBackSpeed = 12f;
	private float maxGroundSpeed = 30f;
	private float maxGroundBackSpeed = 9f;
	/// <summary>
	/// Brake torque applied to both front wheels while brake is true. It is written after every
	/// other brake assignment, so it overrides the 0 or 60 set earlier in the same Update.
	/// </summary>
	private float br = 200f;
	/// <summary>
	/// Numerator of the steering angle formula. It stays 200 until CarControl.start, then is set
	/// each frame to 400, 40 or 20 by heading error.
	/// </summary>
	private float wheelAng = 200f;
	/// <summary>
	/// 1 when the last frame's movement went the way the car faces, -1 otherwise, 0 when horizontal
	/// speed is below 0.01.
	/// </summary>
	private int direction;
	/// <summary>
	/// Position from the previous Update, compared with the current one to decide direction. Both
	/// start at 0, so the first frame's result compares against the world origin.
	/// </summary>
	private float posX;
	private float posZ;
	private bool start;
	/// <summary>
	/// Degrees of wheel mesh spin per Update per unit of speed; at speed 10 each wheel turns 40
	/// degrees per call.
	/// </summary>
	public float ks = 4f;
	/// <summary>
	/// Point where the car came to rest when backing began. Backing ends once the car is more than
	/// 8 units from here.
	/// </summary>
	private float xStop;
	private float zStop;
	private float distance;
	/// <summary>
	/// Height threshold for the ground speed caps, which apply only while transform.position.y is
	/// below 0.66.
	/// </summary>
	private float yb = 0.66f;
	private float r = 7f;
	private float rF = 14f;
	/// <summary>
	/// Latch that keeps signal from replaying every frame. It is set on entering 20 units and
	/// cleared only when distance exceeds 20.
	/// </summary>
	private bool end;
	private AudioSource source;

	/// <summary>
	/// Throttle factor multiplied into motor torque. It is set to 1 or -1 in this class, but Update
	/// clamps it to at least -0.4 before use. Reverse torque therefore reaches at most 16, or 40 ×
	/// 0.4 / 1.2 ≈ 13.3 when direction is not 1.
	/// </summary>
	public static float accel;
	/// <summary>
	/// When true, Update applies br to both front brakes every frame. Nothing in this class sets
	/// it.
	/// </summary>
	public static bool brake;
	/// <summary>
	/// True while the car reverses away from the point where it stopped. Only Update sets and
	/// clears it, and while it is true the heading steering is skipped.
	/// </summary>
	public static bool back;
	/// <summary>
	/// Route state. Any positive value enables the heading steering in Update, and specific values
	/// select the OnTriggerStay cube cases. Backing sets it to 0, which turns both off until
	/// OnTriggerEnter assigns a new value.
	/// </summary>
	public static int trigger;
	/// <summary>
	/// Armed when PoliceBotControl.distanceF is below 3 with phase 5, or when the car moves forward
	/// faster than 8. The next time speed drops below 1, it starts backing and is cleared.
	/// </summary>
	private bool collide;

	public static float xBot;							
	public static float zBot;

	public static float xL;
	public static float zL;
	public static float xR;
	public static float zR;
	public static float xF;
	public static float zF;
	public static float xL2;
	public static float zL2;
	public static float xR2;
	public static float zR2;
	public static float xB;
	public static float zB;
	
	/// <summary>
	/// Target heading in degrees, compared with transform.eulerAngles.y. Every value assigned in
	/// this class lies between 0 and 350.
	/// </summary>
	public static float angle;
	public static float currentAng;
	/// <summary>
	/// Length of the Rigidbody velocity's X and Z parts only, so vertical motion never counts
	/// toward the speed limits or wheel spin.
	/// </summary>
	public static float speed;
	
	/// <summary>
	/// trigger 21 with angle 270 is the same pair that Trigger16 sets, so Cube5 and Cube6 already
	/// act on the car before it enters any route volume. Another instance's Start resets these
	/// shared values for all instances.
	/// </summary>
	private void Start()
	{
		ch = new System.Random();
		accel = 1f;
		trigger = 21;
		angle = 270f;
		// Lowers the center of mass 0.7 units below the object's origin, which makes the body
		// harder to tip in turns.
		GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.7f, 0);
	}
	
	/// <summary>
	/// Runs once per frame in a fixed order: proximity sound, direction and speed, wheel spin,
	/// torque and limits, and applying steer to the front wheels. After CarControl.start it then
	/// runs backing and computes a new steer. The steer computed at the end takes effect on the
	/// next call, unless OnTriggerStay replaces it in the physics step between frames.
	/// </summary>
	private void Update()
	{
		// Planar distance to CarControl's position. Offsets 12 and 16 give exactly 20, which
		// neither plays the sound nor clears the latch, because both tests below are strict.
		distance = Mathf.Sqrt((CarControl.xCar - transform.position.x) * (CarControl.xCar - transform.position.x) + (CarControl.zCar - transform.position.z) * (CarControl.zCar - transform.position.z));

		if (distance < 20f && end == false)
		{
			signal.GetComponent<AudioSource>().Play();
			end = true;
		}
		if (distance > 20f)
		{
			end = false;
		}

		// Picks the axis the car faces from its local Y angle: +Z for 315 to 45, +X for 45 to 135,
		// -Z for 135 to 225, -X for 225 to 315. The four ranges cover each angle exactly once.
		// Facing 90 with x going from 5.0 to 5.2 gives 1; an unchanged coordinate counts as -1.
		if (transform.localEulerAngles.y <= 45f || transform.localEulerAngles.y >= 315f)
		{
			if (transform.position.z > posZ)
			{
				direction = 1;
			}
			else
			{
				direction = -1;
			}
		}
		if (transform.localEulerAngles.y > 45f)
		{
			if (transform.localEulerAngles.y < 135f)
			{
				if (transform.position.x > posX)
				{
					direction = 1;
				}
				else
				{
					direction = -1;
				}
			}
		}
		if (transform.localEulerAngles.y >= 135f)
		{
			if (transform.localEulerAngles.y < 225f)
			{
				if (transform.position.z < posZ)
				{
					direction = 1;
				}
				else
				{
					direction = -1;
				}
			}
		}
		if (transform.localEulerAngles.y >= 225f)
		{
			if (transform.localEulerAngles.y < 315f)
			{
				if (transform.position.x < posX)
				{
					direction = 1;
				}
				else
				{
					direction = -1;
				}
			}
		}

		speed = Mathf.Sqrt((GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) + (GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z));

		// Stopped overrides the axis test. Direction 0 spins no wheels and takes the reduced
		// torque branch below.
		if (speed < 0.01)
		{
			direction = 0;
		}

		// Saved only after the direction test, so the next Update compares against this frame's
		// position.
		posX = transform.position.x;
		posZ = transform.position.z;
		// Steering lock shrinks with speed. wheelAng 400 gives 400 / 9 ≈ 44.4 degrees at rest and
		// 400 / 29 ≈ 13.8 at speed 20. Near the target heading, wheelAng 20 gives 20 / 9 ≈ 2.2 at
		// rest.
		WheelRotateAngle = wheelAng / (speed + 9f);

		// Each mesh turns by speed × ks degrees about its local X axis per call: forward for
		// direction 1, backward for -1, and not at all for 0.
		if (direction == 1)
		{
			wheelBL.transform.Rotate(Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
			wheelBR.transform.Rotate(Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
			wheelFL.transform.Rotate(Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
			wheelFR.transform.Rotate(Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
		}

		if (direction == -1)
		{
			wheelBL.transform.Rotate(-Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
			wheelBR.transform.Rotate(-Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
			wheelFL.transform.Rotate(-Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
			wheelFR.transform.Rotate(-Mathf.Sqrt((GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z) + (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x)) * ks, 0f, 0f);
		}

		// Any accel below -0.4 is clamped here before torque is computed, including the -1 that
		// backing and LimitF write.
		if (accel < -0.4f)
		{
			accel = -0.4f;
		}

		// Above the ground cap on low ground, drive is cut and 60 brake torque applied. Going
		// forward at 31 with y = 0.5 brakes, while the same speed at y = 1 does not.
		if (transform.position.y < yb && speed > maxGroundSpeed && direction == 1)
		{
			CFR.GetComponent<WheelCollider>().motorTorque = 0f;
			CFL.GetComponent<WheelCollider>().motorTorque = 0f;
			CFR.GetComponent<WheelCollider>().brakeTorque = 60f;
			CFL.GetComponent<WheelCollider>().brakeTorque = 60f;
		}
		else
		{
			if (transform.position.y < yb && speed > maxGroundBackSpeed && direction == -1)
			{
				CFR.GetComponent<WheelCollider>().motorTorque = 0f;
				CFL.GetComponent<WheelCollider>().motorTorque = 0f;
				CFR.GetComponent<WheelCollider>().brakeTorque = 60f;
				CFL.GetComponent<WheelCollider>().brakeTorque = 60f;
			}
			else
			{
				// Direction -1 and 0 share the reduced branch. From rest, accel 1 gives 33.3 and
				// accel -0.4 gives -13.3. Brakes are released here each frame.
				if (direction == 1)
				{
					CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
					CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
				}
				else
				{
					CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel / 1.2f;
					CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel / 1.2f;
				}
				CFR.GetComponent<WheelCollider>().brakeTorque = 0f;
				CFL.GetComponent<WheelCollider>().brakeTorque = 0f;
			}
		}

		// Overall caps that run after the branch above. They zero motor torque but leave brake
		// torque as set.
		if (direction == 1 && speed > maxSpeed)
		{
			CFR.GetComponent<WheelCollider>().motorTorque = 0f;
			CFL.GetComponent<WheelCollider>().motorTorque = 0f;
		}
		if (direction == -1 && speed > maxBackSpeed)
		{
			CFR.GetComponent<WheelCollider>().motorTorque = 0f;
			CFL.GetComponent<WheelCollider>().motorTorque = 0f;
		}

		// Front wheel yaw is WheelRotateAngle × steer. With steer 1 at rest and wheelAng 400, both
		// wheels turn to about 44.4 degrees.
		CFR.transform.localEulerAngles = new Vector3(0f, WheelRotateAngle * steer, 0f);
		CFL.transform.localEulerAngles = new Vector3(0f, WheelRotateAngle * steer, 0f);

		// Must stay after the torque branches, which would otherwise reset brake torque to 0.
		if (brake)
		{
			CFR.GetComponent<WheelCollider>().brakeTorque = br;
			CFL.GetComponent<WheelCollider>().brakeTorque = br;
		}


		if (CarControl.start == true)
		{
			// Either condition only arms collide. Backing starts later, when speed falls below 1.
			if (PoliceBotControl.distanceF < 3f && PoliceBotControl.phase == 5)
			{
				collide = true;
			}

			if (speed > 8f && direction == 1)
			{
				collide = true;
			}

			// Records the stop point once. collide is cleared so the same stop does not restart
			// backing.
			if (collide && speed < 1f)
			{
				back = true;
				collide = false;
				xStop = transform.position.x;
				zStop = transform.position.z;
			}

			// All four values are rewritten every frame while backing, so trigger volumes entered
			// meanwhile cannot change them. Once the car is more than 8 units away, it drives
			// forward straight with trigger 0, and the heading steering stays off until
			// OnTriggerEnter sets a positive trigger.
			if (back)
			{
				trigger = 0;
				steer = 1f;
				accel = -1f;
				if (Mathf.Sqrt((xStop - transform.position.x) * (xStop - transform.position.x) + (zStop - transform.position.z) * (zStop - transform.position.z)) > 8f)
				{
					back = false;
					accel = 1f;
					trigger = 0;
					steer = 0f;
				}
			}
		}

		if (CarControl.start == true)
		{
			// Default lock when the heading is far from angle. The two checks below narrow it.
			wheelAng = 400f;
			// Heading error within 15 degrees gives 40. The first two tests handle the wrap at
			// 0/360. Angle 350 with heading 2 gives |350 - 360 - 2| = 12, so 40. Angle 10 with
			// heading 357 gives |10 - 357 + 360| = 13, also 40.
			if (transform.eulerAngles.y < 90f && angle > 270f)
			{
				if (Mathf.Abs(angle - 360f - transform.eulerAngles.y) < 15f)
				{
					wheelAng = 40f;
				}
			}
			else
			{
				if (transform.eulerAngles.y > 270f && angle < 90f)
				{
					if (Mathf.Abs(angle - transform.eulerAngles.y + 360f) < 15f)
					{
						wheelAng = 40f;
					}
				}
				else
				{
					if (Mathf.Abs(angle - transform.eulerAngles.y) < 15f)
					{
						wheelAng = 40f;
					}
				}
			}

			// Same error test with a 5-degree window, run second so 20 replaces 40. Angle 90 with
			// heading 93 first yields 40, then 20.
			if (transform.eulerAngles.y < 90f && angle > 270f)
			{
				if (Mathf.Abs(angle - 360f - transform.eulerAngles.y) < 5f)
				{
					wheelAng = 20f;
				}
			}
			else
			{
				if (transform.eulerAngles.y > 270f && angle < 90f)
				{
					if (Mathf.Abs(angle - transform.eulerAngles.y + 360f) < 5f)
					{
						wheelAng = 20f;
					}
				}
				else
				{
					if (Mathf.Abs(angle - transform.eulerAngles.y) < 5f)
					{
						wheelAng = 20f;
					}
				}
			}

			// Chooses steer from the heading error whenever trigger is positive and the car is not
			// backing. The four cases split angle into [o, 180], (180, 360 - o], below o and above
			// 360 - o, so exactly one applies each frame.
			if (back == false && trigger > 0)
			{
				// Headings up to 180 degrees above angle give -1, the rest give +1, and within o
				// give 0. For angle 90: heading 120 gives -1, 50 gives +1, 300 gives +1 (at least
				// 270), and 90.5 gives 0.
				if (angle <= 180f && angle >= o)
				{
					if (transform.eulerAngles.y < angle + 180f && transform.eulerAngles.y > angle + o)
					{
						steer = -1f;
					}
					else if (transform.eulerAngles.y >= angle + 180f || transform.eulerAngles.y < angle - o)
					{
						steer = 1f;
					}
					else
					{
						steer = 0f;
					}
				}

				// Mirror of the case above. For angle 270: heading 200 gives +1, 45 gives -1 (at
				// most 90), and 280 gives -1.
				if (angle > 180f && angle <= 360f - o)
				{
					if (transform.eulerAngles.y > angle - 180f && transform.eulerAngles.y < angle - o)
					{
						steer = 1f;
					}
					else if (transform.eulerAngles.y <= angle - 180f || transform.eulerAngles.y > angle + o)
					{
						steer = -1f;
					}
					else
					{
						steer = 0f;
					}
				}

				// Near-zero angle. With angle 0, headings in (1, 180] give -1, headings in (180,
				// 359) give +1, and the rest keep 0.
				if (angle < o)
				{
					steer = 0f;
					if (transform.eulerAngles.y <= 180f + angle && transform.eulerAngles.y > angle + o)
					{
						steer = -1f;
					}

					if (transform.eulerAngles.y > 180f + angle && transform.eulerAngles.y < 360f + angle - o)
					{
						steer = 1f;
					}
				}

				// Near-360 angle. With angle 359.5, headings in [179.5, 358.5) give +1 and
				// headings in (0.5, 179.5) give -1.
				if (angle > 360f - o)
				{
					steer = 0f;
					if (transform.eulerAngles.y >= angle - 180f && transform.eulerAngles.y < angle - o)
					{
						steer = 1f;
					}

					if (transform.eulerAngles.y > angle + o - 360f && transform.eulerAngles.y < angle - 180f)
					{
						steer = -1f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Matches on the exact, case-sensitive object name of the entered collider, so renaming a
	/// scene volume detaches it from its route logic. The checks are independent ifs, but each
	/// compares against a distinct string, so at most one route block acts per call.
	/// </summary>
	private void OnTriggerEnter(Collider collider)
	{
		// Before CarControl.start and while Timer.bot is true, these two volumes switch the
		// throttle between reverse and forward with the wheels straight. The -1 becomes -0.4 in
		// the next Update.
		if (CarControl.start == false && Timer.bot == true)
		{
			if (collider.gameObject.name == "LimitF")
			{
				accel = -1f;
				steer = 0f;
			}

			if (collider.gameObject.name == "LimitB")
			{
				accel = 1f;
				steer = 0f;
			}
		}

		// Fixed trigger and angle pairs that ignore heading. Each pair equals one that a numbered
		// volume below sets; Triggerl2 gives 7 with 270, like Trigger29.
		if (collider.gameObject.name == "Triggerl1")
		{
			trigger = 26;
			angle = 0f;
		}
		if (collider.gameObject.name == "Triggerl2")
		{
			trigger = 7;
			angle = 270f;
		}
		if (collider.gameObject.name == "Triggerl3")
		{
			angle = 270f;
			trigger = 32;
		}
		if (collider.gameObject.name == "Triggerl4")
		{
			trigger = 10;
			angle = 0f;
		}
		if (collider.gameObject.name == "Triggerl5")
		{
			trigger = 30;
			angle = 150f;
		}
		if (collider.gameObject.name == "Triggerl6")
		{
			trigger = 1;
			angle = 10f;
		}
		if (collider.gameObject.name == "Triggerl7")
		{
			trigger = 35;
			angle = 150f;
		}
		if (collider.gameObject.name == "Triggerl8")
		{
			trigger = 24;
			angle = 255f;
		}

		// Volumes ending in a or b change only angle and keep trigger, so an active cube case
		// works from the new angle with the same trigger value. The heading picks the side: for
		// Trigger1a, heading 10 gives 60 and heading 100 gives 330.
		if (collider.gameObject.name == "Trigger1a")
		{
			if (transform.eulerAngles.y < 15f || transform.eulerAngles.y > 195f)
			{
				angle = 60f;
			}
			else
			{
				angle = 330f;
			}
		}
		if (collider.gameObject.name == "Trigger4a")
		{
			if (transform.eulerAngles.y < 145f || transform.eulerAngles.y > 325f)
			{
				angle = 90f;
			}
			else
			{
				angle = 190f;
			}
		}
		if (collider.gameObject.name == "Trigger6a")
		{
			if (transform.eulerAngles.y < 195f && transform.eulerAngles.y > 15f)
			{
				angle = 150f;
			}
			else
			{
				angle = 240f;
			}
		}
		if (collider.gameObject.name == "Trigger7a")
		{
			if (transform.eulerAngles.y < 225f && transform.eulerAngles.y > 45f)
			{
				angle = 90f;
			}
			else
			{
				angle = 350f;
			}
		}
		if (collider.gameObject.name == "Trigger11a")
		{
			if (transform.eulerAngles.y < 145f || transform.eulerAngles.y > 325f)
			{
				angle = 100f;
			}
			else
			{
				angle = 190f;
			}
		}
		if (collider.gameObject.name == "Trigger11b")
		{
			if (transform.eulerAngles.y < 190f && transform.eulerAngles.y > 10f)
			{
				angle = 150f;
			}
			else
			{
				angle = 235f;
			}
		}
		if (collider.gameObject.name == "Trigger13a")
		{
			if (transform.eulerAngles.y < 105f || transform.eulerAngles.y > 285f)
			{
				angle = 330f;
			}
			else
			{
				angle = 240f;
			}
		}
		if (collider.gameObject.name == "Trigger16a")
		{
			if (transform.eulerAngles.y < 225f && transform.eulerAngles.y > 45f)
			{
				angle = 180f;
			}
			else
			{
				angle = 270f;
			}
		}
		if (collider.gameObject.name == "Trigger17a")
		{
			if (transform.eulerAngles.y < 135f || transform.eulerAngles.y > 315f)
			{
				angle = 10f;
			}
			else
			{
				angle = 270f;
			}
		}
		if (collider.gameObject.name == "Trigger19a")
		{
			if (transform.eulerAngles.y < 105f || transform.eulerAngles.y > 285f)
			{
				angle = 60f;
			}
			else
			{
				angle = 150f;
			}
		}
		if (collider.gameObject.name == "Trigger20a")
		{
			if (transform.eulerAngles.y < 45f || transform.eulerAngles.y > 225f)
			{
				angle = 0f;
			}
			else
			{
				angle = 90f;
			}
		}
		if (collider.gameObject.name == "Trigger21a")
		{
			if (transform.eulerAngles.y < 120f || transform.eulerAngles.y > 300f)
			{
				angle = 45f;
			}
			else
			{
				angle = 140f;
			}
		}
		if (collider.gameObject.name == "Trigger22a")
		{
			if (transform.eulerAngles.y < 105f || transform.eulerAngles.y > 285f)
			{
				angle = 60f;
			}
			else
			{
				angle = 150f;
			}
		}
		// Splits at 180 only: headings from 0 up to 180 get 45, and from 180 on get 315.
		if (collider.gameObject.name == "Trigger27a")
		{
			if (transform.eulerAngles.y < 180f)
			{
				angle = 45f;
			}
			else
			{
				angle = 315f;
			}
		}
		if (collider.gameObject.name == "Trigger27b")
		{
			if (transform.eulerAngles.y < 45f || transform.eulerAngles.y > 225f)
			{
				angle = 10f;
			}
			else
			{
				angle = 90f;
			}
		}
		if (collider.gameObject.name == "Trigger28a")
		{
			if (transform.eulerAngles.y < 30f || transform.eulerAngles.y > 210f)
			{
				angle = 240f;
			}
			else
			{
				angle = 150f;
			}
		}
		if (collider.gameObject.name == "Trigger29a")
		{
			if (transform.eulerAngles.y < 135f || transform.eulerAngles.y > 315f)
			{
				angle = 0f;
			}
			else
			{
				angle = 270f;
			}
		}
		if (collider.gameObject.name == "Trigger30a")
		{
			if (transform.eulerAngles.y < 135f || transform.eulerAngles.y > 315f)
			{
				angle = 350f;
			}
			else
			{
				angle = 270f;
			}
		}
		if (collider.gameObject.name == "Trigger33a")
		{
			if (transform.eulerAngles.y < 195f && transform.eulerAngles.y > 15f)
			{
				angle = 130f;
			}
			else
			{
				angle = 220f;
			}
		}
		if (collider.gameObject.name == "Trigger38a")
		{
			if (transform.eulerAngles.y < 180f)
			{
				angle = 135f;
			}
			else
			{
				angle = 225f;
			}
		}
		if (collider.gameObject.name == "Trigger38b")
		{
			if (transform.eulerAngles.y < 45f || transform.eulerAngles.y > 225f)
			{
				angle = 270f;
			}
			else
			{
				angle = 180f;
			}
		}
		if (collider.gameObject.name == "Trigger39a")
		{
			if (transform.eulerAngles.y < 235f && transform.eulerAngles.y > 55f)
			{
				angle = 90f;
			}
			else
			{
				angle = 10f;
			}
		}
		if (collider.gameObject.name == "Trigger42a")
		{
			if (transform.eulerAngles.y < 45f || transform.eulerAngles.y > 225f)
			{
				angle = 10f;
			}
			else
			{
				angle = 90f;
			}
		}
		if (collider.gameObject.name == "Trigger44a")
		{
			if (transform.eulerAngles.y < 15f || transform.eulerAngles.y > 195f)
			{
				angle = 330f;
			}
			else
			{
				angle = 60f;
			}
		}
		if (collider.gameObject.name == "Trigger48a")
		{
			if (transform.eulerAngles.y < 90f || transform.eulerAngles.y > 270f)
			{
				angle = 320f;
			}
			else
			{
				angle = 230f;
			}
		}

		// Numbered volumes also choose by heading. One side usually sets trigger with angle, and
		// the other may draw j. For Trigger42, heading 50 sets trigger 1 with angle 10, while
		// heading 200 picks angle 235 or 145 with equal odds and leaves trigger unchanged.
		if (collider.gameObject.name == "Trigger42")
		{
			if (transform.eulerAngles.y < 100f || transform.eulerAngles.y > 280f)
			{
				trigger = 1;
				angle = 10f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 235f;
				}
				if (j == 1)
				{
					angle = 145f;
				}
			}
		}
		// Only j = 2 changes anything here. With j = 1 angle keeps its previous value, so half the
		// time the car holds its current target.
		if (collider.gameObject.name == "Trigger4")
		{
			if (transform.eulerAngles.y < 100f || transform.eulerAngles.y > 280f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 55f;
				}
			}
			else
			{
				angle = 190f;
				trigger = 19;
			}
		}
		if (collider.gameObject.name == "Trigger2")
		{
			if (transform.eulerAngles.y > 10f && transform.eulerAngles.y < 190f)
			{
				trigger = 2;
				angle = 90f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 235f;
				}
				if (j == 1)
				{
					angle = 325f;
				}
			}
		}
		// Here the random branch can also change trigger: j = 2 sets 3 with 230. No OnTriggerStay
		// case checks 3, so only the heading steering responds.
		if (collider.gameObject.name == "Trigger21")
		{
			if (transform.eulerAngles.y > 140f && transform.eulerAngles.y < 320f)
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 185f;
				}
				else
				{
					trigger = 3;
					angle = 230f;
				}
			}
			else
			{
				trigger = 20;
				angle = 50f;
			}
		}
		if (collider.gameObject.name == "Trigger16")
		{
			if (transform.eulerAngles.y < 180f)
			{
				angle = 135f;
			}
			else
			{
				trigger = 21;
				angle = 270f;
			}
		}
		if (collider.gameObject.name == "Trigger27")
		{
			if (transform.eulerAngles.y > 140f && transform.eulerAngles.y < 320f)
			{
				angle = 270f;
			}
			else
			{
				trigger = 20;
				angle = 50f;
			}
		}
		if (collider.gameObject.name == "Trigger24")
		{
			if (transform.eulerAngles.y < 100f || transform.eulerAngles.y > 280f)
			{
				trigger = 1;
				angle = 10f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 145f;
				}
				else
				{
					trigger = 22;
					angle = 190f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger11")
		{
			if (transform.eulerAngles.y < 100f || transform.eulerAngles.y > 280f)
			{
				angle = 55f;
			}
			else
			{
				trigger = 22;
				angle = 190f;
			}
		}
		if (collider.gameObject.name == "Trigger15")
		{
			if (transform.eulerAngles.y < 60f || transform.eulerAngles.y > 240f)
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 285f;
				}
			}
			else
			{
				trigger = 35;
				angle = 150f;
			}
		}
		if (collider.gameObject.name == "Trigger1")
		{
			if (transform.eulerAngles.y > 30f && transform.eulerAngles.y < 210f)
			{
				angle = 105f;
			}
			else
			{
				trigger = 23;
				angle = 330f;
			}
		}
		if (collider.gameObject.name == "Trigger37")
		{
			if (transform.eulerAngles.y < 165f || transform.eulerAngles.y > 345f)
			{
				trigger = 5;
				angle = 75f;
			}
			else
			{
				angle = 300f;
			}
		}
		if (collider.gameObject.name == "Trigger12")
		{
			if (transform.eulerAngles.y < 165f || transform.eulerAngles.y > 345f)
			{
				angle = 45f;
			}
			else
			{
				angle = 255f;
				trigger = 24;
			}
		}
		if (collider.gameObject.name == "Trigger31")
		{
			if (transform.eulerAngles.y < 135f || transform.eulerAngles.y > 315f)
			{
				trigger = 40;
				angle = 45f;
			}
			else
			{
				angle = 255f;
			}
		}
		if (collider.gameObject.name == "Trigger38")
		{
			if (transform.eulerAngles.y < 135f || transform.eulerAngles.y > 315f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 90f;
				}
			}
			else
			{
				angle = 225f;
				trigger = 25;
			}
		}
		if (collider.gameObject.name == "Trigger14")
		{
			if (transform.eulerAngles.y > 90f && transform.eulerAngles.y < 270f)
			{
				angle = 180f;
				trigger = 18;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 315f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger10")
		{
			if (transform.eulerAngles.y > 90f && transform.eulerAngles.y < 270f)
			{
				angle = 225f;
			}
			else
			{
				angle = 0f;
				trigger = 26;
			}
		}
		// The strict test sends a heading of exactly 180 to the else branch, giving angle 45 and
		// no trigger change.
		if (collider.gameObject.name == "Trigger29")
		{
			if (transform.eulerAngles.y > 180f)
			{
				trigger = 7;
				angle = 270f;
			}
			else
			{
				angle = 45f;
			}
		}
		if (collider.gameObject.name == "Trigger7")
		{
			if (transform.eulerAngles.y > 180f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 315f;
				}
			}
			else
			{
				angle = 90f;
				trigger = 27;
			}
		}
		if (collider.gameObject.name == "Trigger5")
		{
			if (transform.eulerAngles.y < 80f || transform.eulerAngles.y > 260f)
			{
				trigger = 8;
				angle = 350f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 135f;
				}
				if (j == 1)
				{
					angle = 225f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger23")
		{
			if (transform.eulerAngles.y < 80f || transform.eulerAngles.y > 260f)
			{
				angle = 320f;
			}
			else
			{
				angle = 170f;
				trigger = 28;
			}
		}
		if (collider.gameObject.name == "Trigger3")
		{
			if (transform.eulerAngles.y < 50f || transform.eulerAngles.y > 230f)
			{
				trigger = 9;
				angle = 320f;
			}
			else
			{
				angle = 170f;
			}
		}
		// Headings of 180 or less draw j. Half the time angle becomes 45 with trigger unchanged,
		// otherwise 90 with trigger 27, which Cube7 and Cube8 act on.
		if (collider.gameObject.name == "Trigger30")
		{
			if (transform.eulerAngles.y > 180f)
			{
				trigger = 7;
				angle = 270f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 45f;
				}
				else
				{
					angle = 90f;
					trigger = 27;
				}
			}
		}
		if (collider.gameObject.name == "Trigger36")
		{
			if (transform.eulerAngles.y > 180f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 315f;
				}
			}
			else
			{
				angle = 90f;
				trigger = 27;
			}
		}
		if (collider.gameObject.name == "Trigger17")
		{
			if (transform.eulerAngles.y > 180f)
			{
				trigger = 7;
				angle = 270f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 45f;
				}
				else
				{
					angle = 90f;
					trigger = 27;
				}
			}
		}
		if (collider.gameObject.name == "Trigger20")
		{
			if (transform.eulerAngles.y > 180f)
			{
				angle = 315f;
			}
			else
			{
				angle = 90f;
				trigger = 27;
			}
		}
		if (collider.gameObject.name == "Trigger35")
		{
			if (transform.eulerAngles.y < 90f || transform.eulerAngles.y > 270f)
			{
				trigger = 10;
				angle = 0f;
			}
			else
			{
				angle = 135f;
			}
		}
		if (collider.gameObject.name == "Trigger26")
		{
			if (transform.eulerAngles.y < 90f || transform.eulerAngles.y > 270f)
			{
				angle = 330f;
			}
			else
			{
				trigger = 29;
				angle = 180f;
			}
		}
		if (collider.gameObject.name == "Trigger44")
		{
			if (transform.eulerAngles.y < 60f || transform.eulerAngles.y > 240f)
			{
				trigger = 11;
				angle = 330f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 180f;
				}
				if (j == 1)
				{
					angle = 105f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger22")
		{
			if (transform.eulerAngles.y < 60f || transform.eulerAngles.y > 240f)
			{
				angle = 15f;
			}
			else
			{
				angle = 150f;
				trigger = 30;
			}
		}
		if (collider.gameObject.name == "Trigger9")
		{
			if (transform.eulerAngles.y < 150f || transform.eulerAngles.y > 330f)
			{
				trigger = 12;
				angle = 60f;
			}
			else
			{
				angle = 195f;
			}
		}
		if (collider.gameObject.name == "Trigger6")
		{
			if (transform.eulerAngles.y < 150f || transform.eulerAngles.y > 330f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 120f;
				}
			}
			else
			{
				angle = 240f;
				trigger = 31;
			}
		}
		if (collider.gameObject.name == "Trigger19")
		{
			if (transform.eulerAngles.y < 150f || transform.eulerAngles.y > 330f)
			{
				trigger = 12;
				angle = 60f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 195f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger18")
		{
			if (transform.eulerAngles.y < 150f || transform.eulerAngles.y > 330f)
			{
				angle = 90f;
			}
			else
			{
				angle = 240f;
				trigger = 31;
			}
		}
		if (collider.gameObject.name == "Trigger34")
		{
			if (transform.eulerAngles.y < 180f)
			{
				trigger = 13;
				angle = 90f;
			}
			else
			{
				angle = 255f;
			}
		}
		if (collider.gameObject.name == "Trigger25")
		{
			if (transform.eulerAngles.y < 180f)
			{
				angle = 135f;
			}
			else
			{
				angle = 270f;
				trigger = 32;
			}
		}
		if (collider.gameObject.name == "Trigger45")
		{
			if (transform.eulerAngles.y > 45f && transform.eulerAngles.y < 225f)
			{
				trigger = 14;
				angle = 135f;
			}
			else
			{
				angle = 270f;
			}
		}
		if (collider.gameObject.name == "Trigger46")
		{
			if (transform.eulerAngles.y > 45f && transform.eulerAngles.y < 225f)
			{
				angle = 180f;
			}
			else
			{
				angle = 315f;
				trigger = 33;
			}
		}
		if (collider.gameObject.name == "Trigger32")
		{
			if (transform.eulerAngles.y > 90f && transform.eulerAngles.y < 270f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 225f;
				}
			}
			else
			{
				angle = 0f;
				trigger = 26;
			}
		}
		if (collider.gameObject.name == "Trigger41")
		{
			if (transform.eulerAngles.y > 330f || transform.eulerAngles.y < 150f)
			{
				trigger = 15;
				angle = 60f;
			}
			else
			{
				angle = 285f;
			}
		}
		if (collider.gameObject.name == "Trigger8")
		{
			if (transform.eulerAngles.y > 330f || transform.eulerAngles.y < 150f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 15f;
				}
				if (j == 1)
				{
					angle = 105f;
				}
			}
			else
			{
				angle = 240f;
				trigger = 34;
			}
		}
		if (collider.gameObject.name == "Trigger13")
		{
			if (transform.eulerAngles.y > 240f || transform.eulerAngles.y < 60f)
			{
				trigger = 16;
				angle = 330f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 195f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger28")
		{
			if (transform.eulerAngles.y > 60f && transform.eulerAngles.y < 240f)
			{
				trigger = 35;
				angle = 150f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 285f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger43")
		{
			if (transform.eulerAngles.y > 240f || transform.eulerAngles.y < 60f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 15f;
				}
				if (j == 1)
				{
					angle = 285f;
				}
			}
			else
			{
				angle = 150f;
				trigger = 35;
			}
		}
		if (collider.gameObject.name == "Trigger40")
		{
			if (transform.eulerAngles.y > 320f || transform.eulerAngles.y < 140f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 95f;
				}
			}
			else
			{
				angle = 230f;
				trigger = 36;
			}
		}
		if (collider.gameObject.name == "Trigger33")
		{
			if (transform.eulerAngles.y > 230f || transform.eulerAngles.y < 50f)
			{
				j = ch.Next(1, 3);
				if (j == 2)
				{
					angle = 15f;
				}
				if (j == 1)
				{
					angle = 285f;
				}
			}
			else
			{
				angle = 140f;
				trigger = 37;
			}
		}
		if (collider.gameObject.name == "Trigger39")
		{
			if (transform.eulerAngles.y > 280f || transform.eulerAngles.y < 100f)
			{
				trigger = 1;
				angle = 10f;
			}
			else
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 145f;
				}
			}
		}
		if (collider.gameObject.name == "Trigger47")
		{
			if (transform.eulerAngles.y > 90f && transform.eulerAngles.y < 270f)
			{
				trigger = 18;
				angle = 180f;
			}
			else
			{
				angle = 315f;
			}
		}
		if (collider.gameObject.name == "Trigger48")
		{
			if (transform.eulerAngles.y > 320f || transform.eulerAngles.y < 140f)
			{
				angle = 0f;
			}
			else
			{
				angle = 230f;
				trigger = 36;
			}
		}
		if (collider.gameObject.name == "Trigger49")
		{
			if (transform.eulerAngles.y < 135f || transform.eulerAngles.y > 315f)
			{
				j = ch.Next(1, 3);
				if (j == 1)
				{
					angle = 0f;
				}
			}
			else
			{
				angle = 225f;
				trigger = 25;
			}
		}
		// These set trigger to the number in the name and a fixed angle. No OnTriggerStay case
		// checks 50 to 56, so only the heading steering in Update acts on them.
		if (collider.gameObject.name == "Trigger50")
		{
			angle = 0f;
			trigger = 50;
		}
		if (collider.gameObject.name == "Trigger51")
		{
			angle = 180f;
			trigger = 51;
		}
		if (collider.gameObject.name == "Trigger52")
		{
			angle = 225f;
			trigger = 52;
		}
		if (collider.gameObject.name == "Trigger53")
		{
			angle = 90f;
			trigger = 53;
		}
		if (collider.gameObject.name == "Trigger54")
		{
			angle = 135f;
			trigger = 54;
		}
		if (collider.gameObject.name == "Trigger55")
		{
			angle = 90f;
			trigger = 55;
		}
		if (collider.gameObject.name == "Trigger56")
		{
			angle = 45f;
			trigger = 56;
		}
	}

	/// <summary>
	/// Runs each physics step while the car stays inside a trigger collider. For a named cube it
	/// replaces steer only when trigger holds one of that cube's two values. Each case clears
	/// steer, then sets +1 or -1 toward angle plus or minus ang, with an o dead band and a boundary
	/// 180 degrees from that target. The two values of every cube are set elsewhere with angles 180
	/// apart, and they use opposite offsets, as does the other cube of each pair.
	/// </summary>
	private void OnTriggerStay(Collider coll)
	{
		if (coll.gameObject.name == "Cube1")
		{
			// With 190, the angle set alongside 19, the target is 220: heading 200 gives +1, 230
			// gives -1.
			if (trigger == 19)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + ang - 180f)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y <= angle + ang - 180f || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
			}

			// With angle 10, set alongside trigger 1, the target is 340: heading 300 gives +1, and
			// 350 or 100 give -1.
			if (trigger == 1)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f - ang || transform.eulerAngles.y > 360f - ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle + 180f - ang)
				{
					if (transform.eulerAngles.y < 360f - ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube2")
		{
			// The twin of Cube1 uses the opposite offsets. Trigger 19 with angle 190 targets 160,
			// so heading 170 gives -1. Trigger 1 with angle 10 targets 40.
			if (trigger == 19)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 1)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
				if (transform.eulerAngles.y >= 180f + ang + angle || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube5")
		{
			// Trigger 2 comes with angle 90, giving target 60 here. Trigger 21 comes with angle
			// 270, giving target 300; headings from 120 up to 299 give +1.
			if (trigger == 2)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 21)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > angle + ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube6")
		{
			// Opposite offsets to Cube5: target 120 for trigger 2 and 240 for trigger 21.
			if (trigger == 2)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 21)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube4")
		{
			// Trigger 36 comes with angle 230, giving target 260; headings from 80 to 259 give +1.
			// The trigger 20 case is bounded by angle + 180 - ang and 360 - ang + angle.
			if (trigger == 36)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle - 180f + ang)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y <= angle - 180f + ang || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
			}

			if (trigger == 20)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f - ang || transform.eulerAngles.y > 360f - ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle + 180f - ang)
				{
					if (transform.eulerAngles.y < 360f - ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube3")
		{
			// Trigger 36 with angle 230 targets 200. Trigger 20 with angle 50 targets 80, so
			// headings in (81, 260) give -1.
			if (trigger == 36)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 20)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
				if (transform.eulerAngles.y >= 180f + ang + angle || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube9")
		{
			// Trigger 37 comes with angle 140, giving target 110. Trigger 9 comes with angle 320,
			// giving target 350.
			if (trigger == 37)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 9)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > angle + ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube10")
		{
			// Opposite offsets to Cube9: target 170 for trigger 37 and 290 for trigger 9.
			if (trigger == 37)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 9)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube11")
		{
			// Trigger 28 with angle 170 targets 140.
			if (trigger == 28)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			// Written with angle - 360 + ang. With angle 350, set alongside trigger 8, the target
			// is 20: heading 10 gives +1 and heading 100 gives -1.
			if (trigger == 8)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang)
				{
					if (transform.eulerAngles.y > angle - 360f + ang + o)
					{
						steer = -1f;
					}
				}
				if (transform.eulerAngles.y >= angle - 180f + ang || transform.eulerAngles.y < angle - 360f + ang - o)
				{
					steer = 1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube12")
		{
			// Opposite offsets to Cube11: target 200 for trigger 28 and 320 for trigger 8.
			if (trigger == 28)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 8)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube27")
		{
			// Trigger 35 with angle 150 targets 120. Trigger 23 with angle 330 gives a bound of
			// 360, so headings from 180 up to 359 give +1 and those below 180 give -1.
			if (trigger == 35)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 23)
			{
				steer = 0f;
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > angle + ang + o)
				{
					steer = -1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube28")
		{
			// Opposite offsets to Cube27: target 180 for trigger 35 and 300 for trigger 23.
			if (trigger == 35)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 23)
			{
				steer = 0f;
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube30")
		{
			// Trigger 5 comes with angle 75, giving target 45. Trigger 24 comes with angle 255,
			// giving target 285.
			if (trigger == 5)
			{
				steer = 0f;
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
			}

			if (trigger == 24)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube29")
		{
			// Opposite offsets to Cube30: target 105 for trigger 5 and 225 for trigger 24.
			if (trigger == 5)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 24)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube32")
		{
			// Trigger 40 comes with angle 45, giving target 15. Trigger 25 comes with angle 225,
			// giving target 255.
			if (trigger == 40)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < -ang + angle - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > -ang + angle + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 25)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube31")
		{
			// Opposite offsets to Cube32: target 75 for trigger 40 and 195 for trigger 25.
			if (trigger == 40)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 25)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= -180f - ang + angle)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube25")
		{
			// Trigger 15 comes with angle 60, giving target 30. Trigger 34 comes with angle 240,
			// giving target 270.
			if (trigger == 15)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < -ang + angle - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > -ang + angle + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 34)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube26")
		{
			// Opposite offsets to Cube25: target 90 for trigger 15 and 210 for trigger 34.
			if (trigger == 15)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 34)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= -180f - ang + angle)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube8")
		{
			// Trigger 27 comes with angle 90, giving target 60. Trigger 7 comes with angle 270,
			// giving target 300.
			if (trigger == 27)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 7)
			{
				steer = 0f;
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > angle + ang + o)
				{
					steer = -1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube7")
		{
			// Opposite offsets to Cube8: target 120 for trigger 27 and 240 for trigger 7.
			if (trigger == 27)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 7)
			{
				steer = 0f;
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube14")
		{
			// Trigger 18 comes with angle 180, giving target 210. Trigger 26 comes with angle 0,
			// and its 360 - ang + angle form gives target 330.
			if (trigger == 18)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle - 180f + ang)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y <= angle - 180f + ang || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
			}

			if (trigger == 26)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f - ang || transform.eulerAngles.y > 360f - ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle + 180f - ang)
				{
					if (transform.eulerAngles.y < 360f - ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube13")
		{
			// Opposite offsets to Cube14: target 150 for trigger 18 and 30 for trigger 26.
			if (trigger == 18)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 26)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
				if (transform.eulerAngles.y >= angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube15")
		{
			// Trigger 14 with angle 135 targets 105. The trigger 33 case is written with angle -
			// 360 + ang, the same form as Cube11's trigger 8 case.
			if (trigger == 14)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 33)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang)
				{
					if (transform.eulerAngles.y > angle - 360f + ang + o)
					{
						steer = -1f;
					}
				}
				if (transform.eulerAngles.y >= angle - 180f + ang || transform.eulerAngles.y < angle - 360f + ang - o)
				{
					steer = 1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube16")
		{
			// Opposite offsets to Cube15: target 165 for trigger 14, and 285 for trigger 33 with
			// its angle 315.
			if (trigger == 14)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 33)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y <= angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube17")
		{
			// Trigger 13 comes with angle 90, giving target 60. Trigger 32 comes with angle 270,
			// giving target 300.
			if (trigger == 13)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 32)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > angle + ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube18")
		{
			// Opposite offsets to Cube17: target 120 for trigger 13 and 240 for trigger 32.
			if (trigger == 13)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 32)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube19")
		{
			// Trigger 12 comes with angle 60, giving target 30. Trigger 31 comes with angle 240,
			// giving target 270.
			if (trigger == 12)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < -ang + angle - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > -ang + angle + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 31)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube20")
		{
			// Opposite offsets to Cube19: target 90 for trigger 12 and 210 for trigger 31.
			if (trigger == 12)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 31)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= -180f - ang + angle)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube22")
		{
			// Trigger 30 with angle 150 targets 120. Trigger 11 with angle 330 reaches a bound of
			// 360, as in Cube27.
			if (trigger == 30)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 11)
			{
				steer = 0f;
				if (transform.eulerAngles.y >= angle - 180f + ang)
				{
					if (transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y < angle - 180f + ang || transform.eulerAngles.y > angle + ang + o)
				{
					steer = -1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube21")
		{
			// Opposite offsets to Cube22: target 180 for trigger 30 and 300 for trigger 11.
			if (trigger == 30)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f + ang || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 11)
			{
				steer = 0f;
				if (transform.eulerAngles.y >= angle - 180f - ang)
				{
					if (transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y < angle - 180f - ang || transform.eulerAngles.y > angle - ang + o)
				{
					steer = -1f;
				}
			}
		}
		if (coll.gameObject.name == "Cube23")
		{
			// Trigger 29 comes with angle 180, giving target 210. Trigger 10 comes with angle 0,
			// giving target 330.
			if (trigger == 29)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle - 180f + ang)
				{
					if (transform.eulerAngles.y < ang + angle - o)
					{
						steer = 1f;
					}
				}
				if (transform.eulerAngles.y <= angle - 180f + ang || transform.eulerAngles.y > ang + angle + o)
				{
					steer = -1f;
				}
			}

			if (trigger == 10)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f - ang || transform.eulerAngles.y > 360f - ang + angle + o)
				{
					steer = -1f;
				}
				if (transform.eulerAngles.y >= angle + 180f - ang)
				{
					if (transform.eulerAngles.y < 360f - ang + angle - o)
					{
						steer = 1f;
					}
				}
			}
		}
		if (coll.gameObject.name == "Cube24")
		{
			// Opposite offsets to Cube23. Trigger 29 targets 150. Trigger 10 targets 30, so
			// headings in (31, 210) give -1 and the rest outside the dead band give +1.
			if (trigger == 29)
			{
				steer = 0f;
				if (transform.eulerAngles.y > angle + 180f - ang || transform.eulerAngles.y < angle - ang - o)
				{
					steer = 1f;
				}
				if (transform.eulerAngles.y <= angle + 180f - ang)
				{
					if (transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1f;
					}
				}
			}

			if (trigger == 10)
			{
				steer = 0f;
				if (transform.eulerAngles.y < angle + 180f + ang)
				{
					if (transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1f;
					}
				}
				if (transform.eulerAngles.y >= 180f + ang + angle || transform.eulerAngles.y < angle + ang - o)
				{
					steer = 1f;
				}
			}
		}
	}
}
