/*
 * Drives a computer-controlled car with WheelCollider physics. Start picks speed limits for the
 * level. Each Update works out travel direction and horizontal speed, spins the visible wheels,
 * sets motor and brake torque on the two front colliders and turns them by the shared steer value.
 * Steering aims the car's yaw at a target heading held in angle: OnTriggerEnter rewrites angle and
 * the route code trigger when the car enters named colliders, sometimes picking between two
 * headings at random, and OnTriggerStay overrides steer inside named Cube colliders whose code
 * matches trigger. A reversing routine takes over when the car nearly stops after a forward run or
 * a close approach to the police bot. Much of the state is static, so steer, accel, angle, trigger
 * and the published positions are shared with any other code and across every instance.
 */
using UnityEngine;

/// <summary>
/// Static fields are shared by every instance of this class, so with more than one bot in a scene
/// each Update overwrites the same steer, accel, angle and position values.
/// </summary>
public class BotControl : MonoBehaviour {
	int w;
	int s;
	int a;
	int d;
	int b;
	/// <summary>
	/// Random source for the two-way route choices in OnTriggerEnter; Next(1, 3) returns only 1 or
	/// 2, which is stored in j and tested straight after.
	/// </summary>
	System.Random ch;
	int j;
	/// <summary>
	/// Front wheel objects carrying the WheelColliders: they take all motor and brake torque and
	/// are yawed by WheelRotateAngle * steer to steer the car.
	/// </summary>
	public GameObject CFL;
	public GameObject CFR;
	/// <summary>
	/// Visible wheel meshes, spun about their local x axis in proportion to ground speed; they have
	/// no effect on the physics.
	/// </summary>
	public GameObject wheelBL;
	public GameObject wheelBR;
	public GameObject wheelFL;
	public GameObject wheelFR;
	/// <summary>
	/// Marker objects whose world x and z are copied into the static xL..zB fields at the end of
	/// each Update.
	/// </summary>
	public GameObject L;
	public GameObject R;
	public GameObject F;
	public GameObject L2;
	public GameObject R2;
	public GameObject B;
	/// <summary>
	/// Dead band in degrees: the heading code leaves steer at 0 while yaw is within this much of
	/// the target.
	/// </summary>
	float o = 1;
	/// <summary>
	/// Offset in degrees added to or taken from angle by the Cube steering in OnTriggerStay, so a
	/// Cube aims the car 30 degrees either side of the route heading.
	/// </summary>
	float ang = 30;
	/// <summary>
	/// Motor torque at accel 1; forward torque is 48 * accel and any other direction gets 48 *
	/// accel / 1.2.
	/// </summary>
	float WheelAccel = 48;
	/// <summary>
	/// Brake torque put on both front colliders while brake is true; it replaces the torque chosen
	/// earlier in the frame.
	/// </summary>
	float br = 200;
	/// <summary>
	/// Numerator of the steering lock, WheelRotateAngle = wheelAng / (speed + 9); once the race has
	/// started Update resets it every frame to 400, 40 or 20 by how close yaw is to angle.
	/// </summary>
	float wheelAng = 200;
	/// <summary>
	/// Degrees of visual wheel spin per frame for each unit of horizontal speed.
	/// </summary>
	public float ks = 4;
	/// <summary>
	/// Height below which the lower ground speed caps and the 60 brake torque apply instead of
	/// normal drive.
	/// </summary>
	float yb = 0.66f;
	float r = 7;
	float rF = 14;
	/// <summary>
	/// Steer command, only ever set to -1, 0 or 1 here; multiplied by WheelRotateAngle to yaw the
	/// front colliders.
	/// </summary>
	public static float steer = 0;
	/// <summary>
	/// The capitalised limits are filled per level in Start and copied into the lower-case fields,
	/// which are the ones Update compares speed against.
	/// </summary>
	float MaxGroundSpeed;
	float MaxSpeed;
	float MaxBackSpeed;
	float MaxGroundBackSpeed;
	float maxGroundSpeed;
	float maxSpeed;
	float maxBackSpeed;
	float maxGroundBackSpeed;
	float WheelRotateAngle;
	/// <summary>
	/// 1 when moving forward along the axis the car faces, -1 when moving the other way, 0 when
	/// horizontal speed is under 0.01.
	/// </summary>
	int direction;
	/// <summary>
	/// Position from the previous Update, used to tell which way the car moved since then.
	/// </summary>
	float posX;
	float posZ;
	/// <summary>
	/// Set once on the first frame CarControl.start is true, so the brake release and accel reset
	/// happen only once.
	/// </summary>
	bool start;
	/// <summary>
	/// Point where reversing began; reversing ends once the car is more than 8 units from it.
	/// </summary>
	float xStop;
	float zStop;
	/// <summary>
	/// Throttle factor for the motor torque; Update clamps it to no less than -0.4 before use.
	/// </summary>
	public static float accel;
	public static bool brake;
	public static bool back;
	/// <summary>
	/// Route code: any value above 0 lets Update steer toward angle, 0 turns that off, and
	/// particular codes select which Cube colliders may steer in OnTriggerStay.
	/// </summary>
	public static int trigger;
	/// <summary>
	/// Latched true by a forward run above speed 8 or by a close police bot in phase 5, and cleared
	/// when reversing begins.
	/// </summary>
	bool collide;
	/// <summary>
	/// Bot and marker positions plus yaw, published every Update for any code that reads these
	/// statics.
	/// </summary>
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
	/// Target yaw in degrees, compared directly with transform.eulerAngles.y, which runs from 0 up
	/// to 360.
	/// </summary>
	public static float angle;
	public static float currentAng;
	public static float speed;

	/// <summary>
	/// Sets level limits, the random source, the starting route state and the physics centre of
	/// mass before the first Update.
	/// </summary>
	void Start () {
		// Only levels 1 and 4 set limits; for any other value of CarControl.lvl all four stay at
		// the float default of zero.
		if (CarControl.lvl == 1)
		{
			MaxSpeed = 37;
			MaxBackSpeed = 11;
			MaxGroundSpeed = 28;
			MaxGroundBackSpeed = 8;
		}
		if (CarControl.lvl == 4)
		{
			MaxSpeed = 45;
			MaxBackSpeed = 13;
			MaxGroundSpeed = 33;
			MaxGroundBackSpeed = 10;
		}
		// Update compares against these copies, so changing the capitalised values after Start has
		// no effect.
		maxSpeed = MaxSpeed;
		maxGroundSpeed = MaxGroundSpeed;
		maxBackSpeed = MaxBackSpeed;
		maxGroundBackSpeed = MaxGroundBackSpeed;
		ch = new System.Random (); 
		// Starts with full throttle, route code 1 and a target heading of 10 degrees, so the
		// heading code in Update is active from the first frame.
		accel = 1;
		trigger = 1;
		angle = 10;
		// Moving the centre of mass 0.7 below the body origin makes the rigidbody harder to roll
		// over in turns.
		GetComponent<Rigidbody>().centerOfMass = new Vector3 (0f,-0.7f,0f);

	}
	
	/// <summary>
	/// Runs once per frame. The order matters: direction and speed first, then torque and wheel yaw
	/// from the current accel and steer, then recovery and heading logic that set accel, steer and
	/// wheelAng for the following frame.
	/// </summary>
	void Update () {
		// Picks the world axis closest to the car's local yaw and compares position with the
		// previous frame on it. Example: yaw 90 faces +x, so moving from x 4 to x 5 gives
		// direction 1, while yaw 200 faces -z, so a z that grows gives -1.
		if (transform.localEulerAngles.y <= 45 || transform.localEulerAngles.y >= 315 ) {
			if (transform.position.z > posZ) direction = 1;
			else direction = -1;
		}
		if (transform.localEulerAngles.y > 45 && transform.localEulerAngles.y < 135) {
			if (transform.position.x > posX) direction = 1;
			else direction = -1;
		}
		if (transform.localEulerAngles.y >= 135 && transform.localEulerAngles.y < 225) {
			if (transform.position.z < posZ) direction = 1;
			else direction = -1;
		}
		if (transform.localEulerAngles.y >= 225 && transform.localEulerAngles.y < 315) {
			if (transform.position.x < posX) direction = 1;
			else direction = -1; 
		}
		// Horizontal speed only, sqrt(vx² + vz²); vertical velocity is left out, so jumps and
		// falls do not change it.
		speed = Mathf.Sqrt (GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x + GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z);
		// At near standstill the direction is 0, so neither wheel-spin branch runs and
		// forward-only checks below stay false.
		if (speed < 0.01) direction = 0;
		// Saved only after direction is found, so the next frame compares with this frame's
		// position.
		posX = transform.position.x;
		posZ = transform.position.z;
		// Steering lock shrinks as speed grows: with wheelAng 400 it is 400/9 ≈ 44° when stopped
		// and 400/29 ≈ 13.8° at speed 20; with wheelAng 40 at speed 20 it is about 1.4°. wheelAng
		// is reset later in this Update, so the value used here comes from the last frame.
		WheelRotateAngle = wheelAng / (speed + 9);

		// Spin is degrees per frame, speed * ks, so speed 10 turns each wheel 40° per frame;
		// direction -1 spins backwards.
		if (direction == 1) {
			wheelBL.transform.Rotate (Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
			wheelBR.transform.Rotate (Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
			wheelFL.transform.Rotate (Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
			wheelFR.transform.Rotate (Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
		}
		if (direction == -1) {
			wheelBL.transform.Rotate (-Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
			wheelBR.transform.Rotate (-Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
			wheelFL.transform.Rotate (-Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
			wheelFR.transform.Rotate (-Mathf.Sqrt (GetComponent<Rigidbody> ().velocity.z * GetComponent<Rigidbody> ().velocity.z + GetComponent<Rigidbody> ().velocity.x * GetComponent<Rigidbody> ().velocity.x) * ks, 0, 0);
		}


		// Any more negative accel, such as the -1 set for reversing or at LimitF, is cut to -0.4
		// here before it reaches the torque below; the non-forward branch then gives 48 * -0.4 /
		// 1.2 = -16.
		if (accel < -0.4f)
			accel = -0.4f;
		// Below height yb, speed over the ground cap in the current direction cuts drive and
		// applies brake torque 60; with level 1 that is above 28 forward or 8 backward.
		if (transform.position.y < yb && speed > maxGroundSpeed && direction == 1) {
			CFR.GetComponent<WheelCollider> ().motorTorque = 0;
			CFL.GetComponent<WheelCollider> ().motorTorque = 0;
			CFR.GetComponent<WheelCollider> ().brakeTorque = 60;
			CFL.GetComponent<WheelCollider> ().brakeTorque = 60;
		} else if (transform.position.y < yb && speed > maxGroundBackSpeed && direction == -1) {
			CFR.GetComponent<WheelCollider> ().motorTorque = 0;
			CFL.GetComponent<WheelCollider> ().motorTorque = 0;
			CFR.GetComponent<WheelCollider> ().brakeTorque = 60;
			CFL.GetComponent<WheelCollider> ().brakeTorque = 60;
		} else {		      
			// Direction 0 also takes the divided branch, so with accel 1 a stopped car gets 40
			// instead of 48.
			if (direction == 1) {
				CFR.GetComponent<WheelCollider> ().motorTorque = WheelAccel * accel;
				CFL.GetComponent<WheelCollider> ().motorTorque = WheelAccel * accel;
			} else {
				CFR.GetComponent<WheelCollider> ().motorTorque = WheelAccel * accel / 1.2f;
				CFL.GetComponent<WheelCollider> ().motorTorque = WheelAccel * accel / 1.2f;
			}
			// Brake torque from an earlier frame is cleared here, so the car only brakes while a
			// cap or the brake flag asks for it.
			CFR.GetComponent<WheelCollider> ().brakeTorque = 0;
			CFL.GetComponent<WheelCollider> ().brakeTorque = 0;
		}
			
		// Overall caps, checked after the ground caps so they win: motor torque is cut but no
		// brake is added, e.g. above 37 forward on level 1.
		if (direction == 1 && speed > maxSpeed) {
			CFR.GetComponent<WheelCollider>().motorTorque = 0;
			CFL.GetComponent<WheelCollider>().motorTorque = 0;
		}
		if (direction == -1 && speed > maxBackSpeed) {
			CFR.GetComponent<WheelCollider>().motorTorque = 0;
			CFL.GetComponent<WheelCollider>().motorTorque = 0;
		}
		// Applies the current steer before the heading code below rewrites it, so a steer value
		// set in OnTriggerEnter or OnTriggerStay since the last frame is the one the wheels are
		// turned to now.
		CFR.transform.localEulerAngles = new Vector3 (0, WheelRotateAngle * steer, 0);
		CFL.transform.localEulerAngles = new Vector3 (0, WheelRotateAngle * steer , 0);

		// Checked last among the torque steps so brake torque br replaces whatever braking was
		// chosen above.
		if (brake) {
			CFR.GetComponent<WheelCollider>().brakeTorque = br;
			CFL.GetComponent<WheelCollider>().brakeTorque = br;
		}

		// Recovery: collide arms on a forward run above speed 8 or when the police bot is closer
		// than 3 in phase 5; once armed, dropping below speed 1 starts reversing from the current
		// point.
		if (CarControl.start) {
			if (PoliceBotControl.distanceF < 3 && PoliceBotControl.phase == 5) collide = true;

			if (speed > 8 && direction == 1)
				collide = true;
			
			if (collide == true && speed < 1) {
				back = true;
				collide = false;
				xStop = transform.position.x;
				zStop = transform.position.z;
			}

			// While reversing, route code 0 keeps the heading code off and steer 1 with accel -1
			// backs the car out on full lock; beyond 8 units from the stop point it drives forward
			// again with steer 0, and the heading code stays off until a trigger collider sets a
			// code above 0.
			if (back == true) {
				trigger = 0;
				steer = 1;
				accel = -1;
				// Straight-line distance in x and z from where the car stopped.
				if (Mathf.Sqrt ((xStop - transform.position.x) * (xStop - transform.position.x) + (zStop - transform.position.z) * (zStop - transform.position.z)) > 8) {
					back = false;
					accel = 1;
					trigger = 0;
					steer = 0;
				}
				}
		}


		// Steering lock by alignment: 400 by default, 40 within 15° of angle, 20 within 5°. The
		// second group runs after the first, so the tighter match wins.
		if (CarControl.start) {
			wheelAng = 400;
			// Handles wrap at 0/360: with angle 350 and yaw 4, |350 - 360 - 4| = 14, so the 40
			// lock is used; with angle 10 and yaw 355, |10 - 355 + 360| = 15, which is not under
			// 15, so it stays 400.
			if (transform.eulerAngles.y < 90 && angle > 270) {
				if (Mathf.Abs (angle - 360 - transform.eulerAngles.y) < 15) {
					wheelAng = 40;
				}
			} else if (transform.eulerAngles.y > 270 && angle < 90) {
				if (Mathf.Abs (angle - transform.eulerAngles.y + 360) < 15) {
					wheelAng = 40;
				}
			} else if (Mathf.Abs (angle - transform.eulerAngles.y) < 15) {
				wheelAng = 40;
			}

			// Same wrap handling as above with a 5° window; angle 350 and yaw 357 give |350 - 357|
			// = 7, so 40 is kept.
			if (transform.eulerAngles.y < 90 && angle > 270) {
				if (Mathf.Abs (angle - 360 - transform.eulerAngles.y) < 5) {
					wheelAng = 20;
				}
			} else if (transform.eulerAngles.y > 270 && angle < 90) {
				if (Mathf.Abs (angle - transform.eulerAngles.y + 360) < 5) {
					wheelAng = 20;
				}
			} else if (Mathf.Abs (angle - transform.eulerAngles.y) < 5) {
				wheelAng = 20;
			}



			// Heading follower, active only while not reversing and while the route code is above
			// 0. Steer -1 lowers yaw and +1 raises it, split by which half circle yaw lies in
			// relative to angle, with the 1° dead band o around the target.
			if (back == false && trigger > 0) {
				// Example with angle 90: yaw 120 lies between 91 and 270, so steer -1; yaw 60 or
				// 300 gives +1; yaw 90.5 gives 0.
				if (angle <= 180 && angle >= o) {
					if (transform.eulerAngles.y < angle + 180 && transform.eulerAngles.y > angle + o) {
						steer = -1;
					} else if (transform.eulerAngles.y >= angle + 180 || transform.eulerAngles.y < angle - o) {
						steer = 1;
					} else {
						steer = 0;
					}
				}
				// Mirror case, example with angle 270: yaw 200 lies between 90 and 269, so steer
				// +1; yaw 300 or 60 gives -1.
				if (angle > 180 && angle <= 360 - o) {
					if (transform.eulerAngles.y > angle - 180 && transform.eulerAngles.y < angle - o) {
						steer = 1;
					} else if (transform.eulerAngles.y <= angle - 180 || transform.eulerAngles.y > angle + o) {
						steer = -1;
					} else {
						steer = 0;
					}
				}
				// Target near 0, such as 0: yaw above 1 and up to 180 gives -1, yaw above 180 and
				// below 359 gives +1, and yaw within 1° either side of 0/360 leaves steer 0.
				if (angle  < o) {
					steer = 0;
					if (transform.eulerAngles.y <= 180 + angle) {
						if (transform.eulerAngles.y > angle + o) {
							steer = -1;
						}
					}
					if (transform.eulerAngles.y > 180 + angle) {
						if (transform.eulerAngles.y < 360 + angle - o) {
							steer = 1;
						}
					}
				}
				// Target above 359: yaw from angle - 180 up to angle - 1 gives +1, yaw between
				// angle + 1 - 360 and angle - 180 gives -1, and anything else leaves 0.
				if (angle > 360 - o) {
					steer = 0;
					if (transform.eulerAngles.y >= angle - 180) {
						if (transform.eulerAngles.y < angle - o) {
							steer = 1;
						}
					}
					if (transform.eulerAngles.y > angle + o - 360) {
						if (transform.eulerAngles.y < angle - 180) {
							steer = -1;
						}
					}
				}
		
			
			} 

	}

		// Before the race, unless Timer.bot is set, the car is held with no throttle and the brake
		// on.
		if (CarControl.start == false && Timer.bot == false) {
			accel = 0;
			brake = true;
		}

		// On the first started frame, release the brake and restore full throttle; the start flag
		// keeps this from repeating.
		if (CarControl.start && start == false) {
			brake = false;
			accel = 1;
			start = true;

		}

		// Published at the end of the frame, after physics and steering have been worked out.
		xBot = transform.position.x;
		zBot = transform.position.z;
		xL = L.gameObject.transform.position.x;
		zL= L.gameObject.transform.position.z;
		xR = R.gameObject.transform.position.x;
		zR = R.gameObject.transform.position.z;
		xF = F.gameObject.transform.position.x;
		zF = F.gameObject.transform.position.z;
		xR2 = R2.gameObject.transform.position.x;
		zR2 = R2.gameObject.transform.position.z;
		xL2 = L2.gameObject.transform.position.x;
		zL2 = L2.gameObject.transform.position.z;
		xB = B.gameObject.transform.position.x;
		zB = B.gameObject.transform.position.z;
		currentAng = transform.eulerAngles.y;
	}

	/// <summary>
	/// Reacts to entering named trigger colliders. Before the race it shuttles between two limit
	/// colliders; otherwise it sets the target heading angle and often the route code trigger,
	/// choosing by current yaw and sometimes at random. Names differ, so at most one branch matches
	/// per call.
	/// </summary>
	void OnTriggerEnter(Collider collider) {

		// Pre-race shuttle, only while Timer.bot is true: LimitF sends the car backwards (accel
		// -1, clamped to -0.4 in Update) and LimitB sends it forwards, with straight wheels both
		// ways.
		if (CarControl.start == false && Timer.bot == true) {
			if( collider.gameObject.name == "LimitF"){
				accel = -1;
				steer = 0;

			}
			if( collider.gameObject.name == "LimitB"){
				accel = 1;
				steer = 0;

			}
		}

		// The Triggerl colliders set a fixed code and heading whatever the car's yaw.
		if (collider.gameObject.name == "Triggerl1") {
			trigger = 26;
			angle = 0;
		}

		if (collider.gameObject.name == "Triggerl2") {
			trigger = 7;
			angle = 270;
		}

		if (collider.gameObject.name == "Triggerl3") {
			angle = 270;
			trigger = 32;
		}

		if (collider.gameObject.name == "Triggerl4") {
			trigger = 10;
			angle = 0;
		}

		if (collider.gameObject.name == "Triggerl5") {
			trigger = 30;
			angle = 150;
		}
	
		if (collider.gameObject.name == "Triggerl6") {
			trigger = 1;
			angle = 10;
		}

		if (collider.gameObject.name == "Triggerl7") {
			trigger = 35;
			angle = 150;
		}

		if (collider.gameObject.name == "Triggerl8") {
			trigger = 24;
			angle = 255;
		}


		// The "a" and "b" colliders set only angle, choosing one of two headings by which 180°
		// span yaw is in. Example for Trigger1a: yaw 10 or 200 gives 60, yaw 100 gives 330.
		if (collider.gameObject.name == "Trigger1a") {
			if (transform.eulerAngles.y < 15 || transform.eulerAngles.y > 195)
				angle = 60;
			else 
				angle = 330;
		}

		if (collider.gameObject.name == "Trigger4a") {
			if (transform.eulerAngles.y < 145 || transform.eulerAngles.y > 325)
				angle = 90;
			else 
				angle = 190;
		}


		if (collider.gameObject.name == "Trigger6a") {
			if (transform.eulerAngles.y < 195 && transform.eulerAngles.y > 15) 
				angle = 150;
			else 
				angle = 240;
		}

		if (collider.gameObject.name == "Trigger7a") {
			if (transform.eulerAngles.y < 225 && transform.eulerAngles.y > 45)
				angle = 90;
			else 
				angle = 350;
		}


		if (collider.gameObject.name == "Trigger11a") {
			if (transform.eulerAngles.y < 145 || transform.eulerAngles.y > 325)
				angle = 100;
			else 
				angle = 190;
		}

		if (collider.gameObject.name == "Trigger11b") {
			if (transform.eulerAngles.y < 190 && transform.eulerAngles.y > 10) 
				angle = 150;
			else 
				angle = 235;
		}

		if (collider.gameObject.name == "Trigger13a") {
			if (transform.eulerAngles.y < 105 || transform.eulerAngles.y > 285)
				angle = 330;
			else 
				angle = 240;
		}

		if (collider.gameObject.name == "Trigger16a") {
			if (transform.eulerAngles.y < 225 && transform.eulerAngles.y > 45) 
				angle = 180;
			else 
				angle = 270;
		}

		if (collider.gameObject.name == "Trigger17a") {
			if (transform.eulerAngles.y < 135 || transform.eulerAngles.y > 315)
				angle = 10;
			else 
				angle = 270;
		}

		if (collider.gameObject.name == "Trigger19a") {
			if (transform.eulerAngles.y < 105 || transform.eulerAngles.y > 285)
				angle = 60;
			else 
				angle = 150;
		}

		if (collider.gameObject.name == "Trigger20a") {
			if (transform.eulerAngles.y < 45 || transform.eulerAngles.y > 225)
				angle = 0;
			else 
				angle = 90;
		}

		if (collider.gameObject.name == "Trigger21a") {
			if (transform.eulerAngles.y < 120 || transform.eulerAngles.y > 300)
				angle = 45;
			else 
				angle = 140;
		}

		if (collider.gameObject.name == "Trigger22a") {
			if (transform.eulerAngles.y < 105 || transform.eulerAngles.y > 285)
				angle = 60;
			else 
				angle = 150;
		}

		// A plain half split of the yaw range: below 180 gives 45, 180 or more gives 315.
		if (collider.gameObject.name == "Trigger27a") {
			if (transform.eulerAngles.y < 180)
				angle = 45;
			else 
				angle = 315;
		}

		if (collider.gameObject.name == "Trigger27b") {
			if (transform.eulerAngles.y < 45 || transform.eulerAngles.y > 225)
				angle = 10;
			else 
				angle = 90;
		}

		if (collider.gameObject.name == "Trigger28a") {
			if (transform.eulerAngles.y < 30 || transform.eulerAngles.y > 210)
				angle = 240;
			else 
				angle = 150;
		}

		if (collider.gameObject.name == "Trigger29a") {
			if (transform.eulerAngles.y < 135 || transform.eulerAngles.y > 315)
				angle = 0;
			else 
				angle = 270;
		}

		if (collider.gameObject.name == "Trigger30a") {
			if (transform.eulerAngles.y < 135 || transform.eulerAngles.y > 315)
				angle = 350;
			else 
				angle = 270;
		}

		if (collider.gameObject.name == "Trigger33a") {
			if (transform.eulerAngles.y < 195 && transform.eulerAngles.y > 15) 
				angle = 130;
			else 
				angle = 220;
		}

		if (collider.gameObject.name == "Trigger38a") {
			if (transform.eulerAngles.y < 180)
				angle = 135;
			else 
				angle = 225;
		}

		if (collider.gameObject.name == "Trigger38b") {
			if (transform.eulerAngles.y < 45 || transform.eulerAngles.y > 225)
				angle = 270;
			else 
				angle = 180;
		}
			
		if (collider.gameObject.name == "Trigger39a") {
			if (transform.eulerAngles.y < 235 && transform.eulerAngles.y > 55) 
				angle = 90;
			else 
				angle = 10;
		}

		if (collider.gameObject.name == "Trigger42a") {
			if (transform.eulerAngles.y < 45 || transform.eulerAngles.y > 225)
				angle = 10;
			else 
				angle = 90;
		}

		if (collider.gameObject.name == "Trigger44a") {
			if (transform.eulerAngles.y < 15 || transform.eulerAngles.y > 195)
				angle = 330;
			else 
				angle = 60;
		}

		if (collider.gameObject.name == "Trigger48a") {
			if (transform.eulerAngles.y < 90 || transform.eulerAngles.y > 270)
				angle = 320;
			else 
				angle = 230;
		}

		// Yaw inside the first span sets code 1 and heading 10; otherwise a 50/50 draw picks 235
		// or 145, leaving the route code as it was.
		if (collider.gameObject.name == "Trigger42") {
			if (transform.eulerAngles.y < 100 || transform.eulerAngles.y > 280) {
				trigger = 1;
				angle = 10;
			} else {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 235;
				if (j == 1)
					angle = 145;
			}
		}

		// Where only j == 2 assigns, the draw either changes angle or keeps the current target, so
		// here yaw in the first span turns to 55 half the time; the other span always sets 190
		// with code 19.
		if (collider.gameObject.name == "Trigger4") {
			if (transform.eulerAngles.y < 100 || transform.eulerAngles.y > 280) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 55;
			} else {
				angle = 190;
				trigger = 19;
			}
		}

		// Yaw strictly between 10 and 190 sets code 2 and heading 90; any other yaw draws 235 or
		// 325 with no code change.
		if (collider.gameObject.name == "Trigger2") {
			if (transform.eulerAngles.y > 10 && transform.eulerAngles.y < 190) {
				trigger = 2;
				angle = 90;	
			} else {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 235;
				if (j == 1)
					angle = 325;
			}	
		}

		// Yaw between 140 and 320 draws: 1 keeps the code and sets 185, 2 sets code 3 and 230;
		// other yaw sets code 20 and heading 50.
		if (collider.gameObject.name == "Trigger21") {
			if (transform.eulerAngles.y > 140 && transform.eulerAngles.y < 320) {
				j = ch.Next (1, 3);
				if (j == 1) 
					angle = 185;
				else {
					trigger = 3;
					angle = 230;
				}
			} else {
				trigger = 20;
				angle = 50;
			}
		}

		if (collider.gameObject.name == "Trigger16") {
			if (transform.eulerAngles.y < 180) 
				angle = 135;
			else {
				trigger = 21;
				angle = 270;
			}
		}

		if (collider.gameObject.name == "Trigger27") {
			if (transform.eulerAngles.y > 140 && transform.eulerAngles.y < 320) {
				angle = 270;
			} else {
				trigger = 20;
				angle = 50;
			}
		}

		// Yaw within 100° of 0/360 restores code 1 and heading 10; otherwise 1 sets 145 and 2 sets
		// code 22 and 190.
		if (collider.gameObject.name == "Trigger24") {
			if (transform.eulerAngles.y < 100 || transform.eulerAngles.y > 280) {
				trigger = 1;
				angle = 10;
			} else {
				j = ch.Next (1, 3);
				if (j == 1) 
					angle = 145;
				else {
					trigger = 22;
					angle = 190;
				}
			}
		}

		if (collider.gameObject.name == "Trigger11") {
			if (transform.eulerAngles.y < 100 || transform.eulerAngles.y > 280) {
				angle = 55;
			} else {
				trigger = 22;
				angle = 190;
			}
		}

		if (collider.gameObject.name == "Trigger15") {
			if (transform.eulerAngles.y < 60 || transform.eulerAngles.y > 240) {
				j = ch.Next (1, 3);
				if (j == 1) 
					angle = 285;
			} else {
				trigger = 35;
				angle = 150;
			}
		}

		if (collider.gameObject.name == "Trigger1") {
			if (transform.eulerAngles.y > 30 && transform.eulerAngles.y < 210) 
				angle = 105;
			else {
				trigger = 23;
				angle = 330;
			}
				
		}

		if (collider.gameObject.name == "Trigger37") {
			if (transform.eulerAngles.y < 165 || transform.eulerAngles.y > 345) {
				trigger = 5;
				angle = 75;
			} else {
				angle = 300;
			}
		}

		if (collider.gameObject.name == "Trigger12") {
			if (transform.eulerAngles.y < 165 || transform.eulerAngles.y > 345) {
				angle = 45;
			} else {
				angle = 255;
				trigger = 24;
			}
		}

		if (collider.gameObject.name == "Trigger31") {
			if (transform.eulerAngles.y < 135 || transform.eulerAngles.y > 315) {
				trigger = 40;
				angle = 45;
			} else {
				angle = 255;
			}
		}

		if (collider.gameObject.name == "Trigger38") {
			if (transform.eulerAngles.y < 135 || transform.eulerAngles.y > 315) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 90;
			} else {
				angle = 225;
				trigger = 25;
			}
		}

		if (collider.gameObject.name == "Trigger14") {
			if (transform.eulerAngles.y > 90 && transform.eulerAngles.y < 270) {
				angle = 180;
				trigger = 18;
			} else {
				j = ch.Next (1, 3);
				if (j == 1)
					angle = 315;		
			}
		}

		if (collider.gameObject.name == "Trigger10") {
			if (transform.eulerAngles.y > 90 && transform.eulerAngles.y < 270) {
				angle = 225;
			} else {
				angle = 0;
				trigger = 26;
			}
		}

		if (collider.gameObject.name == "Trigger29") {
			if (transform.eulerAngles.y > 180) {
				trigger = 7;
				angle = 270;
			} else 
				angle = 45;
		}

		if (collider.gameObject.name == "Trigger7") {
			if (transform.eulerAngles.y > 180) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 315;
			} else {
				angle = 90;
				trigger = 27;
			}
		}

		if (collider.gameObject.name == "Trigger5") {
			if (transform.eulerAngles.y < 80 || transform.eulerAngles.y > 260) {
				trigger = 8;
				angle = 350;
			} else {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 135;
				if (j == 1)
					angle = 225;
			}
		}

		if (collider.gameObject.name == "Trigger23") {
			if (transform.eulerAngles.y < 80 || transform.eulerAngles.y > 260) {
				angle = 320;
			} else {
				angle = 170;
				trigger = 28;
			}
		}

		if (collider.gameObject.name == "Trigger3") {
			if (transform.eulerAngles.y < 50 || transform.eulerAngles.y > 230) {
				trigger = 9;
				angle = 320;	
			} else {
				angle = 170;
			}	
		}

		// Yaw above 180 sets code 7 and heading 270; below, a draw picks 45 with no code change or
		// 90 with code 27. Trigger17 below behaves the same way.
		if (collider.gameObject.name == "Trigger30") {
			if (transform.eulerAngles.y > 180) {
				trigger = 7;
				angle = 270;
			} else { 
				j = ch.Next (1, 3);
				if (j == 1)
					angle = 45;
				else {
					angle = 90;
					trigger = 27;
				}
			}
		}

		if (collider.gameObject.name == "Trigger36") {
			if (transform.eulerAngles.y > 180) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 315;
			} else {
				angle = 90;
				trigger = 27;
			}
		}

		if (collider.gameObject.name == "Trigger17") {
			if (transform.eulerAngles.y > 180) {
				trigger = 7;
				angle = 270;
			} else { 
				j = ch.Next (1, 3);
				if (j == 1)
					angle = 45;
				else {
					angle = 90;
					trigger = 27;
				}
			}
		}

		if (collider.gameObject.name == "Trigger20") {
			if (transform.eulerAngles.y > 180) {
				angle = 315;
			} else {
				angle = 90;
				trigger = 27;
			}
		}

		if (collider.gameObject.name == "Trigger35") {
			if (transform.eulerAngles.y < 90 || transform.eulerAngles.y > 270) {
				trigger = 10;
				angle = 0;
			} else {
				angle = 135;
			}
		}

		if (collider.gameObject.name == "Trigger26") {
			if (transform.eulerAngles.y < 90 || transform.eulerAngles.y > 270) {
				angle = 330;
			} else { 
				trigger = 29;
				angle = 180;
			}
		}

		if (collider.gameObject.name == "Trigger44") {
			if (transform.eulerAngles.y < 60 || transform.eulerAngles.y > 240) {
				trigger = 11;
				angle = 330;
			} else {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 180;
				if (j == 1)
					angle = 105;
			}
		}

		if (collider.gameObject.name == "Trigger22") {
			if (transform.eulerAngles.y < 60 || transform.eulerAngles.y > 240) {
				angle = 15;
			} else { 
				angle = 150;
				trigger = 30;
			}
		}

		if (collider.gameObject.name == "Trigger9") {
			if (transform.eulerAngles.y < 150 || transform.eulerAngles.y > 330) {
				trigger = 12;
				angle = 60;
			} else {
				angle = 195;
			}
		}

		if (collider.gameObject.name == "Trigger6") {
			if (transform.eulerAngles.y < 150 || transform.eulerAngles.y > 330) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 120;
			} else {
				angle = 240;
				trigger = 31;
			}
		}

		if (collider.gameObject.name == "Trigger19") {
			if (transform.eulerAngles.y < 150 || transform.eulerAngles.y > 330) {
				trigger = 12;
				angle = 60;
			} else {
				j = ch.Next (1, 3);
				if (j == 1)
					angle = 195;
			}
		}

		if (collider.gameObject.name == "Trigger18") {
			if (transform.eulerAngles.y < 150 || transform.eulerAngles.y > 330) {
				angle = 90;
			} else { 
				angle = 240;
				trigger = 31;
			}
		}

		if (collider.gameObject.name == "Trigger34") {
			if (transform.eulerAngles.y < 180) {
				trigger = 13;
				angle = 90;
			} else {
				angle = 255;
			}
		}

		if (collider.gameObject.name == "Trigger25") {
			if (transform.eulerAngles.y < 180) {
				angle = 135;
			} else {
				angle = 270;
				trigger = 32;
			}

		}


		if (collider.gameObject.name == "Trigger45") {
			if (transform.eulerAngles.y > 45 && transform.eulerAngles.y < 225) {
				trigger = 14;
				angle = 135;
			} else
				angle = 270;
		}

		if (collider.gameObject.name == "Trigger46") {
			if (transform.eulerAngles.y > 45 && transform.eulerAngles.y < 225) {
				angle = 180;
			} else {
				angle = 315;
				trigger = 33;
			}
		}

		if (collider.gameObject.name == "Trigger32") {
			if (transform.eulerAngles.y > 90 && transform.eulerAngles.y < 270) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 225;
			} else {
				angle = 0;
				trigger = 26;
			}
		}

		if (collider.gameObject.name == "Trigger41") {
			if (transform.eulerAngles.y > 330 || transform.eulerAngles.y < 150) {
				trigger = 15;
				angle = 60;
			} else 
				angle = 285;
		}

		if (collider.gameObject.name == "Trigger8") {
			if (transform.eulerAngles.y > 330 || transform.eulerAngles.y < 150) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 15;
				if (j  == 1)
					angle = 105;
			} else {
				angle = 240;
				trigger = 34;
			}
		}

		if (collider.gameObject.name == "Trigger13") {
			if (transform.eulerAngles.y > 240 || transform.eulerAngles.y < 60) {
				trigger = 16;
				angle = 330;
			} else {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 195;
			}
		}

		if (collider.gameObject.name == "Trigger28") {
			if (transform.eulerAngles.y > 60 && transform.eulerAngles.y < 240) {
				trigger = 35;
				angle = 150;
			} else {
				j = ch.Next (1, 3);
				if (j == 1)
					angle = 285;
			}
		}

		// collider.name is the name of the collider's GameObject, so these checks compare the same
		// string as the gameObject.name checks above.
		if (collider.name == "Trigger43") {
			if (transform.eulerAngles.y > 240 || transform.eulerAngles.y < 60) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 15;
				if (j == 1)
					angle = 285;
			} else {
				angle = 150;
				trigger = 35;
			}
		}
	
		if (collider.name == "Trigger40") {
			if (transform.eulerAngles.y > 320 || transform.eulerAngles.y < 140) {
				j = ch.Next (1, 3);
				if (j == 2)
				angle = 95;
			} else {
				angle = 230;
				trigger = 36;
			}
		}

		if (collider.name == "Trigger33") {
			if (transform.eulerAngles.y > 230 || transform.eulerAngles.y < 50) {
				j = ch.Next (1, 3);
				if (j == 2)
					angle = 15;
				if (j == 1)
					angle = 285;
			} else {
				angle = 140;
				trigger = 37;
			}
		}

		if (collider.name == "Trigger39") {
			if (transform.eulerAngles.y > 280 || transform.eulerAngles.y < 100) {
				trigger = 1;
				angle = 10;
			} else {
				j = ch.Next (1, 3);
				if (j == 1)
					angle = 145;
			}
		}
			
		if (collider.name == "Trigger47") {
			if (transform.eulerAngles.y > 90 && transform.eulerAngles.y < 270) {
				trigger = 18;
				angle = 180;
			} else {
				angle = 315;
			}
		}
		if (collider.name == "Trigger48") {
			if (transform.eulerAngles.y > 320 || transform.eulerAngles.y < 140) {
				angle = 0;
			} else {
				angle = 230;
				trigger = 36;
			}
		}
		if (collider.name == "Trigger49") {
			if (transform.eulerAngles.y < 135 || transform.eulerAngles.y > 315) {
				j = ch.Next (1, 3);
				if (j == 1)
					angle = 0;
			} else {
				angle = 225;
				trigger = 25;
			}
		}




		// Trigger50 to Trigger56 set the route code equal to the number in the name and a fixed
		// heading, whatever the yaw.
		if (collider.name == "Trigger50") {
			angle = 0;
			trigger = 50;
		}

		if (collider.name == "Trigger51") {
			angle = 180;
			trigger = 51;
		}

		if (collider.name == "Trigger52") {
			angle = 225;
			trigger = 52;
		}

		if (collider.name == "Trigger53") {
			angle = 90;
			trigger = 53;
		}

		if (collider.name == "Trigger54") {
			angle = 135;
			trigger = 54;
		}

		if (collider.name == "Trigger55") {
			angle = 90;
			trigger = 55;
		}
		if (collider.name == "Trigger56") {
			angle = 45;
			trigger = 56;
		}

	}

	/// <summary>
	/// Called every physics step while the car stays inside a collider. Inside a named Cube whose
	/// route codes match trigger, it replaces steer to aim at angle + ang or angle - ang with the o
	/// dead band, and Update uses that steer for the wheels on its next run. Worked targets below
	/// assume angle still holds the value set with that code.
	/// </summary>
	void OnTriggerStay(Collider coll) {
	// Cube1 with code 19 (angle 190) aims at 220: yaw between 40 and 219 gives +1, yaw up to 40 or
	// above 221 gives -1, and 219 to 221 leaves 0.
	if (coll.gameObject.name == "Cube1") {
			if (trigger == 19) {
				steer = 0;
				if (transform.eulerAngles.y > angle + ang - 180)
					if (transform.eulerAngles.y < ang+ angle - o)
						steer = 1;
				if (transform.eulerAngles.y <= angle + ang - 180 || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
				}
			// Cube1 with code 1 (angle 10) aims at 340: yaw below 160 or above 341 gives -1, yaw
			// from 160 to below 339 gives +1.
			if (trigger == 1) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > 360 - ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle + 180 - ang)
					if (transform.eulerAngles.y < 360 - ang + angle - o)
						steer = 1;
			}
		}
		// Cube2 aims the other way: code 19 with angle 190 targets 160 (yaw above 340 or below 159
		// gives +1, yaw from 161 to 340 gives -1), and code 1 with angle 10 targets 40.
		if (coll.gameObject.name == "Cube2") {
			if (trigger == 19) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 1) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
				if (transform.eulerAngles.y >= 180 + ang + angle || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
			}

		}

		// Cube5: code 2 (angle 90) targets 60; code 21 (angle 270) targets 300, with yaw below 120
		// or above 301 giving -1.
		if (coll.gameObject.name == "Cube5") {
			if (trigger == 2) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 21) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < angle + ang - o)
						steer = 1;
			}
		}
		// Cube6 takes the opposite offsets to Cube5: code 2 targets 120 and code 21 targets 240.
		if (coll.gameObject.name == "Cube6") {
			if (trigger == 2) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 21) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube4 with code 36 (angle 230) targets 260: yaw from 81 to below 259 gives +1, yaw up to
		// 80 or above 261 gives -1.
		if (coll.gameObject.name == "Cube4") {
			if (trigger == 36) {
				steer = 0;
				if (transform.eulerAngles.y > angle - 180 + ang)
					if (transform.eulerAngles.y < ang + angle - o)
						steer = 1;
				if (transform.eulerAngles.y <= angle - 180 + ang || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
			}
			if (trigger == 20) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > 360 - ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle + 180 - ang)
					if (transform.eulerAngles.y < 360 - ang + angle - o)
						steer = 1;
			}
		}
		// Cube3: code 36 (angle 230) targets 200; code 20 (angle 50) targets 80, with yaw from 82
		// to below 260 giving -1.
		if (coll.gameObject.name == "Cube3") {
			if (trigger == 36) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 20) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
				if (transform.eulerAngles.y >= 180 + ang + angle || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
			}
		}

		// Cube9: code 37 (angle 140) targets 110; code 9 (angle 320) targets 350, with yaw from
		// 170 to below 349 giving +1.
		if (coll.gameObject.name == "Cube9") {
			if (trigger == 37) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 9) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < angle + ang - o)
						steer = 1;
			}
		}

		// Cube10: code 37 targets 170 and code 9 targets 290, the reverse offsets of Cube9.
		if (coll.gameObject.name == "Cube10") {
			if (trigger == 37) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 9) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}
		// Cube11: code 28 (angle 170) targets 140; code 8 (angle 350) subtracts 360 to target 20,
		// so yaw from 22 to below 200 gives -1 and yaw from 200 or below 19 gives +1.
		if (coll.gameObject.name == "Cube11") {
			if (trigger == 28) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 8) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang)
					if (transform.eulerAngles.y > angle - 360 + ang + o)
						steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang || transform.eulerAngles.y < angle - 360 + ang - o)
					steer = 1;
			}
		}

		// Cube12: code 28 targets 200 and code 8 targets 320.
		if (coll.gameObject.name == "Cube12") {
			if (trigger == 28) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 8) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube27 with code 35 (angle 150) targets 120, with yaw above 300 or below 119 giving +1.
		if (coll.gameObject.name == "Cube27") {
			if (trigger == 35) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 23) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < angle + ang - o)
						steer = 1;
			}
		}

		// Cube28: code 35 targets 180; code 23 (angle 330) targets 300, with yaw below 120 or
		// above 301 giving -1.
		if (coll.gameObject.name == "Cube28") {
			if (trigger == 35) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 23) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube30: code 5 (angle 75) targets 45; code 24 (angle 255) targets 285.
		if (coll.gameObject.name == "Cube30") {
			if (trigger == 5) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 24) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < ang + angle - o)
						steer = 1;
			}
		}

		// Cube29: code 5 targets 105 and code 24 targets 225.
		if (coll.gameObject.name == "Cube29") {
			if (trigger == 5) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 24) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube32: code 40 (angle 45) targets 15, with yaw above 195 or below 14 giving +1; code 25
		// (angle 225) targets 255.
		if (coll.gameObject.name == "Cube32") {
			if (trigger == 40) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < -ang + angle - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > -ang + angle + o)
						steer = -1;
			}
			if (trigger == 25) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < ang + angle - o)
						steer = 1;
			}
		}

		// Cube31: code 40 targets 75 and code 25 targets 195.
		if (coll.gameObject.name == "Cube31") {
			if (trigger == 40) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 25) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= -180 - ang + angle)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube25: code 15 (angle 60) targets 30; code 34 (angle 240) targets 270.
		if (coll.gameObject.name == "Cube25") {
			if (trigger == 15) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < -ang + angle - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > -ang + angle + o)
						steer = -1;
			}
			if (trigger == 34) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < ang + angle - o)
						steer = 1;
			}
		}

		// Cube26: code 15 targets 90 and code 34 targets 210.
		if (coll.gameObject.name == "Cube26") {
			if (trigger == 15) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 34) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= -180 - ang + angle)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube8: code 27 (angle 90) targets 60; code 7 (angle 270) targets 300.
		if (coll.gameObject.name == "Cube8") {
			if (trigger == 27) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 7) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < angle + ang - o)
						steer = 1;
			}

		}
		// Cube7: code 27 targets 120 and code 7 targets 240.
		if (coll.gameObject.name == "Cube7") {
			if (trigger == 27) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 7) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube14: code 18 (angle 180) targets 210; code 26 (angle 0) targets 330, with yaw below
		// 150 or above 331 giving -1.
		if (coll.gameObject.name == "Cube14") {
			if (trigger == 18) {
				steer = 0;
				if (transform.eulerAngles.y > angle - 180 + ang)
					if (transform.eulerAngles.y < ang + angle - o)
						steer = 1;
				if (transform.eulerAngles.y <= angle - 180 + ang || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
			}
			if (trigger == 26) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > 360 - ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle + 180 - ang)
					if (transform.eulerAngles.y < 360 - ang + angle - o)
						steer = 1;
			}
		}

		// Cube13: code 18 targets 150; code 26 targets 30, with yaw from 32 to below 210 giving
		// -1.
		if (coll.gameObject.name == "Cube13") {
			if (trigger == 18) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 26) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
				if (transform.eulerAngles.y >= angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
			}
		}
		// Cube15 with code 14 (angle 135) targets 105: yaw above 285 or below 104 gives +1, yaw
		// from 106 to 285 gives -1.
		if (coll.gameObject.name == "Cube15") {
			if (trigger == 14) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 33) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang)
					if (transform.eulerAngles.y > angle - 360 + ang + o)
						steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang || transform.eulerAngles.y < angle - 360 + ang - o)
					steer = 1;
			}
		}

		// Cube16: code 14 targets 165; code 33 (angle 315) targets 285, with yaw from 106 to below
		// 284 giving +1.
		if (coll.gameObject.name == "Cube16") {
			if (trigger == 14) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 33) {
				steer = 0;
				if (transform.eulerAngles.y > angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
				if (transform.eulerAngles.y <= angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
			}
		}

		// Cube17: code 13 (angle 90) targets 60; code 32 (angle 270) targets 300.
		if (coll.gameObject.name == "Cube17") {
			if (trigger == 13) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 32) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < angle + ang - o)
						steer = 1;
			}
		}

		// Cube18: code 13 targets 120 and code 32 targets 240.
		if (coll.gameObject.name == "Cube18") {
			if (trigger == 13) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 32) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube19: code 12 (angle 60) targets 30; code 31 (angle 240) targets 270.
		if (coll.gameObject.name == "Cube19") {
			if (trigger == 12) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < -ang + angle - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > -ang + angle + o)
						steer = -1;
			}
			if (trigger == 31) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < ang + angle - o)
						steer = 1;
			}
		}

		// Cube20: code 12 targets 90 and code 31 targets 210.
		if (coll.gameObject.name == "Cube20") {
			if (trigger == 12) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 31) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= -180 - ang + angle)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube22 with code 30 (angle 150) targets 120.
		if (coll.gameObject.name == "Cube22") {
			if (trigger == 30) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 11) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 + ang)
					if (transform.eulerAngles.y < angle + ang - o)
						steer = 1;
			}
		}

		// Cube21: code 30 targets 180; code 11 (angle 330) targets 300.
		if (coll.gameObject.name == "Cube21") {
			if (trigger == 30) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
			}
			if (trigger == 11) {
				steer = 0;
				if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle - 180 - ang)
					if (transform.eulerAngles.y < angle - ang - o)
						steer = 1;
			}
		}

		// Cube23: code 29 (angle 180) targets 210; code 10 (angle 0) targets 330.
		if (coll.gameObject.name == "Cube23") {
			if (trigger == 29) {
				steer = 0;
				if (transform.eulerAngles.y > angle - 180 + ang)
					if (transform.eulerAngles.y < ang + angle - o)
						steer = 1;
				if (transform.eulerAngles.y <= angle - 180 + ang || transform.eulerAngles.y > ang + angle + o)
					steer = -1;
			}
			if (trigger == 10) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > 360 - ang + angle + o)
					steer = -1;
				if (transform.eulerAngles.y >= angle + 180 - ang)
					if (transform.eulerAngles.y < 360 - ang + angle - o)
						steer = 1;
			}
		}

		// Cube24: code 29 targets 150 and code 10 targets 30.
		if (coll.gameObject.name == "Cube24") {
			if (trigger == 29) {
				steer = 0;
				if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < angle - ang - o)
					steer = 1;
				if (transform.eulerAngles.y <= angle + 180 - ang)
					if (transform.eulerAngles.y > angle - ang + o)
						steer = -1;
			}
			if (trigger == 10) {
				steer = 0;
				if (transform.eulerAngles.y < angle + 180 + ang)
					if (transform.eulerAngles.y > angle + ang + o)
						steer = -1;
				if (transform.eulerAngles.y >= 180 + ang + angle || transform.eulerAngles.y < angle + ang - o)
					steer = 1;
			}
		}
	}
}
