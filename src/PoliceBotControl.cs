/*
 * Drives a police car built on wheel colliders. In phase 0 it patrols, following target headings
 * set by named trigger volumes. Once pursuit starts it steers toward a series of points published
 * in BotControl's static fields, moves ahead of them and brakes there. Each Update works out
 * whether the car rolls forward or backward, applies motor and brake torque against the live speed
 * limits, and turns the front colliders from the shared steer value. It then steers toward the
 * target heading in angle, recomputes distances to BotControl's points and advances the phase
 * state machine. OnTriggerEnter sets angle and a route code in trigger, and OnTriggerStay reads
 * that code inside CubeN volumes to set steer; both act only in phase 0. Several values written
 * late in Update (steer, brake, wheelAng, distance, the live limits) are read early in the next
 * frame, and steer, accel, brake, phase and the distances are static, so all instances share one
 * copy.
 */
using UnityEngine;
using System;

public class PoliceBotControl : MonoBehaviour {

	int w=0, s=0, a=0, d=0, b;
	/// <summary>
	/// Random source for the 50/50 choices in OnTriggerEnter; Next(1, 3) returns 1 or 2 because its
	/// upper bound is exclusive.
	/// </summary>
	System.Random ch;
	/// <summary>
	/// Holds the last random pick, 1 or 2. Where a branch tests only one of the two values, the
	/// other pick leaves angle unchanged, so the car keeps its current target heading.
	/// </summary>
	int j;
	/// <summary>
	/// Route code written by OnTriggerEnter and read by OnTriggerStay to choose which offset rule a
	/// CubeN volume applies. Any value above 0 also turns on the heading controller in Update
	/// during phase 0, and reversing sets it back to 0.
	/// </summary>
	int trigger;

	/// <summary>
	/// CFL and CFR hold the front WheelColliders that get torque and steering; the four wheel
	/// objects are only spun for looks; F, B, L and R are reference points on this car whose
	/// positions feed disF, disB, disL and disR.
	/// </summary>
	public GameObject CFL, CFR, wheelBL, wheelBR, wheelFL, wheelFR, F, B, L, R;

	/// <summary>
	/// Every assignment in this class keeps steer at -1, 0 or 1, and Update scales it into a wheel
	/// angle. accel multiplies WheelAccel and is clamped to at least -0.4 just before torque is
	/// applied. Both are static, so every instance shares them.
	/// </summary>
	public static float steer, accel;
	/// <summary>
	/// o is the dead band in degrees around a goal heading inside which steer becomes 0; ang is the
	/// offset in degrees that the CubeN rules add to or subtract from angle.
	/// </summary>
	float o = 1, ang = 30;
	/// <summary>
	/// When true at the top of Update, both front colliders get brakeTorque br. Update clears it
	/// right after, and within this class only phase 5 sets it true again, so braking lands one
	/// frame after it is requested.
	/// </summary>
	public static bool brake;
	/// <summary>
	/// WheelAccel is the motor torque at accel 1. br is the brake torque: 200 at start, lowered to
	/// 80 in phase 5 and raised back when phase 5 releases. wheelAng is the steering numerator that
	/// Update resets to 400, 40 or 20. yb is the height at which the car counts as grounded.
	/// </summary>
	float WheelAccel=51, br=200, wheelAng = 200, yb = 0.66f;
	/// <summary>
	/// Degrees the wheel meshes turn per frame for each unit of horizontal speed.
	/// </summary>
	public float ks = 4;
	/// <summary>
	/// Per-level base limits set once in Start; these are the values restored whenever a phase
	/// releases its own limit.
	/// </summary>
	float MaxGroundSpeed, MaxSpeed, MaxBackSpeed, MaxGroundBackSpeed;
	/// <summary>
	/// Live limits read by the torque code near the top of Update. The phase logic at the bottom
	/// rewrites them, so the torque code always uses the previous frame's decision.
	/// </summary>
	float maxGroundSpeed, maxSpeed, maxBackSpeed, maxGroundBackSpeed;
	/// <summary>
	/// Front collider yaw at full steer, derived from wheelAng and the current speed.
	/// </summary>
	float WheelRotateAngle;
	/// <summary>
	/// 1 when the car moved along the axis it faces since the last frame, -1 when it moved against
	/// it, 0 when nearly still.
	/// </summary>
	int direction;
	/// <summary>
	/// back marks a reversing run. collide and backCollide arm once the car goes faster than 0.9
	/// forward or backward. left and right record which side point phase 1 heads for.
	/// </summary>
	bool back=false, collide = false, backCollide = false, left = false, right = false;
	/// <summary>
	/// posX and posZ hold the previous frame's position for the direction test; xStop and zStop
	/// mark where reversing began; the rest cache this car's F, B, R and L points.
	/// </summary>
	float posX, posZ, xStop, zStop, xF, zF, xB, zB, xR, zR, xL, zL;
	/// <summary>
	/// Distances from this car's centre to BotControl's centre and to its L, R, F, R2, L2 and B
	/// points, recomputed late in every Update.
	/// </summary>
	public static float distance, distanceL, distanceR, distanceF, distanceR2, distanceL2, distanceB;
	/// <summary>
	/// 0 patrol by trigger headings, 10 head for BotControl's B point, 1 head for its L or R point,
	/// 2 head for its L2 or R2 point, 3 copy its heading, 4 hold near its F point, 5 brake.
	/// </summary>
	public static int phase;
	/// <summary>
	/// Distances from this car's F, B, R and L points to BotControl's centre; comparing them shows
	/// which end or side of this car is nearest that centre.
	/// </summary>
	public static float disF, disB, disR, disL;
	/// <summary>
	/// angle is the target heading in degrees, on the same 0 to 360 scale as eulerAngles.y; speed
	/// is this car's horizontal speed, published as a static.
	/// </summary>
	public static float xBot, zBot, angle, speed;

	// Use this for initialization
	public static bool start = true;
	/// <summary>
	/// Sets the per-level limits, initial throttle and first patrol heading, then picks a side from
	/// whatever the static distances hold at that moment.
	/// </summary>
	void Start () 
	{
		if (CarControl.lvl == 1)
		{
			// Only levels 1 and 4 assign limits here; for other values of CarControl.lvl the four
			// base limits keep their float default of 0.
			MaxSpeed = 52; MaxGroundSpeed = 38; MaxBackSpeed = 13; MaxGroundBackSpeed = 10;
			
		}
		if (CarControl.lvl == 4)
		{
			MaxSpeed = 50; MaxGroundSpeed = 37; MaxBackSpeed = 13; MaxGroundBackSpeed = 10;
			
		}
		// Copy the base limits into the live ones; the phases change the live values and later
		// restore them from these.
		maxSpeed = MaxSpeed;
		maxGroundSpeed = MaxGroundSpeed;
		maxBackSpeed = MaxBackSpeed;
		maxGroundBackSpeed = MaxGroundBackSpeed;
		ch = new System.Random ();
		// Full throttle, target heading 10 and route code 1, so the heading controller in Update
		// is active from the first frame.
		accel = 1;
		trigger = 1;
		angle = 10;
		// Chooses the nearer side point. Until some Update has computed them, both statics are 0,
		// so only the second test passes and right is set.
		if (distanceL < distanceR)
		{
			left = true;
		} 
		if (distanceL >= distanceR)
		{
			right = true;
		} 
		// Puts the centre of mass at the body's local origin instead of the one Unity computes
		// from the colliders.
		this.rigidbody.centerOfMass = new Vector3 (0, 0, 0);
	
	}
	
	// Update is called once per frame
	
	
	void Update () 
	{


		// The yaw circle is cut into four 90-degree sectors. In each sector the car faces mostly
		// along one world axis, so comparing the position on that axis with last frame's value
		// gives the direction. At yaw 20 the car faces +z, so a z that grew since the last frame
		// gives 1.
		if (this.transform.localEulerAngles.y <= 45 || this.transform.localEulerAngles.y >= 315)
		{
			if (this.transform.position.z > posZ) 
			{
				direction = 1;
			}
			else 
			{
				direction = -1;
			}
		}
		// Sector 45 to 135 faces +x, so a growing x means forward.
		if (this.transform.localEulerAngles.y > 45)
		{
			if (this.transform.localEulerAngles.y < 135)
			{
				if (this.transform.position.x > posX) 
				{
					direction = 1;
				}
				else 
				{
					direction = -1;
				}
			}
		}
		// Sector 135 to 225 faces -z, so a shrinking z means forward.
		if (this.transform.localEulerAngles.y >= 135)
		{
			if (this.transform.localEulerAngles.y < 225)
			{
				if (this.transform.position.z < posZ) 
				{
					direction = 1;
				}
				else 
				{
					direction = -1;
				}
			}
		}
		// Sector 225 to 315 faces -x, so a shrinking x means forward.
		if (this.transform.localEulerAngles.y >= 225)
		{
			if (this.transform.localEulerAngles.y < 315)
			{
				if (this.transform.position.x < posX) 
				{
					direction = 1;
				}
				else 
				{
					direction = -1;
				}
			}
		}



		
		// Horizontal speed only; vertical velocity from bumps or falls is left out.
		speed = Mathf.Sqrt(rigidbody.velocity.x * rigidbody.velocity.x + rigidbody.velocity.z * rigidbody.velocity.z);
		// Below 0.01 the direction is treated as unknown. That stops the wheel spin and sends the
		// torque code to its non-forward branch.
		if (speed < 0.01)
		{
			direction = 0;
		}
		// Stored after the direction test, so the next frame compares against this frame's
		// position.
		posX = this.transform.position.x;
		posZ = this.transform.position.z;
		// Steering lock shrinks as speed rises, using the wheelAng set near the end of the
		// previous Update. With wheelAng 400, speed 0 gives 44.4 degrees and speed 31 gives 10;
		// with wheelAng 20 and speed 11 it gives 1 degree.
		WheelRotateAngle = wheelAng / (speed + 9);
		
		// The visual wheels turn by speed times ks degrees per frame, forward or backward by
		// direction; at direction 0 they stay put.
		if (direction == 1)
		{
			wheelBL.transform.Rotate (Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
			wheelBR.transform.Rotate (Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
			wheelFL.transform.Rotate (Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
			wheelFR.transform.Rotate (Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
		}
		if (direction == -1)
		{
			wheelBL.transform.Rotate (-Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
			wheelBR.transform.Rotate (-Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
			wheelFL.transform.Rotate (-Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
			wheelFR.transform.Rotate (-Mathf.Sqrt (rigidbody.velocity.z * rigidbody.velocity.z + rigidbody.velocity.x * rigidbody.velocity.x) * ks, 0, 0);
		}

		// Caps reverse throttle. Reversing sets accel to -1 after the torque for the frame is
		// already set, so the next frame drives at -0.4: 51 times -0.4 is -20.4 torque, cut to -17
		// by the division by 1.2 when direction is not 1.
		if (accel < -0.4)
		{
			accel = -0.4f;
		}

		// Before CarControl.start is set the car gets no throttle; once it is set, the shared
		// start flag restores full throttle one time only.
		if (!CarControl.start)
		{
			accel = 0;
		}
		else if (start)
		{
			accel = 1;
			start = false;
		}

		// Ground speed limit. The car counts as grounded when its height lies strictly between yb
		// - 0.01 and yb + 0.019, which is 0.65 to 0.679 with yb 0.66. When grounded and above
		// maxGroundSpeed going forward, or above maxGroundBackSpeed going backward, drive stops
		// and a brake torque of 60 is applied.
		if (this.transform.position.y > yb - 0.01 && this.transform.position.y < yb + 0.019 && speed > maxGroundSpeed && direction == 1) 
		{
			CFR.GetComponent<WheelCollider> ().motorTorque = 0;
			CFL.GetComponent<WheelCollider> ().motorTorque = 0;
			CFR.GetComponent<WheelCollider> ().brakeTorque = 60;
			CFL.GetComponent<WheelCollider> ().brakeTorque = 60;
		} 
		else if (this.transform.position.y > yb - 0.01 && this.transform.position.y < yb + 0.019 && speed > maxGroundBackSpeed && direction == -1) 
		{
			CFR.GetComponent<WheelCollider> ().motorTorque = 0;
			CFL.GetComponent<WheelCollider> ().motorTorque = 0;
			CFR.GetComponent<WheelCollider> ().brakeTorque = 60;
			CFL.GetComponent<WheelCollider> ().brakeTorque = 60;
		} 
		else 
		{
			// Otherwise drive at full torque when moving forward, or at torque divided by 1.2 when
			// direction is -1 or 0, and release the brake.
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
			CFR.GetComponent<WheelCollider>().brakeTorque = 0;
			CFL.GetComponent<WheelCollider>().brakeTorque = 0;
		}


		// Overall forward limit, checked whether grounded or not. Below it, a forward car gets
		// motor torque back even if the ground check above cut it, while the brake torque of 60
		// set there stays for this frame.
		if (direction == 1 && speed > maxSpeed) 
		{
			CFR.GetComponent<WheelCollider> ().motorTorque = 0;
			CFL.GetComponent<WheelCollider> ().motorTorque = 0;
			CFR.GetComponent<WheelCollider> ().brakeTorque = 60;
			CFL.GetComponent<WheelCollider> ().brakeTorque = 60;
		} 
		else if (direction == 1)
		{
			CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
			CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
		}
		
		// The reverse limit cuts motor torque only; the brake torque stays as set above.
		if (direction == -1 && speed > maxBackSpeed)
		{
			CFR.GetComponent<WheelCollider>().motorTorque = 0;
			CFL.GetComponent<WheelCollider>().motorTorque = 0;
		}
		
		// Both front colliders turn by the same angle. steer still holds the value written by the
		// previous Update or by OnTriggerStay; for example, steer -1 with WheelRotateAngle 10 sets
		// a local yaw of -10 degrees.
		CFR.transform.localEulerAngles = new Vector3 (0, WheelRotateAngle * steer, 0);
		CFL.transform.localEulerAngles = new Vector3 (0, WheelRotateAngle * steer, 0);

		// The flag was set at the end of an earlier frame, so phase 5 braking takes effect here
		// with br 80, replacing the 60 or 0 brake torque set above.
		if (brake)
		{
			CFR.GetComponent <WheelCollider>().brakeTorque = br;
			CFL.GetComponent <WheelCollider>().brakeTorque = br;
		}

		// Arms the stuck check once the car has gone faster than 0.9 forward.
		if (speed > 0.9 && direction == 1) 
		{
			collide = true;
		}

		if (speed > 0.9f && direction == -1) 
		{
			backCollide = true;
		}

		// A forward run that drops below 0.9, whether from a hit or from braking, starts reversing
		// and records where the car stopped.
		if (collide && speed < 0.9f) 
		{
			back = true;
			collide = false;
			xStop = this.transform.position.x;
			zStop = this.transform.position.z;
		}

		// Ends a reversing run once the car has gone backward, slowed below 0.9 and is more than
		// 10 from BotControl's centre. distance is still last frame's value here.
		if (backCollide && speed < 0.9f && distance > 10) 
		{
			back = false;
			backCollide = false;
			accel = 1;
			trigger = 0;
			steer = 0;
		}

		// Reversing uses full positive lock and negative throttle (clamped to -0.4 next frame). It
		// clears trigger so the patrol heading controller does not run while reversing.
		if (back) 
		{
			trigger = 0;
			steer = 1;
			accel = -1;

			// Reversing stops after the car moves more than 8 from the stop point or goes faster
			// than 6. After either exit trigger is 0, so in phase 0 steer stays 0 until a trigger
			// volume sets a new route code.
			if (Mathf.Sqrt((xStop - this.transform.position.x) * (xStop - this.transform.position.x) + (zStop - this.transform.position.z) * (zStop - this.transform.position.z)) > 8 || speed > 6)
			{
				back = false;
				backCollide = false;
				accel = 1;
				trigger = 0;
				steer = 0;
			}
		}

		// Cleared once applied, so braking lasts only while a phase keeps asking for it; phase 5
		// sets it again further down.
		brake = false;

		// Heading controller: steers toward angle the shorter way round, with a dead band of o
		// degrees. It runs only when not reversing and either a route code is set or a pursuit
		// phase is active; otherwise steer keeps its last value.
		if (!back) 
		{
			if (trigger > 0 || phase > 0) 
			{
				// Goal between 1 and 180: yaws from angle + 1 up to angle + 180 turn toward lower
				// yaw, the rest turn toward higher yaw. For angle 90, yaw 120 gives -1, yaw 30 or
				// 300 gives 1, and yaw 90.5 gives 0.
				if (angle <= 180 && angle >= o) 
				{
					if (this.transform.eulerAngles.y < angle + 180 && this.transform.eulerAngles.y > angle + o) 
					{
						steer = -1;
					} 
					else if (this.transform.eulerAngles.y >= angle + 180 || this.transform.eulerAngles.y < angle - o)
					{
						steer = 1;
					}
					else
					{
						steer = 0;
					}
				}
				// Goal between 180 and 359, the mirror case. For angle 270, yaw 200 gives 1, and
				// yaw 300 or 60 gives -1.
				if (angle > 180 && angle <= 360-o)
				{
					if (this.transform.eulerAngles.y > angle - 180 && this.transform.eulerAngles.y < angle - o)
					{
						steer = 1;
					} 
					else if (this.transform.eulerAngles.y <= angle - 180 || this.transform.eulerAngles.y > angle + o)
					{
						steer = -1;
					}
					else
					{
						steer = 0;
					}
				}
				// Goal below 1, including slightly negative values such as currentAng minus an
				// offset. Yaws up to 180 above the goal turn down and the rest turn up, with a
				// dead band across the 0/360 seam. For angle -3, yaw 10 gives -1, yaw 200 gives 1
				// and yaw 357 gives 0.
				if (angle < o)
				{
					steer = 0;
					if (this.transform.eulerAngles.y <= 180 + angle)
					{
						if (this.transform.eulerAngles.y > angle + o)
						{
							steer = -1; 
						}
					}
					if (this.transform.eulerAngles.y > 180 + angle)
					{
						if (this.transform.eulerAngles.y < 360 + angle - o)
						{
							steer = 1; 
						}
					}
				}
				// Goal above 359, such as 360 from the bearing formula or currentAng plus an
				// offset; the same rule shifted. For angle 360, yaw 270 gives 1 and yaw 30 gives
				// -1.
				if (angle > 360-o)
				{
					steer = 0;
					if (this.transform.eulerAngles.y >= angle - 180)
					{
						if (this.transform.eulerAngles.y < angle - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y > angle + o - 360)
					{
						if (this.transform.eulerAngles.y < angle - 180)
						{
							steer = -1;
						}
					}
				}
			}
		}

		// Cache this car's reference points for the distance calculations below.
		xF = F.transform.position.x;
		zF = F.transform.position.z;
		xB = B.transform.position.x;
		zB = B.transform.position.z;
		xL = L.transform.position.x;
		zL = L.transform.position.z;
		xR = R.transform.position.x;
		zR = R.transform.position.z;

		// Steering numerator for the next frame: 400 by default, 40 within 15 degrees of the goal
		// and 20 within 5, so the lock narrows near the target heading. The first two cases
		// measure across the 0/360 seam: yaw 5 with angle 358 gives a gap of 7, so wheelAng
		// becomes 40.
		wheelAng = 400;
		if (this.transform.eulerAngles.y < 90 && angle > 270)
		{
			if (Mathf.Abs (angle - 360 - this.transform.eulerAngles.y) < 15)
			{
				wheelAng = 40;
			}
		}
		else if (this.transform.eulerAngles.y > 270 && angle < 90)
		{
			if (Mathf.Abs (angle - this.transform.eulerAngles.y + 360) < 15)
			{
				wheelAng = 40;
			}
		}
		else
		{
			if (Mathf.Abs (angle - this.transform.eulerAngles.y) < 15)
			{
				wheelAng = 40;
			}
		}
		// The same comparison with a 5-degree window. It runs second, so 20 replaces 40 when both
		// match.
		if (this.transform.eulerAngles.y < 90 && angle > 270)
		{
			if (Mathf.Abs (angle - 360 - this.transform.eulerAngles.y) < 5)
			{
				wheelAng = 20;
			}
		}
		else if (this.transform.eulerAngles.y > 270 && angle < 90)
		{
			if (Mathf.Abs (angle - this.transform.eulerAngles.y + 360) < 5)
			{
				wheelAng = 20;
			}
		}
		else
		{
			if (Mathf.Abs (angle - this.transform.eulerAngles.y) < 5)
			{
				wheelAng = 20;
			}
		}
		// Restores base limits in phases 1 and 10 when more than 30 away, using last frame's
		// distance.
		if (phase == 1 && distance > 30)
		{
			maxSpeed = MaxSpeed;
			maxGroundSpeed = MaxGroundSpeed;
		}
		if (phase == 10 && distance > 30)
		{
			maxSpeed = MaxSpeed;
			maxGroundSpeed = MaxGroundSpeed;
		}
		// Each dis value runs from one of this car's reference points to BotControl's centre,
		// measured in the x-z plane only.
		disF = Mathf.Sqrt ((xF - BotControl.xBot) * (xF - BotControl.xBot) + (zF - BotControl.zBot) * (zF - BotControl.zBot));
		disB = Mathf.Sqrt ((xB - BotControl.xBot) * (xB - BotControl.xBot) + (zB - BotControl.zBot) * (zB - BotControl.zBot));
		disR = Mathf.Sqrt ((xR - BotControl.xBot) * (xR - BotControl.xBot) + (zR - BotControl.zBot) * (zR - BotControl.zBot));
		disL = Mathf.Sqrt ((xL - BotControl.xBot) * (xL - BotControl.xBot) + (zL - BotControl.zBot) * (zL - BotControl.zBot));
		// distance is centre to centre. The next six lines run from this car's centre to
		// BotControl's L, R, F, B, L2 and R2 points, and the phase logic below compares them to
		// place this car relative to those points.
		distance = Mathf.Sqrt ((BotControl.xBot - this.transform.position.x) * (BotControl.xBot - this.transform.position.x) + (BotControl.zBot - this.transform.position.z) * (BotControl.zBot - this.transform.position.z));
		distanceL = Mathf.Sqrt ((BotControl.xL - this.transform.position.x) * (BotControl.xL - this.transform.position.x) + (BotControl.zL - this.transform.position.z) * (BotControl.zL - this.transform.position.z));
		distanceR = Mathf.Sqrt ((BotControl.xR - this.transform.position.x) * (BotControl.xR - this.transform.position.x) + (BotControl.zR - this.transform.position.z) * (BotControl.zR - this.transform.position.z));
		distanceF = Mathf.Sqrt ((BotControl.xF - this.transform.position.x) * (BotControl.xF - this.transform.position.x) + (BotControl.zF - this.transform.position.z) * (BotControl.zF - this.transform.position.z));
		distanceB = Mathf.Sqrt ((BotControl.xB - this.transform.position.x) * (BotControl.xB - this.transform.position.x) + (BotControl.zB - this.transform.position.z) * (BotControl.zB - this.transform.position.z));
		distanceL2 = Mathf.Sqrt ((BotControl.xL2 - this.transform.position.x) * (BotControl.xL2 - this.transform.position.x) + (BotControl.zL2 - this.transform.position.z) * (BotControl.zL2 - this.transform.position.z));
		distanceR2 = Mathf.Sqrt ((BotControl.xR2 - this.transform.position.x) * (BotControl.xR2 - this.transform.position.x) + (BotControl.zR2 - this.transform.position.z) * (BotControl.zR2 - this.transform.position.z));
		// Beyond 1000, pursuit drops back to patrol.
		if (distance > 1000)
		{
			phase = 0;
		}

		// Pursuit starts from patrol once within 1000 with collide armed, which happens after this
		// car has driven forward faster than 0.9.
		if (phase == 0 && distance <= 1000 && collide == true)
		{
			phase = 10;
		}

		// A win or a loss returns to phase 0, which is also the only phase in which the trigger
		// volumes steer.
		if (CarControl.win || Timer.loss)
		{
			phase = 0;
		}
		// Stop when within 50, this car's front point is nearer BotControl's centre than its side
		// points, and this car's centre is nearer BotControl's F point than its L and R points;
		// otherwise restore the base limits. The phase blocks below can overwrite either result in
		// the same frame.
		if (distance < 50 && disF < disL && disF < disR && distanceF < distanceL && distanceF < distanceR)
		{
			maxSpeed = 0f;
			maxGroundSpeed = 0f;
		}
		else
		{
			maxSpeed = MaxSpeed;
			maxGroundSpeed = MaxGroundSpeed;
		}
		// Reversing drops to phase 0; pursuit can come back only through phase 10.
		if (back)
		{
			phase = 0;
		}
		// Phase 10 heads for BotControl's B point. The phase tests run in order, so a switch to 1
		// runs the phase 1 block in this same frame, while a later block setting phase back to 10
		// waits for the next Update.
		if (phase == 10)
		{
			brake = false;
			if (BotControl.zB > this.gameObject.transform.position.z)
			{
				if (BotControl.xB >= this.gameObject.transform.position.x)
				{
					// Bearing as a yaw with 0 along +z and 90 along +x, from the atan of the x
					// offset over the z offset, fixed up per quadrant. For dx 5 and dz 5 it gives
					// 45; dx 5, dz -5 gives 135; dx -5, dz -5 gives 225; dx -5, dz 5 gives 315.
					// With dx 0 and dz positive, the first case gives 0 and the fourth then
					// overwrites it with 360.
					angle = Mathf.Atan ((BotControl.xB - this.transform.position.x) / (BotControl.zB - this.transform.position.z)) * 180 / Mathf.PI;
				}
			}
			if (BotControl.zB < this.gameObject.transform.position.z)
			{
				if (BotControl.xB >= this.gameObject.transform.position.x)
				{
					angle = 180 - Mathf.Atan ((BotControl.xB - this.transform.position.x) / (this.transform.position.z - BotControl.zB)) * 180 / Mathf.PI;
				}		
			}
			if (BotControl.zB < this.gameObject.transform.position.z)
			{
				if (BotControl.xB <= this.gameObject.transform.position.x)
				{
					angle = 180 + Mathf.Atan ((this.transform.position.x - BotControl.xB) / (this.transform.position.z - BotControl.zB)) * 180 / Mathf.PI;
				}
			}
			if (BotControl.zB > this.gameObject.transform.position.z)
			{
				if (BotControl.xB <= this.gameObject.transform.position.x)
				{
					angle = 360 - Mathf.Atan ((this.transform.position.x - BotControl.xB) / (BotControl.zB - this.transform.position.z)) * 180 / Mathf.PI;
				}
			}
			// With dz exactly 0 none of the atan cases match; these set 90 or 270, and with both
			// offsets 0 angle keeps its previous value.
			if (BotControl.zB == this.gameObject.transform.position.z)
			{
				if (BotControl.xB > this.gameObject.transform.position.x)
				{
					angle = 90;
				}
			}
			if (BotControl.zB == this.gameObject.transform.position.z)
			{
				if (BotControl.xB < this.gameObject.transform.position.x)
				{
					angle = 270;
				}
			}
			// Within 15 of the B point, copy BotControl's heading and cap speed at its speed plus
			// 5 instead of aiming at the point.
			if (distanceB < 15)
			{
				angle = BotControl.currentAng;
				maxSpeed = BotControl.speed + 5;
				maxGroundSpeed = BotControl.speed + 5;
			}
			else
			{
				maxSpeed = MaxSpeed;
				maxGroundSpeed = MaxGroundSpeed;
			}
			// Within 4 of the B point, move on to phase 1.
			if (distanceB < 4)
			{
				phase = 1;
			}
			if (distanceB < 4)
			{
				phase = 1;
			}
			// If already more than 9 away and nearer BotControl's F point than its L2 and R2
			// points, go straight to phase 4.
			if (distance > 9 && distanceF < distanceL2 && distanceF < distanceR2)
			{
				phase = 4;
			}
		}
		// Phase 1 heads for BotControl's L or R point.
		if (phase == 1)
		{
			// The side switches only when one point is nearer by more than 4.5, so small changes
			// do not flip it every frame. With distanceL 10 and distanceR 16 the gap is 6 and left
			// is chosen; with 10 and 13 the previous side stays.
			if (Mathf.Abs (distanceL - distanceR) > 4.5f)
			{
				if (distanceL > distanceR) 
				{
					right = true;
					left = false;
				} 
				if (distanceL < distanceR) 
				{
					left = true;
					right = false;
				} 
			}
			// Same quadrant bearing as phase 10, aimed at the L point.
			if (left)
			{
				if (BotControl.zL > this.gameObject.transform.position.z)
				{
					if (BotControl.xL >= this.gameObject.transform.position.x)
					{
						angle = Mathf.Atan ((BotControl.xL - this.transform.position.x) / (BotControl.zL - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zL < this.gameObject.transform.position.z)
				{
					if (BotControl.xL >= this.gameObject.transform.position.x)
					{
						angle = 180 - Mathf.Atan ((BotControl.xL - this.transform.position.x) / (this.transform.position.z - BotControl.zL)) * 180 / Mathf.PI;
					}		
				}
				if (BotControl.zL < this.gameObject.transform.position.z)
				{
					if (BotControl.xL <= this.gameObject.transform.position.x)
					{
						angle = 180 + Mathf.Atan ((this.transform.position.x - BotControl.xL) / (this.transform.position.z - BotControl.zL)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zL > this.gameObject.transform.position.z)
				{
					if (BotControl.xL <= this.gameObject.transform.position.x)
					{
						angle = 360 - Mathf.Atan ((this.transform.position.x - BotControl.xL) / (BotControl.zL - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zL == this.gameObject.transform.position.z)
				{
					if (BotControl.xL > this.gameObject.transform.position.x)
					{
						angle = 90;
					}
				}
				if (BotControl.zL == this.gameObject.transform.position.z)
				{
					if (BotControl.xL < this.gameObject.transform.position.x)
					{
						angle = 270;
					}
				}

			}
			else if (right)
			{
				if (BotControl.zR > this.gameObject.transform.position.z)
				{
					if (BotControl.xR >= this.gameObject.transform.position.x)
					{
						angle = Mathf.Atan ((BotControl.xR - this.transform.position.x) / (BotControl.zR - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zR < this.gameObject.transform.position.z)
				{
					if (BotControl.xR >= this.gameObject.transform.position.x)
					{
						angle = 180 - Mathf.Atan ((BotControl.xR - this.transform.position.x) / (this.transform.position.z - BotControl.zR)) * 180 / Mathf.PI;
					}		
				}
				if (BotControl.zR < this.gameObject.transform.position.z)
				{
					if (BotControl.xR <= this.gameObject.transform.position.x)
					{
						angle = 180 + Mathf.Atan ((this.transform.position.x - BotControl.xR) / (this.transform.position.z - BotControl.zR)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zR > this.gameObject.transform.position.z)
				{
					if (BotControl.xR <= this.gameObject.transform.position.x)
					{
						angle = 360 - Mathf.Atan ((this.transform.position.x - BotControl.xR) / (BotControl.zR - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zR == this.gameObject.transform.position.z)
				{
					if (BotControl.xR > this.gameObject.transform.position.x)
					{
						angle = 90;
					}
				}
				if (BotControl.zR == this.gameObject.transform.position.z)
				{
					if (BotControl.xR < this.gameObject.transform.position.x)
					{
						angle = 270;
					}
				}
			}
			// Within 30, when this car's centre is nearer BotControl's F point than its B, L and R
			// points, and this car's own B point is the one nearest BotControl's centre, go to
			// phase 4.
			if (distance < 30)
			{
				if (distanceB > distanceF && distanceL > distanceF && distanceR > distanceF && disB < disF && disB < disL && disB < disR)
				{
					phase = 4;
				}
			}
			// Within 50, if this car's heading differs from BotControl's currentAng by more than
			// 40 degrees, measured across the 0/360 seam, copy that heading and cap speed at 4.
			// For yaw 10 and currentAng 300 the gap is |300 - 360 - 10| = 70.
			if (distance < 50)
			{
				if (this.transform.eulerAngles.y < 90 && BotControl.currentAng > 270)
				{
					if (Mathf.Abs (BotControl.currentAng - 360 - this.transform.eulerAngles.y) > 40)
					{
						angle = BotControl.currentAng;
						maxSpeed = 4;
						maxGroundSpeed = 4;
					}
				}
				else if (this.transform.eulerAngles.y > 270 && BotControl.currentAng < 90)
				{
					if (Mathf.Abs (BotControl.currentAng - this.transform.eulerAngles.y + 360) > 40)
					{
						angle = BotControl.currentAng;
						maxSpeed = 4;
						maxGroundSpeed = 4;
					}
				}
				else
				{
					if (Mathf.Abs (BotControl.currentAng - this.transform.eulerAngles.y) > 40)
					{
						angle = BotControl.currentAng;
						maxSpeed = 4;
						maxGroundSpeed = 4;
					}
				}
				// Within 6, cap speed 3 above BotControl's speed; otherwise use the base limits.
				if (distance < 6)
				{
					maxSpeed = BotControl.speed + 3;
					maxGroundSpeed = BotControl.speed + 3;
				}
				else
				{
					maxSpeed = MaxSpeed;
					maxGroundSpeed = MaxGroundSpeed;
				}
			}
			// Within 4 of either side point, go to phase 2.
			if (distanceL < 4)
			{
				phase = 2;
			}
			if (distanceR < 4)
			{
				phase = 2;
			}
		}
		// Phase 2 heads for the L2 point when this car is nearer BotControl's L point than its R
		// point, otherwise for R2.
		if (phase == 2)
		{
			if (distanceL < distanceR)
			{
				if (BotControl.zL2 > this.gameObject.transform.position.z)
				{
					if (BotControl.xL2 >= this.gameObject.transform.position.x)
					{
						angle = Mathf.Atan ((BotControl.xL2 - this.transform.position.x) / (BotControl.zL2 - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zL2 < this.gameObject.transform.position.z)
				{
					if (BotControl.xL2 >= this.gameObject.transform.position.x)
					{
						angle = 180 - Mathf.Atan ((BotControl.xL2 - this.transform.position.x) / (this.transform.position.z - BotControl.zL2)) * 180 / Mathf.PI;
					}		
				}
				if (BotControl.zL2 < this.gameObject.transform.position.z)
				{
					if (BotControl.xL2 <= this.gameObject.transform.position.x)
					{
						angle = 180 + Mathf.Atan ((this.transform.position.x - BotControl.xL2) / (this.transform.position.z - BotControl.zL2)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zL2 > this.gameObject.transform.position.z)
				{
					if (BotControl.xL2 <= this.gameObject.transform.position.x)
					{
						angle = 360 - Mathf.Atan ((this.transform.position.x - BotControl.xL2) / (BotControl.zL2 - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zL2 == this.gameObject.transform.position.z)
				{
					if (BotControl.xL2 > this.gameObject.transform.position.x)
					{
						angle = 90;
					}
				}
				if (BotControl.zL2 == this.gameObject.transform.position.z)
				{
					if (BotControl.xL2 < this.gameObject.transform.position.x)
					{
						angle = 270;
					}
				}
			}
			else
			{
				if (BotControl.zR2 > this.gameObject.transform.position.z)
				{
					if (BotControl.xR2 >= this.gameObject.transform.position.x)
					{
						angle = Mathf.Atan ((BotControl.xR2 - this.transform.position.x) / (BotControl.zR2 - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zR2 < this.gameObject.transform.position.z)
				{
					if (BotControl.xR2 >= this.gameObject.transform.position.x)
					{
						angle = 180 - Mathf.Atan ((BotControl.xR2 - this.transform.position.x) / (this.transform.position.z - BotControl.zR2)) * 180 / Mathf.PI;
					}		
				}
				if (BotControl.zR2 < this.gameObject.transform.position.z)
				{
					if (BotControl.xR2 <= this.gameObject.transform.position.x)
					{
						angle = 180 + Mathf.Atan ((this.transform.position.x - BotControl.xR2) / (this.transform.position.z - BotControl.zR2)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zR2 > this.gameObject.transform.position.z)
				{
					if (BotControl.xR2 <= this.gameObject.transform.position.x)
					{
						angle = 360 - Mathf.Atan ((this.transform.position.x - BotControl.xR2) / (BotControl.zR2 - this.transform.position.z)) * 180 / Mathf.PI;
					}
				}
				if (BotControl.zR2 == this.gameObject.transform.position.z)
				{
					if (BotControl.xR2 > this.gameObject.transform.position.x)
					{
						angle = 90;
					}
				}
				if (BotControl.zR2 == this.gameObject.transform.position.z)
				{
					if (BotControl.xR2 < this.gameObject.transform.position.x)
					{
						angle = 270;
					}
				}
			}
			// Cap speed 4 above BotControl's speed while heading for the L2 or R2 point.
			maxSpeed = BotControl.speed + 4;
			maxGroundSpeed = BotControl.speed + 4;
			// More than 20 away, the car stops. If it is then nearer BotControl's B point than its
			// F point by more than 2, the chase restarts at phase 10 next frame. Phases 3 and 4
			// end with the same fallback.
			if (distance > 20)
			{
				maxSpeed = 0f;
				maxGroundSpeed = 0f;
				if (distanceB < distanceF - 2)
				{
					phase = 10;
				}
			}
			// Within 4 of L2 or R2, go to phase 3.
			if (distanceL2 < 4)
			{
				phase = 3;
			}
			if (distanceR2 < 4)
			{
				phase = 3;
			}
		}
		// Phase 3 copies BotControl's heading with speed capped 3 above BotControl's speed.
		if (phase == 3)
		{
			angle = BotControl.currentAng;
			maxSpeed = BotControl.speed + 3;
			maxGroundSpeed = BotControl.speed + 3;
			// More than 8.5 away and nearer BotControl's F point than its L2 and R2 points, move
			// on to phase 4.
			if (distance > 8.5f && distanceF < distanceL2 && distanceF < distanceR2)
			{
				phase = 4;
			}
			if (distance > 20)
			{
				maxSpeed = 0f;
				maxGroundSpeed = 0f;
				if (distanceB < distanceF - 2)
				{
					phase = 10;
				}
			}
		}
		// Phase 4 keeps this car near BotControl's F point, by default with speed capped 0.1 above
		// BotControl's speed.
		if (phase == 4)
		{
			maxSpeed = BotControl.speed + 0.1f;
			maxGroundSpeed = BotControl.speed + 0.1f;
			// When roughly level between BotControl's L and R points (gap under 2), the cap drops
			// the farther ahead this car is. From 9 to 11 it is BotControl's speed minus 2, from
			// 11 to 15 minus 15, and beyond 15 a fixed 2. At distance 12 with BotControl at speed
			// 20 the cap is 5.
			if (distance > 9 && distance <= 11 && Mathf.Abs (distanceL - distanceR) < 2)
			{
				maxSpeed = BotControl.speed-2f;
				maxGroundSpeed = BotControl.speed-2f;
			}
			if (distance > 11 && distance <= 15 && Mathf.Abs (distanceL - distanceR) < 2)
			{
				maxSpeed = BotControl.speed-15;
				maxGroundSpeed = BotControl.speed-15;
			}
			if (distance > 15 && Mathf.Abs (distanceL - distanceR) < 2)
			{
				maxSpeed = 2;
				maxGroundSpeed = 2;
			}
			// Offsets the goal a few degrees from BotControl's heading, positive when nearer its L
			// point. The three tests run in order and each later match overwrites the earlier one,
			// so a gap of 1.2 ends at currentAng + 2. A gap of 0.3 or less leaves angle as it was.
			if (distanceL < distanceR)
			{	
				if (distanceR - distanceL > 1)
				{
					angle = BotControl.currentAng + 6;
				}
				if (distanceR - distanceL > 0.5)
				{
					angle = BotControl.currentAng + 4;
				}
				if (distanceR - distanceL > 0.3)
				{
					angle = BotControl.currentAng + 2;
				}
			}
			// Mirror case with negative offsets when nearer BotControl's R point.
			if (distanceL > distanceR)
			{
				if (distanceL - distanceR > 1)
				{
					angle = BotControl.currentAng - 6;
				}
				if (distanceL - distanceR > 0.5)
				{
					angle = BotControl.currentAng - 4;
				}
				if (distanceL - distanceR > 0.3)
				{
					angle = BotControl.currentAng - 2;
				}
			}
			// Level within 0.25, with the yaw within 5 of BotControl's currentAng as a plain
			// difference, moves on to phase 5.
			if (Mathf.Abs (distanceL - distanceR) < 0.25f)
			{
				if (Mathf.Abs (this.gameObject.transform.eulerAngles.y - BotControl.currentAng) < 5)
				{
					phase = 5;
				}
			}
			if (distance > 20)
			{
				maxSpeed = 0f;
				maxGroundSpeed = 0f;
				if (distanceB < distanceF - 2)
				{
					phase = 10;
				}
			}
		}
		// Phase 5 holds BotControl's heading and brakes with br 80. It caps speed 5 below
		// BotControl's speed, clamped at 0. The brake flag set here is applied at the top of the
		// next Update.
		if (phase == 5)
		{
			angle = BotControl.currentAng;
			br = 80;
			brake = true;
			maxSpeed = BotControl.speed-5;
			maxGroundSpeed = BotControl.speed-5;
			if (maxSpeed < 0)
			{
				maxSpeed = 0;
			}
			if (maxGroundSpeed < 0)
			{
				maxGroundSpeed = 0;
			}
			// Once nearly stopped, release the brake and put br back to 200.
			if (speed < 1)
			{
				br = 200;
				brake = false;
			}
			// If the gap grows past 12, restore base limits, release the brake and return to phase
			// 10.
			if (distance > 12)
			{
				maxSpeed = MaxSpeed;
				maxGroundSpeed = MaxGroundSpeed;
				phase = 10;
				brake = false;
				br = 200;
			}
		}

	}
	/// <summary>
	/// Patrol routing: each named trigger volume sets a target heading, often picked by the current
	/// yaw so the volume acts differently for each direction of travel. Some also set a route code
	/// or make a 50/50 random choice. Every name test runs on its own, and nothing here runs
	/// outside phase 0.
	/// </summary>
	void OnTriggerEnter (Collider collider)
	{
		if (phase == 0)
		{
			// The Triggerl volumes set a fixed heading and route code whatever the yaw.
			if (collider.gameObject.name == "Triggerl1")
			{
				trigger = 26;
				angle = 0;
			}
			if (collider.gameObject.name == "Triggerl2")
			{
				trigger = 7;
				angle = 270;
			}
			if (collider.gameObject.name == "Triggerl3")
			{
				angle = 270;
				trigger = 32;
			}
			if (collider.gameObject.name == "Triggerl4")
			{
				trigger = 10;
				angle = 0;
			}
			if (collider.gameObject.name == "Triggerl5")
			{
				trigger = 30;
				angle = 150;
			}
			if (collider.gameObject.name == "Triggerl6")
			{
				trigger = 1;
				angle = 10;
			}
			if (collider.gameObject.name == "Triggerl7")
			{
				trigger = 35;
				angle = 150;
			}
			if (collider.gameObject.name == "Triggerl8")
			{
				trigger = 24;
				angle = 255;
			}
			// The lettered volumes only pick one of two headings by yaw range. For Trigger1a, yaw
			// 10 or 200 gives 60 and yaw 100 gives 330.
			if (collider.gameObject.name == "Trigger1a")
			{
				if (this.transform.eulerAngles.y < 15 || this.transform.eulerAngles.y > 195)
				{
					angle = 60;
				}
				else
				{
					angle = 330;
				}
			}
			// Yaw ranges can wrap past 0: here, yaw below 145 or above 325 counts as one approach.
			if (collider.gameObject.name == "Trigger4a")
			{
				if (this.transform.eulerAngles.y < 145 || this.transform.eulerAngles.y > 325)
				{
					angle = 90;
				}
				else
				{
					angle = 190;
				}
			}
			if (collider.gameObject.name == "Trigger6a")
			{
				if (this.transform.eulerAngles.y < 195 && this.transform.eulerAngles.y > 15)
				{
					angle = 150;
				}
				else
				{
					angle = 240;
				}
			}
			if (collider.gameObject.name == "Trigger7a")
			{
				if (this.transform.eulerAngles.y < 225 && this.transform.eulerAngles.y > 45)
				{
					angle = 90;
				}
				else
				{
					angle = 350;
				}
			}
			if (collider.gameObject.name == "Trigger11a")
			{
				if (this.transform.eulerAngles.y < 145 || this.transform.eulerAngles.y > 325)
				{
					angle = 100;
				}
				else
				{
					angle = 190;
				}
			}
			if (collider.gameObject.name == "Trigger11b")
			{
				if (this.transform.eulerAngles.y < 190 && this.transform.eulerAngles.y > 10)
				{
					angle = 150;
				}
				else
				{
					angle = 235;
				}
			}
			if (collider.gameObject.name == "Trigger13a")
			{
				if (this.transform.eulerAngles.y < 105 || this.transform.eulerAngles.y > 285)
				{
					angle = 330;
				}
				else
				{
					angle = 240;
				}
			}
			if (collider.gameObject.name == "Trigger16a")
			{
				if (this.transform.eulerAngles.y < 225 && this.transform.eulerAngles.y > 45)
				{
					angle = 180;
				}
				else
				{
					angle = 270;
				}
			}
			if (collider.gameObject.name == "Trigger17a")
			{
				if (this.transform.eulerAngles.y < 135 || this.transform.eulerAngles.y > 315)
				{
					angle = 10;
				}
				else
				{
					angle = 270;
				}
			}
			if (collider.gameObject.name == "Trigger19a")
			{
				if (this.transform.eulerAngles.y < 105 || this.transform.eulerAngles.y > 285)
				{
					angle = 60;
				}
				else
				{
					angle = 150;
				}
			}
			if (collider.gameObject.name == "Trigger20a")
			{
				if (this.transform.eulerAngles.y < 45 || this.transform.eulerAngles.y > 225)
				{
					angle = 0;
				}
				else
				{
					angle = 90;
				}
			}
			if (collider.gameObject.name == "Trigger21a")
			{
				if (this.transform.eulerAngles.y < 120 || this.transform.eulerAngles.y > 300)
				{
					angle = 45;
				}
				else
				{
					angle = 140;
				}
			}
			if (collider.gameObject.name == "Trigger22a")
			{
				if (this.transform.eulerAngles.y < 105 || this.transform.eulerAngles.y > 285)
				{
					angle = 60;
				}
				else
				{
					angle = 150;
				}
			}
			// A plain half split of the yaw circle at 180.
			if (collider.gameObject.name == "Trigger27a")
			{
				if (this.transform.eulerAngles.y < 180)
				{
					angle = 45;
				}
				else
				{
					angle = 315;
				}
			}
			if (collider.gameObject.name == "Trigger27b")
			{
				if (this.transform.eulerAngles.y < 45 || this.transform.eulerAngles.y > 225)
				{
					angle = 10;
				}
				else
				{
					angle = 90;
				}
			}
			if (collider.gameObject.name == "Trigger28a")
			{
				if (this.transform.eulerAngles.y < 30 || this.transform.eulerAngles.y > 210)
				{
					angle = 240;
				}
				else
				{
					angle = 150;
				}
			}
			if (collider.gameObject.name == "Trigger29a")
			{
				if (this.transform.eulerAngles.y < 135 || this.transform.eulerAngles.y > 315)
				{
					angle = 0;
				}
				else
				{
					angle = 270;
				}
			}
			if (collider.gameObject.name == "Trigger30a")
			{
				if (this.transform.eulerAngles.y < 135 || this.transform.eulerAngles.y > 315)
				{
					angle = 350;
				}
				else
				{
					angle = 270;
				}
			}
			if (collider.gameObject.name == "Trigger33a")
			{
				if (this.transform.eulerAngles.y < 195 && this.transform.eulerAngles.y > 15)
				{
					angle = 130;
				}
				else
				{
					angle = 220;
				}
			}
			if (collider.gameObject.name == "Trigger38a")
			{
				if (this.transform.eulerAngles.y < 180)
				{
					angle = 135;
				}
				else
				{
					angle = 225;
				}
			}
			if (collider.gameObject.name == "Trigger38b")
			{
				if (this.transform.eulerAngles.y < 45 || this.transform.eulerAngles.y > 225)
				{
					angle = 270;
				}
				else
				{
					angle = 180;
				}
			}
			if (collider.gameObject.name == "Trigger39a")
			{
				if (this.transform.eulerAngles.y < 235 && this.transform.eulerAngles.y > 55)
				{
					angle = 90;
				}
				else
				{
					angle = 10;
				}
			}
			if (collider.gameObject.name == "Trigger42a")
			{
				if (this.transform.eulerAngles.y < 45 || this.transform.eulerAngles.y > 225)
				{
					angle = 10;
				}
				else
				{
					angle = 90;
				}
			}
			if (collider.gameObject.name == "Trigger44a")
			{
				if (this.transform.eulerAngles.y < 15 || this.transform.eulerAngles.y > 195)
				{
					angle = 330;
				}
				else
				{
					angle = 60;
				}
			}
			if (collider.gameObject.name == "Trigger48a")
			{
				if (this.transform.eulerAngles.y < 90 || this.transform.eulerAngles.y > 270)
				{
					angle = 320;
				}
				else
				{
					angle = 230;
				}
			}

			// Junction volumes: one approach gets a fixed heading and route code, the other a
			// random choice. For Trigger42 reached at yaw 200, a pick of 2 sets 235 and a pick of
			// 1 sets 145.
			if (collider.gameObject.name == "Trigger42")
			{
				if (this.transform.eulerAngles.y < 100 || this.transform.eulerAngles.y > 280)
				{
					trigger = 1;
					angle = 10;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 235;
					}
					if (j == 1)
					{
						angle = 145;
					}
				}
			}
			// Here one of the two picks leaves angle unchanged, so half the time the car keeps its
			// target heading. From the other side it takes heading 190 with route code 19, which
			// Cube1 and Cube2 act on.
			if (collider.gameObject.name == "Trigger4")
			{
				if (this.transform.eulerAngles.y < 100 || this.transform.eulerAngles.y > 280)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 55;
					}
				}
				else
				{
					angle = 190;
					trigger = 19;
				}
			}


			if (collider.gameObject.name == "Trigger2")
			{
				if (this.transform.eulerAngles.y > 10 && this.transform.eulerAngles.y < 190)
				{
					trigger = 2;
					angle = 90;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 235;
					}
					if (j == 1)
					{
						angle = 325;
					}
				}
			}
			// Here the pick also decides the route code: pick 1 only changes the heading to 185,
			// while pick 2 sets code 3 and heading 230.
			if (collider.gameObject.name == "Trigger21")
			{
				if (this.transform.eulerAngles.y > 140 && this.transform.eulerAngles.y < 320)
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 185;
					}
					else
					{
						trigger = 3;
						angle = 230;
					}
				}
				else
				{
					trigger = 20;
					angle = 50;
				}
			}
			// Approached below yaw 180 only the heading changes; otherwise heading 270 with code
			// 21, the code Cube5 and Cube6 act on.
			if (collider.gameObject.name == "Trigger16")
			{
				if (this.transform.eulerAngles.y < 180)
				{
					angle = 135;
				}
				else
				{
					trigger = 21;
					angle = 270;
				}
			}
			if (collider.gameObject.name == "Trigger27")
			{
				if (this.transform.eulerAngles.y > 140 && this.transform.eulerAngles.y < 320)
				{
					angle = 270;
				}
				else
				{
					trigger = 20;
					angle = 50;
				}
			}
			if (collider.gameObject.name == "Trigger24")
			{
				if (this.transform.eulerAngles.y < 100 || this.transform.eulerAngles.y > 280)
				{
					trigger = 1;
					angle = 10;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 145;
					}
					else
					{
						trigger = 22;
						angle = 190;
					}
				}
			}
			if (collider.gameObject.name == "Trigger11")
			{
				if (this.transform.eulerAngles.y < 100 || this.transform.eulerAngles.y > 280)
				{
					angle = 55;
				}
				else
				{
					trigger = 22;
					angle = 190;
				}
			}
			// Approached from the low or high yaw side, pick 1 turns to 285 and pick 2 keeps the
			// current heading; from the other side it takes heading 150 with code 35 for Cube27
			// and Cube28.
			if (collider.gameObject.name == "Trigger15")
			{
				if (this.transform.eulerAngles.y < 60 || this.transform.eulerAngles.y > 240)
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 285;
					}
				}
				else
				{
					trigger = 35;
					angle = 150;
				}
			}
			if (collider.gameObject.name == "Trigger1")
			{
				if (this.transform.eulerAngles.y > 30 && this.transform.eulerAngles.y < 210)
				{
					angle = 105;
				}
				else
				{
					trigger = 23;
					angle = 330;
				}
			}

			if (collider.gameObject.name == "Trigger37")
			{
				if (this.transform.eulerAngles.y < 165 || this.transform.eulerAngles.y > 345)
				{
					trigger = 5;
					angle = 75;
				}
				else
				{
					angle = 300;
				}
			}

			if (collider.gameObject.name == "Trigger12")
			{
				if (this.transform.eulerAngles.y < 165 || this.transform.eulerAngles.y > 345)
				{
					angle = 45;
				}
				else
				{
					angle = 255;
					trigger = 24;
				}
			}
			if (collider.gameObject.name == "Trigger31")
			{
				if (this.transform.eulerAngles.y < 135 || this.transform.eulerAngles.y > 315)
				{
					trigger = 40;
					angle = 45;
				}
				else
				{
					angle = 255;
				}
			}
			if (collider.gameObject.name == "Trigger38")
			{
				if (this.transform.eulerAngles.y < 135 || this.transform.eulerAngles.y > 315)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 90;
					}
				}
				else
				{
					angle = 225;
					trigger = 25;
				}
			}
			if (collider.gameObject.name == "Trigger14")
			{
				if (this.transform.eulerAngles.y > 90 && this.transform.eulerAngles.y < 270)
				{
					angle = 180;
					trigger = 18;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 315;
					}
				}
			}
			if (collider.gameObject.name == "Trigger10")
			{
				if (this.transform.eulerAngles.y > 90 && this.transform.eulerAngles.y < 270)
				{
					angle = 225;
				}
				else
				{
					angle = 0;
					trigger = 26;
				}
			}
			if (collider.gameObject.name == "Trigger29")
			{
				if (this.transform.eulerAngles.y > 180)
				{
					trigger = 7;
					angle = 270;
				}
				else
				{
					angle = 45;
				}
			}
			if (collider.gameObject.name == "Trigger7")
			{
				if (this.transform.eulerAngles.y > 180)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 315;
					}
				}
				else
				{
					angle = 90;
					trigger = 27;
				}
			}
			if (collider.gameObject.name == "Trigger5")
			{
				if (this.transform.eulerAngles.y < 80 || this.transform.eulerAngles.y > 260)
				{
					trigger = 8;
					angle = 350;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 135;
					}
					if (j == 1)
					{
						angle = 225;
					}
				}
			}
			if (collider.gameObject.name == "Trigger23")
			{
				if (this.transform.eulerAngles.y < 80 || this.transform.eulerAngles.y > 260)
				{
					angle = 320;
				}
				else
				{
					angle = 170;
					trigger = 28;
				}
			}
			if (collider.gameObject.name == "Trigger3")
			{
				if (this.transform.eulerAngles.y < 50 || this.transform.eulerAngles.y > 230)
				{
					trigger = 9;
					angle = 320;
				}
				else
				{
					angle = 170;
				}
			}
			// Above yaw 180 it takes heading 270 with code 7. Otherwise pick 1 sets 45 and pick 2
			// sets 90 with code 27; both codes are handled by Cube7 and Cube8.
			if (collider.gameObject.name == "Trigger30")
			{
				if (this.transform.eulerAngles.y > 180)
				{
					trigger = 7;
					angle = 270;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 45;
					}
					else
					{
						angle = 90;
						trigger = 27;
					}
				}
			}
			if (collider.gameObject.name == "Trigger36")
			{
				if (this.transform.eulerAngles.y > 180)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 315;
					}
				}
				else
				{
					angle = 90;
					trigger = 27;
				}
			}
			if (collider.gameObject.name == "Trigger17")
			{
				if (this.transform.eulerAngles.y > 180)
				{
					trigger = 7;
					angle = 270;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 45;
					}
					else
					{
						angle = 90;
						trigger = 27;
					}
				}
			}
			if (collider.gameObject.name == "Trigger20")
			{
				if (this.transform.eulerAngles.y > 180)
				{
					angle = 315;
				}
				else
				{
					angle = 90;
					trigger = 27;
				}
			}
			if (collider.gameObject.name == "Trigger35")
			{
				if (this.transform.eulerAngles.y < 90 || this.transform.eulerAngles.y > 270)
				{
					trigger = 10;
					angle = 0;
				}
				else
				{
					angle = 135;
				}
			}
			if (collider.gameObject.name == "Trigger26")
			{
				if (this.transform.eulerAngles.y < 90 || this.transform.eulerAngles.y > 270)
				{
					angle = 330;
				}
				else
				{
					trigger = 29;
					angle = 180;
				}
			}

			if (collider.gameObject.name == "Trigger44")
			{
				if (this.transform.eulerAngles.y < 60 || this.transform.eulerAngles.y > 240)
				{
					trigger = 11;
					angle = 330;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 180;
					}
					if (j == 1)
					{
						angle = 105;
					}
				}
			}
			if (collider.gameObject.name == "Trigger22")
			{
				if (this.transform.eulerAngles.y < 60 || this.transform.eulerAngles.y > 240)
				{
					angle = 15;
				}
				else
				{
					angle = 150;
					trigger = 30;
				}
			}
			if (collider.gameObject.name == "Trigger9")
			{
				if (this.transform.eulerAngles.y < 150 || this.transform.eulerAngles.y > 330)
				{
					trigger = 12;
					angle = 60;
				}
				else
				{
					angle = 195;
				}
			}
			if (collider.gameObject.name == "Trigger6")
			{
				if (this.transform.eulerAngles.y < 150 || this.transform.eulerAngles.y > 330)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 120;
					}
				}
				else
				{
					angle = 240;
					trigger = 31;
				}
			}
			if (collider.gameObject.name == "Trigger19")
			{
				if (this.transform.eulerAngles.y < 150 || this.transform.eulerAngles.y > 330)
				{
					trigger = 12;
					angle = 60;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 195;
					}
				}
			}
			if (collider.gameObject.name == "Trigger18")
			{
				if (this.transform.eulerAngles.y < 150 || this.transform.eulerAngles.y > 330)
				{
					angle = 90;
				}
				else
				{
					angle = 240;
					trigger = 31;
				}
			}
			if (collider.gameObject.name == "Trigger34")
			{
				if (this.transform.eulerAngles.y < 180)
				{
					trigger = 13;
					angle = 90;
				}
				else
				{
					angle = 255;
				}
			}
			if (collider.gameObject.name == "Trigger25")
			{
				if (this.transform.eulerAngles.y < 180)
				{
					angle = 135;
				}
				else
				{
					angle = 270;
					trigger = 32;
				}
			}
			if (collider.gameObject.name == "Trigger45")
			{
				if (this.transform.eulerAngles.y > 45 && this.transform.eulerAngles.y < 225)
				{
					trigger = 14;
					angle = 135;
				} 
				else
				{
					angle = 270;
				}
			}
			if (collider.gameObject.name == "Trigger46")
			{
				if (this.transform.eulerAngles.y > 45 && this.transform.eulerAngles.y < 225)
				{
					angle = 180;
				}
				else
				{
					angle = 315;
					trigger = 33;
				}
			}
			if (collider.gameObject.name == "Trigger32")
			{
				if (this.transform.eulerAngles.y > 90 && this.transform.eulerAngles.y < 270)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 225;
					}
				}
				else
				{
					angle = 0;
					trigger = 26;
				}
			}
			if (collider.gameObject.name == "Trigger41")
			{
				if (this.transform.eulerAngles.y > 330 || this.transform.eulerAngles.y < 150)
				{
					trigger = 15;
					angle = 60;
				}
				else
				{
					angle = 285;
				}
			}
			if (collider.gameObject.name == "Trigger8")
			{
				if (this.transform.eulerAngles.y > 330 || this.transform.eulerAngles.y < 150)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 15;
					}
					if (j == 1)
					{
						angle = 105;
					}
				}
				else
				{
					angle = 240;
					trigger = 34;
				}
			}
			if (collider.gameObject.name == "Trigger13")
			{
				if (this.transform.eulerAngles.y > 240 || this.transform.eulerAngles.y < 60)
				{
					trigger = 16;
					angle = 330;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 195;
					}
				}
			}
			if (collider.gameObject.name == "Trigger28")
			{
				if (this.transform.eulerAngles.y > 60 && this.transform.eulerAngles.y < 240)
				{
					trigger = 35;
					angle = 150;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 285;
					}
				}
			}
			if (collider.gameObject.name == "Trigger43")
			{
				if (this.transform.eulerAngles.y > 240 || this.transform.eulerAngles.y < 60)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 15;
					}
					if (j == 1)
					{
						angle = 285;
					}
				}
				else
				{
					angle = 150;
					trigger = 35;
				}
			}
			if (collider.gameObject.name == "Trigger40")
			{
				if (this.transform.eulerAngles.y > 320 || this.transform.eulerAngles.y < 140)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 95;
					}
				}
				else
				{
					angle = 230;
					trigger = 36;
				}
			}
			if (collider.gameObject.name == "Trigger33")
			{
				if (this.transform.eulerAngles.y > 230 || this.transform.eulerAngles.y < 50)
				{
					j = ch.Next(1, 3);
					if (j == 2)
					{
						angle = 15;
					}
					if (j == 1)
					{
						angle = 285;
					}
				}
				else
				{
					angle = 140;
					trigger = 37;
				}
			}
			if (collider.gameObject.name == "Trigger39")
			{
				if (this.transform.eulerAngles.y > 280 || this.transform.eulerAngles.y < 100)
				{
					trigger = 1;
					angle = 10;
				}
				else
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 145;
					}
				}
			}
			if (collider.gameObject.name == "Trigger47")
			{
				if (this.transform.eulerAngles.y > 90 && this.transform.eulerAngles.y < 270)
				{
					trigger = 18;
					angle = 180;
				}
				else
				{
					angle = 315;
				}
			}
			if (collider.gameObject.name == "Trigger48")
			{
				if (this.transform.eulerAngles.y > 320 || this.transform.eulerAngles.y < 140)
				{
					angle = 0; 
				}
				else
				{
					angle = 230;
					trigger = 36;
				}
			}
			if (collider.gameObject.name == "Trigger49")
			{
				if (this.transform.eulerAngles.y < 135 || this.transform.eulerAngles.y > 315)
				{
					j = ch.Next(1, 3);
					if (j == 1)
					{
						angle = 0;
					}
				}
				else
				{
					angle = 225;
					trigger = 25;
				}
			}
			// Trigger50 to Trigger56 set a fixed heading and a route code equal to their number.
			// No CubeN rule tests these codes, so only the heading controller in Update uses them.
			if (collider.gameObject.name == "Trigger50")
			{
				angle = 0;
				trigger = 50;
			}
			if (collider.gameObject.name == "Trigger51")
			{
				angle = 180;
				trigger = 51;
			}
			if (collider.gameObject.name == "Trigger52")
			{
				angle = 225;
				trigger = 52;
			}
			if (collider.gameObject.name == "Trigger53")
			{
				angle = 90;
				trigger = 53;
			}
			if (collider.gameObject.name == "Trigger54")
			{
				angle = 135;
				trigger = 54;
			}
			if (collider.gameObject.name == "Trigger55")
			{
				angle = 90;
				trigger = 55;
			}
			if (collider.gameObject.name == "Trigger56")
			{
				angle = 45;
				trigger = 56;
			}
		}
	}
	
	/// <summary>
	/// While inside a CubeN volume during patrol, steers toward a heading offset by ang from angle,
	/// but only when trigger holds one of the two codes paired with that volume. Each matching rule
	/// starts from steer 0, so the car goes straight once within o of the offset heading.
	/// OnTriggerEnter sets each volume's two codes with base headings 180 degrees apart, and the
	/// offset sign depends on both the volume and the code. The heading controller in Update also
	/// writes steer whenever trigger is above 0; the steering line applies whichever value was
	/// written last.
	/// </summary>
	void OnTriggerStay (Collider coll)
	{
		if (phase == 0)
		{
			if (coll.gameObject.name == "Cube1")
			{
				// Goal angle + ang. With angle 190 and ang 30 the goal is 220: yaw 200 gives 1,
				// yaw 250 gives -1 and yaw 220 gives 0.
				if (trigger == 19)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + ang - 180)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y <= angle + ang - 180 || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
				}
				// Goal angle - ang, written past 360. With angle 10 the goal is 340: yaw 100 gives
				// -1 and yaw 300 gives 1.
				if (trigger == 1)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 - ang || this.transform.eulerAngles.y > 360 - ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y < 360 - ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Cube2 uses the opposite offsets to Cube1: code 19 aims at angle - ang (160 for angle
			// 190) and code 1 at angle + ang (40 for angle 10).
			if (coll.gameObject.name == "Cube2")
			{
				if (trigger == 19)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 1)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
					if (this.transform.eulerAngles.y >= 180 + ang + angle || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
				}
			}
			// Code 2 comes with angle 90 from Trigger2 and code 21 with angle 270 from Trigger16.
			// Cube5 aims at 60 for code 2 and at 300 for code 21.
			if (coll.gameObject.name == "Cube5")
			{
				if (trigger == 2)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 21)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < angle + ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube6")
			{
				if (trigger == 2)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 21)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 36 comes with angle 230 from Trigger40 and Trigger48; code 20 comes with angle
			// 50 from Trigger21 and Trigger27.
			if (coll.gameObject.name == "Cube4")
			{
				if (trigger == 36)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y <= angle - 180 + ang || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
				}
				if (trigger == 20)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 - ang || this.transform.eulerAngles.y > 360 - ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y < 360 - ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube3")
			{
				if (trigger == 36)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 20)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
					if (this.transform.eulerAngles.y >= 180 + ang + angle || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
				}
			}
			// Code 37 comes with angle 140 from Trigger33 and code 9 with angle 320 from Trigger3.
			// Cube9 aims at 110 for code 37 and at 350 for code 9.
			if (coll.gameObject.name == "Cube9")
			{
				if (trigger == 37)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 9)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < angle + ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Cube10 uses the opposite offsets: 170 for code 37 and 290 for code 9.
			if (coll.gameObject.name == "Cube10")
			{
				if (trigger == 37)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 9)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 28 comes with angle 170 from Trigger23, so Cube11 aims at 140 for it.
			if (coll.gameObject.name == "Cube11")
			{
				if (trigger == 28)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				// Code 8 comes with angle 350 from Trigger5, so angle + ang passes 360 and the
				// -360 terms put the goal at 20. Yaw 100 gives -1, and yaw 250 or 10 gives 1.
				if (trigger == 8)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle - 360 + ang + o)
						{
							steer = -1;
						}
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang || this.transform.eulerAngles.y < angle - 360 + ang - o)
					{
						steer = 1;
					}
				}
			}
			// Cube12 aims at 200 for code 28 and at 320 for code 8; for code 8, yaw 100 gives -1
			// and yaw 200 gives 1.
			if (coll.gameObject.name == "Cube12")
			{
				if (trigger == 28)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 8)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 35 comes with angle 150 and code 23 with angle 330 from Trigger1. Cube27 aims
			// at 120 for code 35 and at 360 for code 23.
			if (coll.gameObject.name == "Cube27")
			{
				if (trigger == 35)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 23)
				{
					steer = 0;
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < angle + ang - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1;
					}
				}
			}
			if (coll.gameObject.name == "Cube28")
			{
				if (trigger == 35)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 23)
				{
					steer = 0;
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
				}
			}
			// Code 5 comes with angle 75 from Trigger37 and code 24 with angle 255. Cube30 aims at
			// 45 and 285 respectively, and Cube29 at 105 and 225.
			if (coll.gameObject.name == "Cube30")
			{
				if (trigger == 5)
				{
					steer = 0;
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
				}
				if (trigger == 24)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube29")
			{
				if (trigger == 5)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 24)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 40 comes with angle 45 from Trigger31 and code 25 with angle 225 from Trigger38
			// and Trigger49. Cube32 aims at 15 and 255, and Cube31 at 75 and 195.
			if (coll.gameObject.name == "Cube32")
			{
				if (trigger == 40)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < -ang + angle - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > -ang + angle + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 25)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube31")
			{
				if (trigger == 40)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 25)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= -180 - ang + angle)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 15 comes with angle 60 from Trigger41 and code 34 with angle 240 from Trigger8.
			// Cube25 aims at 30 and 270, and Cube26 at 90 and 210.
			if (coll.gameObject.name == "Cube25")
			{
				if (trigger == 15)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < -ang + angle - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > -ang + angle + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 34)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube26")
			{
				if (trigger == 15)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 34)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= -180 - ang + angle)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 27 comes with angle 90 and code 7 with angle 270. Cube8 aims at 60 and 300, and
			// Cube7 at 120 and 240.
			if (coll.gameObject.name == "Cube8")
			{
				if (trigger == 27)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 7)
				{
					steer = 0;
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < angle + ang - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1;
					}
				}
			}
			if (coll.gameObject.name == "Cube7")
			{
				if (trigger == 27)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 7)
				{
					steer = 0;
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
				}
			}
			// Code 18 comes with angle 180 from Trigger14 and Trigger47, and code 26 with angle 0.
			// Cube14 aims at 210 for code 18 and at 330 for code 26.
			if (coll.gameObject.name == "Cube14")
			{
				if (trigger == 18)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y <= angle - 180 + ang || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
				}
				if (trigger == 26)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 - ang || this.transform.eulerAngles.y > 360 - ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y < 360 - ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube13")
			{
				if (trigger == 18)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 26)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
					if (this.transform.eulerAngles.y >= angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
				}
			}
			// Code 14 comes with angle 135 from Trigger45 and code 33 with angle 315 from
			// Trigger46.
			if (coll.gameObject.name == "Cube15")
			{
				if (trigger == 14)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 33)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle - 360 + ang + o)
						{
							steer = -1;
						}
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang || this.transform.eulerAngles.y < angle - 360 + ang - o)
					{
						steer = 1;
					}
				}
			}
			if (coll.gameObject.name == "Cube16")
			{
				if (trigger == 14)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 33)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y <= angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
				}
			}
			// Code 13 comes with angle 90 from Trigger34 and code 32 with angle 270. Cube17 aims
			// at 60 and 300, and Cube18 at 120 and 240.
			if (coll.gameObject.name == "Cube17")
			{
				if (trigger == 13)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 32)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < angle + ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube18")
			{
				if (trigger == 13)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 32)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 12 comes with angle 60 from Trigger9 and Trigger19, and code 31 with angle 240
			// from Trigger6 and Trigger18. Cube19 aims at 30 and 270, and Cube20 at 90 and 210.
			if (coll.gameObject.name == "Cube19")
			{
				if (trigger == 12)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < -ang + angle - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > -ang + angle + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 31)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube20")
			{
				if (trigger == 12)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 31)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= -180 - ang + angle)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
				}
			}
			// Code 30 comes with angle 150 and code 11 with angle 330 from Trigger44. Cube22 aims
			// at 120 and 360, and Cube21 at 180 and 300.
			if (coll.gameObject.name == "Cube22")
			{
				if (trigger == 30)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 11)
				{
					steer = 0;
					if (this.transform.eulerAngles.y >= angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < angle + ang - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y < angle - 180 + ang || this.transform.eulerAngles.y > angle + ang + o)
					{
						steer = -1;
					}
				}
			}
			if (coll.gameObject.name == "Cube21")
			{
				if (trigger == 30)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 + ang || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
				}
				if (trigger == 11)
				{
					steer = 0;
					if (this.transform.eulerAngles.y >= angle - 180 - ang)
					{
						if (this.transform.eulerAngles.y < angle - ang - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y < angle - 180 - ang || this.transform.eulerAngles.y > angle - ang + o)
					{
						steer = -1;
					}
				}
			}
			// Code 29 comes with angle 180 from Trigger26, and code 10 with angle 0 from Trigger35
			// and Triggerl4. For code 10, Cube23 aims at 330.
			if (coll.gameObject.name == "Cube23")
			{
				if (trigger == 29)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle - 180 + ang)
					{
						if (this.transform.eulerAngles.y < ang + angle - o)
						{
							steer = 1;
						}
					}
					if (this.transform.eulerAngles.y <= angle - 180 + ang || this.transform.eulerAngles.y > ang + angle + o)
					{
						steer = -1;
					}
				}
				if (trigger == 10)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 - ang || this.transform.eulerAngles.y > 360 - ang + angle + o)
					{
						steer = -1;
					}
					if (this.transform.eulerAngles.y >= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y < 360 - ang + angle - o)
						{
							steer = 1;
						}
					}
				}
			}
			if (coll.gameObject.name == "Cube24")
			{
				if (trigger == 29)
				{
					steer = 0;
					if (this.transform.eulerAngles.y > angle + 180 - ang || this.transform.eulerAngles.y < angle - ang - o)
					{
						steer = 1;
					}
					if (this.transform.eulerAngles.y <= angle + 180 - ang)
					{
						if (this.transform.eulerAngles.y > angle - ang + o)
						{
							steer = -1;
						}
					}
				}
				// For code 10, Cube24 aims at angle + ang, 30 for angle 0: yaw 100 gives -1 and
				// yaw 250 or 10 gives 1.
				if (trigger == 10)
				{
					steer = 0;
					if (this.transform.eulerAngles.y < angle + 180 + ang)
					{
						if (this.transform.eulerAngles.y > angle + ang + o)
						{
							steer = -1;
						}
					}
					if (this.transform.eulerAngles.y >= 180 + ang + angle || this.transform.eulerAngles.y < angle + ang - o)
					{
						steer = 1;
					}
				}
			}		
		}
	}
}
