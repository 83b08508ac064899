/*
 * Steers an AI-driven vehicle around a track by writing steer, accel and maxSteerAngle into
 * MotorControl's static fields. OnTriggerEnter reads the exact name of each trigger volume the
 * body enters and sets a target heading (angle) and a route code (trigger), choosing by current
 * heading and sometimes by a coin flip. Update then turns the body toward angle with a 1-degree
 * dead band and narrows the steering limit as the gap closes, while OnTriggerStay, inside named
 * Cube volumes whose code matches, steers toward angle shifted by 30 degrees. Update also backs
 * the body up after it stalls from speed. Edge hits lower the shared health, and CarControl.win is
 * set once it reaches zero.
 */
using UnityEngine;
using System;

public class MotorBehaviour : MonoBehaviour {

	/// <summary>
	/// Half-width in degrees of the dead band around a target heading: within ±o, the heading code
	/// in Update and the Cube branches in OnTriggerStay leave steer at 0. It also separates the
	/// four angle cases in Update; for example, angle 0.5 counts as near-zero because it is below
	/// o.
	/// </summary>
	private float o=1;
	
	private int w;
	private int s;
	private int a;
	private int d;
	private int b;
	
	/// <summary>
	/// Offset in degrees added to or subtracted from angle inside the Cube volumes of
	/// OnTriggerStay, so with angle 190 the target there becomes 220 or 160.
	/// </summary>
	private float ang=30;

	/// <summary>
	/// Created in Start. ch.Next(1,3) returns 1 or 2 because the upper bound is exclusive, which
	/// gives the even two-way choices in OnTriggerEnter.
	/// </summary>
	private System.Random ch;
	
	/// <summary>
	/// Result of the latest ch.Next draw; it is read only right after it is set.
	/// </summary>
	private int j;
	
	/// <summary>
	/// Shared speed caps, assigned only for CarControl.lvl 3 and 6; other levels keep whatever
	/// value they already hold. Update drops maxSpeed to 8 while reversing and afterwards restores
	/// the level value.
	/// </summary>
	public static float maxSpeed;
	public static float maxGroundSpeed;
	private float WheelRotateAngle;
	private float WheelAccel=48;
	private float maxBackSpeed=12;
	private float maxGroundBackSpeed=9;
	
	private int direction=0;
	
	private float posX;
	private float posZ;

	/// <summary>
	/// Local latch so the accel=1 release at the end of Update runs once, on the first frame
	/// CarControl.start is seen true.
	/// </summary>
	private bool start=false;

	private float br=200;

	public float ks=4;

	/// <summary>
	/// Position where the stall was detected. Reversing ends once the body is more than 10 units
	/// away from it in the XZ plane.
	/// </summary>
	private float xStop;
	private float zStop;
	
	/// <summary>
	/// True while reversing out of a stall. It blocks heading steering in Update, and because
	/// reversing also sets trigger to 0, no Cube branch in OnTriggerStay matches either.
	/// </summary>
	public static bool back=false;

	private float yb=0.66f;

	private float r=7;

	private float rF=14;



	/// <summary>
	/// Route code set by named trigger volumes; it selects which Cube branch in OnTriggerStay
	/// applies. A value of 0 switches off both the heading steering in Update and all Cube branches
	/// until a trigger volume sets a new code.
	/// </summary>
	public static int trigger=0;
	
	/// <summary>
	/// Armed when MotorControl.speed exceeds 10; a later drop below 1 while armed starts reversing.
	/// </summary>
	public static bool collide=false;


	/// <summary>
	/// Shared damage pool starting at 100, lowered only by Edge hits in OnTriggerEnter. Update sets
	/// CarControl.win when it is zero or less.
	/// </summary>
	public static float health=100;



	/// <summary>
	/// Target heading in degrees, in the same frame as transform.eulerAngles.y. It is set by Start
	/// and by OnTriggerEnter, and read by the steering code in Update and OnTriggerStay.
	/// </summary>
	public static float angle=0f;


	public static float speed=0;
	/// <summary>
	/// This body's XZ velocity, refreshed in each Update. OnTriggerEnter uses the last stored value
	/// rather than reading the rigidbody again.
	/// </summary>
	public static float speedVectorX;
	public static float speedVectorZ;
	/// <summary>
	/// Magnitude of the XZ velocity difference between CarControl and this body at the latest Edge
	/// hit.
	/// </summary>
	public static float relativeSpeed;
	
	// Use this for initialization
	void Start () {
	
		// Only levels 3 and 6 get speed caps here. Update restores the same two maxSpeed numbers
		// after reversing, so a change here must be mirrored there.
		if(CarControl.lvl==3)
		{
			maxSpeed=36;
			maxGroundSpeed=28;
		}
		if(CarControl.lvl==6)
		{
			maxSpeed=43;
			maxGroundSpeed=31;
		}
		ch=new System.Random();
		// Starts forward toward heading 150 with route code 35, the same pair that Triggerl7,
		// Trigger15, Trigger28 and Trigger43 assign. This lets the Cube27 and Cube28 branches for
		// code 35 apply from the outset. Before the race starts, Update sets accel back to 0
		// unless Timer.bot is true.
		MotorControl.accel=1;
		angle=150;
		trigger=35;
	}
	
	// Update is called once per frame
	void Update () {
		// CarControl.win is only set true here; nothing in this class resets it.
		if(health<=0)
		{
			CarControl.win=true;
		}
		// Stored each frame so OnTriggerEnter can compare with CarControl's velocity without
		// touching the rigidbody.
		speedVectorX=rigidbody.velocity.x;
		speedVectorZ=rigidbody.velocity.z;
		if(CarControl.start)
		{
			// Arming step: a frame faster than 10 records that the body has been moving. Because
			// collide starts false, standing still at the start does not count as a stall.
			if(MotorControl.speed>10)
			collide=true;
			// A stall is a drop below speed 1 after being armed. Clearing collide means one stall
			// gives one reversal, and the stop point is stored for the distance test.
			if(collide==true && MotorControl.speed<1)
			{
				back=true;
				collide=false;
				xStop=transform.position.x;
				zStop=transform.position.z;
			}
			if(back==true)
			{
				// Reverse mode, reapplied in every frame until it exits: route code cleared, speed
				// capped at 8, full steer one way with a limit of 100, and negative accel.
				trigger=0;
				maxSpeed=8;
				MotorControl.steer=1;
				MotorControl.maxSteerAngle=100;
				MotorControl.accel=-1;
				// Euclidean XZ distance from the stop point. For example, a stop at (0,0) and a
				// position of (6,8) give exactly 10, which is not greater than 10, so reversing
				// continues.
				if(Mathf.Sqrt((xStop-transform.position.x)*(xStop-transform.position.x)+(zStop-transform.position.z)*(zStop-transform.position.z))>10)
				{
					// Leaving reverse restores forward accel and straight wheels but leaves the
					// route code at 0. The body then drives without heading steering until the
					// next trigger volume sets a code. maxSpeed returns to the level value only
					// for levels 3 and 6.
					back=false;
					MotorControl.accel=1;
					trigger=0;
					MotorControl.steer=0;
					if(CarControl.lvl==3)
					{
						maxSpeed=36;
					}
					if(CarControl.lvl==6)
					{
						maxSpeed=43;
					}
				}
			}
		}
		if(CarControl.start)
		{
			// The steering limit restarts at 150 each frame and is narrowed by three passes below.
			// Each pass measures the gap between angle and the current heading, adding or removing
			// 360 when one is below 90 and the other above 270.
			MotorControl.maxSteerAngle=150;

			// Wrap case: angle 350 and heading 5 give |350-360-5| = 15, which is under 25, so the
			// limit becomes 50; the 10- and 5-degree passes leave it there.
			if(transform.eulerAngles.y<90 && angle>270)
			{
				if(Mathf.Abs(angle-360-transform.eulerAngles.y)<25)
				{
					MotorControl.maxSteerAngle=50;
				}
			}
			else
			{
				// Mirror wrap case: angle 10 and heading 355 give |10-355+360| = 15.
				if(transform.eulerAngles.y>270 && angle<90)
				{
					if(Mathf.Abs(angle-transform.eulerAngles.y+360)<25)
					{
						MotorControl.maxSteerAngle=50;
					}
				}
				else
				{
					// Plain gap when no wrap applies: angle 90 and heading 82 give 8, under 25
					// here and under 10 in the next pass, so the final limit is 30.
					if(Mathf.Abs(angle-transform.eulerAngles.y)<25)
					{
						MotorControl.maxSteerAngle=50;
					}
				}
			}

			// Same three-way gap test with a 10-degree window. It runs after the 25-degree pass
			// and overwrites 50 with 30, so the passes must stay ordered from widest to narrowest.
			if(transform.eulerAngles.y<90 && angle>270)
			{
				if(Mathf.Abs(angle-360-transform.eulerAngles.y)<10)
				{
					MotorControl.maxSteerAngle=30;
				}
			}
			else
			{
				if(transform.eulerAngles.y>270 && angle<90)
				{
					if(Mathf.Abs(angle-transform.eulerAngles.y+360)<10)
					{
						MotorControl.maxSteerAngle=30;
					}
				}
				else
				{
					if(Mathf.Abs(angle-transform.eulerAngles.y)<10)
					{
						MotorControl.maxSteerAngle=30;
					}
				}
			}

			// Narrowest pass: a gap under 5 degrees sets the limit to 20. For example, angle 0 and
			// heading 357 give |0-357+360| = 3.
			if(transform.eulerAngles.y<90 && angle>270)
			{
				if(Mathf.Abs(angle-360-transform.eulerAngles.y)<5)
				{
					MotorControl.maxSteerAngle=20;
				}
			}
			else
			{
				if(transform.eulerAngles.y>270 && angle<90)
				{
					if(Mathf.Abs(angle-transform.eulerAngles.y+360)<5)
					{
						MotorControl.maxSteerAngle=20;
					}
				}
				else
				{
					if(Mathf.Abs(angle-transform.eulerAngles.y)<5)
					{
						MotorControl.maxSteerAngle=20;
					}
				}
			}


			// Heading steering runs only when not reversing and a route code is set. steer becomes
			// +1 when angle is reached by raising the heading by less than 180 degrees, -1 when it
			// is reached by lowering it, and 0 within ±o. The four cases split angle by whether
			// the half-circle opposite it, or the dead band, wraps past 0 or 360.
			if(!back)
			{
				if(trigger>0)
				{
					// Target in [o,180]: with angle 90, heading 150 gives -1, heading 30 or 300
					// gives +1, and heading 90.5 gives 0.
					if(angle<=180 && angle>=o)
					{
						if(transform.eulerAngles.y<angle+180 && transform.eulerAngles.y>(angle+o))
						{
							MotorControl.steer=-1;
						}
						else
						{
							if(transform.eulerAngles.y<(angle-o) || transform.eulerAngles.y>=180+angle)
							{
								MotorControl.steer=1;
							}
							else
							{
								MotorControl.steer=0;
							}
						}
						
					}
					// Target in (180, 360-o]: with angle 270, heading 200 gives +1, heading 300 or
					// 45 gives -1, and heading 270.5 gives 0.
					if(angle>180 && angle<=360-o)
					{
						if(transform.eulerAngles.y>angle-180 && transform.eulerAngles.y<(angle-o))
						{
							MotorControl.steer=1;
						}
						else
						{
							if(transform.eulerAngles.y>(o+angle) || transform.eulerAngles.y<=(angle-180))
							{
								MotorControl.steer=-1;
							}
							else
							{
								MotorControl.steer=0;
							}
						}
					}
					// Target just above 0: steer starts at 0 and the dead band wraps to the top of
					// the range. With angle 0, heading 10 gives -1, heading 350 gives +1, and
					// heading 359.5 gives 0.
					if(angle<o)
					{
						MotorControl.steer=0;
						if(transform.eulerAngles.y<=180+angle)
						{
							if(transform.eulerAngles.y>(angle+o))
							{
								MotorControl.steer=-1;
							}
						}
						if(transform.eulerAngles.y>180+angle)
						{
							if(transform.eulerAngles.y<(360+angle-o))
							{
								MotorControl.steer=1;
							}
						}
					}
					// Target just above 360-o, handled the same way from the other side. With
					// angle 359.5, heading 300 gives +1 and heading 10 gives -1.
					if(angle>360-o)
					{
						MotorControl.steer=0;
						if(transform.eulerAngles.y>=angle-180)
						{
							if(transform.eulerAngles.y<(angle-o))
							{
								MotorControl.steer=1;
							}
						}
						if(transform.eulerAngles.y>(o+angle-360))
						{
							if(transform.eulerAngles.y<(angle-180))
							{
								MotorControl.steer=-1;
							}
						}
					}
				}
			}
		}
		
		// Holds the vehicle before the race starts unless Timer.bot is set; this overrides the
		// accel=1 written in Start.
		if(!CarControl.start && !Timer.bot)
		{
			MotorControl.accel=0;
		}
		// The first race frame releases accel once; after that, only the reversing logic changes
		// accel.
		if(CarControl.start && !start)
		{
			MotorControl.accel=1;
			start=true;
		}
		
		
	}
	/// <summary>
	/// Runs once per entered trigger volume and branches only on the other object's exact name. The
	/// tests are independent ifs, but a collider has one name, so at most one branch acts.
	/// Direction-dependent volumes split the heading range into two halves to tell which way the
	/// body passes through.
	/// </summary>
	void OnTriggerEnter(Collider collider)
	{

		// Edge hits cost health in proportion to the XZ speed difference with CarControl, using
		// the velocities both scripts stored. For example, CarControl moving at (3,4) with this
		// body at rest gives 5, costing 5/3 ≈ 1.67 on level 3 and 1 on level 6; other levels take
		// no damage.
		if (collider.gameObject.name == "Edge")
		{
			relativeSpeed=Mathf.Sqrt((CarControl.speedVectorX-speedVectorX)*(CarControl.speedVectorX-speedVectorX)+
			                         (CarControl.speedVectorZ-speedVectorZ)*(CarControl.speedVectorZ-speedVectorZ));
			if(CarControl.lvl==3)
			{
				health=health-(relativeSpeed/3);

			}
			if(CarControl.lvl==6)
			{
				health=health-(relativeSpeed/5);
			}
		}
		// Triggerl volumes set code and heading regardless of direction of travel. Their pairs
		// match ones the direction-dependent TriggerN volumes assign; for example, Triggerl1 and
		// Trigger10 both give code 26 with angle 0.
		if (collider.gameObject.name == "Triggerl1")
		{
			trigger=26;
			angle=0;

		}
		if (collider.gameObject.name == "Triggerl2")
		{
			trigger=7;
			angle=270;
		}
		if (collider.gameObject.name == "Triggerl3")
		{
			angle=270;
			trigger=32;
		}
		if (collider.gameObject.name == "Triggerl4")
		{
			trigger=10;
			angle=0;
		}
		if (collider.gameObject.name == "Triggerl5")
		{
			trigger=30;
			angle=150;
		}
		if (collider.gameObject.name == "Triggerl6")
		{
			trigger=1;
			angle=10;
		}
		if (collider.gameObject.name == "Triggerl7")
		{
			trigger=35;
			angle=150;
		}
		if (collider.gameObject.name == "Triggerl8")
		{
			trigger=24;
			angle=255;
		}
		
		// Volumes with an a or b suffix only retarget angle and leave the route code alone. They
		// choose one of two headings by which half of the circle the current heading lies in:
		// Trigger1a sends a body heading 200 to 60 and one heading 100 to 330.
		if (collider.gameObject.name == "Trigger1a")
		{
			if(this.transform.eulerAngles.y<15 || this.transform.eulerAngles.y>195)
			{
				angle=60;
			}
			else
			{
				angle=330;
			}
		}
		if (collider.gameObject.name == "Trigger4a")
		{
			if(this.transform.eulerAngles.y<145 || this.transform.eulerAngles.y>325)
			{
				angle=90;
			}
			else
			{
				angle=190;
			}
		}

		if (collider.gameObject.name == "Trigger6a")
		{
			if(this.transform.eulerAngles.y<195 && this.transform.eulerAngles.y>15)
			{
				angle=150;
			}
			else
			{
				angle=240;
			}
		}
		if (collider.gameObject.name == "Trigger7a")
		{
			if(this.transform.eulerAngles.y<225 && this.transform.eulerAngles.y>45)
			{
				angle=90;
			}
			else
			{
				angle=350;
			}
		}

		if (collider.gameObject.name == "Trigger11a")
		{
			if(this.transform.eulerAngles.y<145 || this.transform.eulerAngles.y>325)
			{
				angle=100;
			}
			else
			{
				angle=190;
			}
		}
		if (collider.gameObject.name == "Trigger11b")
		{
			if(this.transform.eulerAngles.y<190 && this.transform.eulerAngles.y>10)
			{
				angle=150;
			}
			else
			{
				angle=235;
			}
		}
		if (collider.gameObject.name == "Trigger13a")
		{
			if(this.transform.eulerAngles.y<105 || this.transform.eulerAngles.y>285)
			{
				angle=330;
			}
			else
			{
				angle=240;
			}
		}

		if (collider.gameObject.name == "Trigger16a")
		{
			if(this.transform.eulerAngles.y<225 && this.transform.eulerAngles.y>45)
			{
				angle=180;
			}
			else
			{
				angle=270;
			}
		}
		if (collider.gameObject.name == "Trigger17a")
		{
			if(this.transform.eulerAngles.y<135 || this.transform.eulerAngles.y>315)
			{
				angle=10;
			}
			else
			{
				angle=270;
			}
		}
		if (collider.gameObject.name == "Trigger19a")
		{
			if(this.transform.eulerAngles.y<105 || this.transform.eulerAngles.y>285)
			{
				angle=60;
			}
			else
			{
				angle=150;
			}
		}
		if (collider.gameObject.name == "Trigger20a")
		{
			if(this.transform.eulerAngles.y<45 || this.transform.eulerAngles.y>225)
			{
				angle=0;
			}
			else
			{
				angle=90;
			}
		}
		if (collider.gameObject.name == "Trigger21a")
		{
			if(this.transform.eulerAngles.y<120 || this.transform.eulerAngles.y>300)
			{
				angle=45;
			}
			else
			{
				angle=140;
			}
		}
		if (collider.gameObject.name == "Trigger22a")
		{
			if(this.transform.eulerAngles.y<105 || this.transform.eulerAngles.y>285)
			{
				angle=60;
			}
			else
			{
				angle=150;
			}
		}
		// Here the split is below 180 versus at or above it, so a heading of exactly 180 takes the
		// 315 branch.
		if (collider.gameObject.name == "Trigger27a")
		{
			if(this.transform.eulerAngles.y<180)
			{
				angle=45;
			}
			else
			{
				angle=315;
			}
		}
		if (collider.gameObject.name == "Trigger27b")
		{
			if(this.transform.eulerAngles.y<45 || this.transform.eulerAngles.y>225)
			{
				angle=10;
			}
			else
			{
				angle=90;
			}
		}
		if (collider.gameObject.name == "Trigger28a")
		{
			if(this.transform.eulerAngles.y<30 || this.transform.eulerAngles.y>210)
			{
				angle=240;
			}
			else
			{
				angle=150;
			}
		}
		if (collider.gameObject.name == "Trigger29a")
		{
			if(this.transform.eulerAngles.y<135 || this.transform.eulerAngles.y>315)
			{
				angle=0;
			}
			else
			{
				angle=270;
			}
		}
		if (collider.gameObject.name == "Trigger30a")
		{
			if(this.transform.eulerAngles.y<135 || this.transform.eulerAngles.y>315)
			{
				angle=350;
			}
			else
			{
				angle=270;
			}
		}
		if (collider.gameObject.name == "Trigger33a")
		{
			if(this.transform.eulerAngles.y<195 && this.transform.eulerAngles.y>15)
			{
				angle=130;
			}
			else
			{
				angle=220;
			}
		}
		if (collider.gameObject.name == "Trigger38a")
		{
			if(this.transform.eulerAngles.y<180)
			{
				angle=135;
			}
			else
			{
				angle=225;
			}
		}
		if (collider.gameObject.name == "Trigger38b")
		{
			if(this.transform.eulerAngles.y<45 || this.transform.eulerAngles.y>225)
			{
				angle=270;
			}
			else
			{
				angle=180;
			}
		}
		if (collider.gameObject.name == "Trigger39a")
		{
			if(this.transform.eulerAngles.y<235 && this.transform.eulerAngles.y>55)
			{
				angle=90;
			}
			else
			{
				angle=10;
			}
		}
		if (collider.gameObject.name == "Trigger42a")
		{
			if(this.transform.eulerAngles.y<45 || this.transform.eulerAngles.y>225)
			{
				angle=10;
			}
			else
			{
				angle=90;
			}
		}
		if (collider.gameObject.name == "Trigger44a")
		{
			if(this.transform.eulerAngles.y<15 || this.transform.eulerAngles.y>195)
			{
				angle=330;
			}
			else
			{
				angle=60;
			}
		}
		if (collider.gameObject.name == "Trigger48a")
		{
			if(this.transform.eulerAngles.y<90 || this.transform.eulerAngles.y>270)
			{
				angle=320;
			}
			else
			{
				angle=230;
			}
		}



		// Plain TriggerN volumes: one direction fixes the code and heading, while the other often
		// keeps the code and picks a heading at random. Here heading 50 gives code 1 with angle
		// 10, and heading 200 gives angle 235 or 145 with equal chance.
		if (collider.gameObject.name == "Trigger42")
		{
			if(this.transform.eulerAngles.y<100 || this.transform.eulerAngles.y>280)
			{
				trigger=1;
				angle=10;
			}
			else
			{
				// Both possible draws are handled, so this direction always gets a new heading.
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=235;
				}
				if(j==1)
				{
					angle=145;
				}
			}
		}
		// Only j == 2 changes the heading here, so a draw of 1 keeps the previous angle and code.
		// The opposite direction sets code 19, which the Cube1 and Cube2 branches use.
		if (collider.gameObject.name == "Trigger4")
		{
			if(this.transform.eulerAngles.y<100 || this.transform.eulerAngles.y>280)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=55;
				}
			}
			else
			{
				angle=190;
				trigger=19;
			}
		}
		if (collider.gameObject.name == "Trigger2")
		{
			if(this.transform.eulerAngles.y>10 && this.transform.eulerAngles.y<190)
			{
				trigger=2;
				angle=90;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=235;
				}
				if(j==1)
				{
					angle=325;
				}
			}
		}
		// In this branch the draw also decides the code: 1 keeps the current code with angle 185,
		// and 2 sets code 3 with angle 230. Code 3 has no Cube branch in OnTriggerStay, so only
		// Update's heading steering follows it.
		if (collider.gameObject.name == "Trigger21")
		{
			if(this.transform.eulerAngles.y>140 && this.transform.eulerAngles.y<320)
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=185;
				}
				else
				{
					trigger=3;
					angle=230;
				}
			}
			else
			{
				trigger=20;
				angle=50;
			}
		}
		// A heading below 180 retargets to 135 and keeps the code; otherwise the volume sets code
		// 21 with 270, which drives the Cube5 and Cube6 branches.
		if (collider.gameObject.name == "Trigger16")
		{
			if(this.transform.eulerAngles.y<180)
			{
				angle=135;
			}
			else
			{
				trigger=21;
				angle=270;
			}
		}
		if (collider.gameObject.name == "Trigger27")
		{
			if(this.transform.eulerAngles.y>140 && this.transform.eulerAngles.y<320)
			{
				angle=270;
			}
			else
			{
				trigger=20;
				angle=50;
			}
		}
		if (collider.gameObject.name == "Trigger24")
		{
			if(this.transform.eulerAngles.y<100 || this.transform.eulerAngles.y>280)
			{
				trigger=1;
				angle=10;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=145;
				}
				else
				{
					trigger=22;
					angle=190;
				}
			}
		}
		// Code 22, which Trigger24 can also set, has no Cube branch in OnTriggerStay, so only
		// heading steering applies after it.
		if (collider.gameObject.name == "Trigger11")
		{
			if(this.transform.eulerAngles.y<100 || this.transform.eulerAngles.y>280)
			{
				angle=55;
			}
			else
			{
				trigger=22;
				angle=190;
			}
		}
		if (collider.gameObject.name == "Trigger15")
		{
			if(this.transform.eulerAngles.y<60 || this.transform.eulerAngles.y>240)
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=285;
				}
			}
			else
			{
				trigger=35;
				angle=150;
			}
		}
		if (collider.gameObject.name == "Trigger1")
		{
			if(this.transform.eulerAngles.y>30 && this.transform.eulerAngles.y<210)
			{
				angle=105;
			}
			else
			{
				trigger=23;
				angle=330;
			}
		}
		if (collider.gameObject.name == "Trigger37")
		{
			if(this.transform.eulerAngles.y<165 || this.transform.eulerAngles.y>345)
			{
				trigger=5;
				angle=75;
			}
			else
			{
				angle=300;
			}
		}
		if (collider.gameObject.name == "Trigger12")
		{
			if(this.transform.eulerAngles.y<165 || this.transform.eulerAngles.y>345)
			{
				angle=45;
			}
			else
			{
				angle=255;
				trigger=24;
			}
		}
		if (collider.gameObject.name == "Trigger31")
		{
			if(this.transform.eulerAngles.y<135 || this.transform.eulerAngles.y>315)
			{
				trigger=40;
				angle=45;
			}
			else
			{
				angle=255;
			}
		}
		if (collider.gameObject.name == "Trigger38")
		{
			if(this.transform.eulerAngles.y<135 || this.transform.eulerAngles.y>315)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=90;
				}
			}
			else
			{
				angle=225;
				trigger=25;
			}
		}
		if (collider.gameObject.name == "Trigger14")
		{
			if(this.transform.eulerAngles.y>90 && this.transform.eulerAngles.y<270)
			{
				angle=180;
				trigger=18;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=315;
				}
			}
		}
		if (collider.gameObject.name == "Trigger10")
		{
			if(this.transform.eulerAngles.y>90 && this.transform.eulerAngles.y<270)
			{
				angle=225;
			}
			else
			{
				angle=0;
				trigger=26;
			}
		}
		if (collider.gameObject.name == "Trigger29")
		{
			if(this.transform.eulerAngles.y>180)
			{
				trigger=7;
				angle=270;
			}
			else
			{
				angle=45;
			}
		}
		if (collider.gameObject.name == "Trigger7")
		{
			if(this.transform.eulerAngles.y>180)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=315;
				}
			}
			else
			{
				angle=90;
				trigger=27;
			}
		}
		if (collider.gameObject.name == "Trigger5")
		{
			if(this.transform.eulerAngles.y<80 || this.transform.eulerAngles.y>260)
			{
				trigger=8;
				angle=350;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=135;
				}
				if(j==1)
				{
					angle=225;
				}
			}
		}
		if (collider.gameObject.name == "Trigger23")
		{
			if(this.transform.eulerAngles.y<80 || this.transform.eulerAngles.y>260)
			{
				angle=320;
			}
			else
			{
				angle=170;
				trigger=28;
			}
		}
		if (collider.gameObject.name == "Trigger3")
		{
			if(this.transform.eulerAngles.y<50 || this.transform.eulerAngles.y>230)
			{
				trigger=9;
				angle=320;
			}
			else
			{
				angle=170;
			}
		}
		// Heading above 180 gives code 7 with 270. Otherwise a coin flip chooses between keeping
		// the code with angle 45 and switching to code 27 with 90, as Trigger17 does.
		if (collider.gameObject.name == "Trigger30")
		{
			if(this.transform.eulerAngles.y>180)
			{
				trigger=7;
				angle=270;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=45;
				}
				else
				{
					angle=90;
					trigger=27;
				}
			}
		}
		if (collider.gameObject.name == "Trigger36")
		{
			if(this.transform.eulerAngles.y>180)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=315;
				}
			}
			else
			{
				angle=90;
				trigger=27;
			}
		}
		if (collider.gameObject.name == "Trigger17")
		{
			if(this.transform.eulerAngles.y>180)
			{
				trigger=7;
				angle=270;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=45;
				}
				else
				{
					angle=90;
					trigger=27;
				}
			}
		}
		if (collider.gameObject.name == "Trigger20")
		{
			if(this.transform.eulerAngles.y>180)
			{
				angle=315;
			}
			else
			{
				angle=90;
				trigger=27;
			}
		}
		if (collider.gameObject.name == "Trigger35")
		{
			if(this.transform.eulerAngles.y<90 || this.transform.eulerAngles.y>270)
			{
				trigger=10;
				angle=0;
			}
			else
			{
				angle=135;
			}
		}
		if (collider.gameObject.name == "Trigger26")
		{
			if(this.transform.eulerAngles.y<90 || this.transform.eulerAngles.y>270)
			{
				angle=330;
			}
			else
			{
				trigger=29;
				angle=180;
			}
		}
		if (collider.gameObject.name == "Trigger44")
		{
			if(this.transform.eulerAngles.y<60 || this.transform.eulerAngles.y>240)
			{
				trigger=11;
				angle=330;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=180;
				}
				if(j==1)
				{
					angle=105;
				}
			}
		}
		if (collider.gameObject.name == "Trigger22")
		{
			if(this.transform.eulerAngles.y<60 || this.transform.eulerAngles.y>240)
			{
				angle=15;
			}
			else
			{
				angle=150;
				trigger=30;
			}
		}
		if (collider.gameObject.name == "Trigger9")
		{
			if(this.transform.eulerAngles.y<150 || this.transform.eulerAngles.y>330)
			{
				trigger=12;
				angle=60;
			}
			else
			{
				angle=195;
			}
		}
		if (collider.gameObject.name == "Trigger6")
		{
			if(this.transform.eulerAngles.y<150 || this.transform.eulerAngles.y>330)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=120;
				}
			}
			else
			{
				angle=240;
				trigger=31;
			}
		}
		if (collider.gameObject.name == "Trigger19")
		{
			if(this.transform.eulerAngles.y<150 || this.transform.eulerAngles.y>330)
			{
				trigger=12;
				angle=60;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=195;
				}
			}
		}
		if (collider.gameObject.name == "Trigger18")
		{
			if(this.transform.eulerAngles.y<150 || this.transform.eulerAngles.y>330)
			{
				angle=90;
			}
			else
			{
				angle=240;
				trigger=31;
			}
		}
		if (collider.gameObject.name == "Trigger34")
		{
			if(this.transform.eulerAngles.y<180)
			{
				trigger=13;
				angle=90;
			}
			else
			{
				angle=255;
			}
		}
		if (collider.gameObject.name == "Trigger25")
		{
			if(this.transform.eulerAngles.y<180)
			{
				angle=135;
			}
			else
			{
				angle=270;
				trigger=32;
			}
		}
		if (collider.gameObject.name == "Trigger45")
		{
			if(this.transform.eulerAngles.y>45 && this.transform.eulerAngles.y<225)
			{
				trigger=14;
				angle=135;
			}
			else
			{
				angle=270;
			}
		}
		if (collider.gameObject.name == "Trigger46")
		{
			if(this.transform.eulerAngles.y>45 && this.transform.eulerAngles.y<225)
			{
				angle=180;
			}
			else
			{
				angle=315;
				trigger=33;
			}
		}
		if (collider.gameObject.name == "Trigger32")
		{
			if(this.transform.eulerAngles.y>90 && this.transform.eulerAngles.y<270)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=225;
				}
			}
			else
			{
				angle=0;
				trigger=26;
			}
		}
		// The same half-circle test as Trigger9, written with its two conditions in reverse order.
		// Code 15 feeds the Cube25 and Cube26 branches.
		if (collider.gameObject.name == "Trigger41")
		{
			if(this.transform.eulerAngles.y>330 || this.transform.eulerAngles.y<150)
			{
				trigger=15;
				angle=60;
			}
			else
			{
				angle=285;
			}
		}
		if (collider.gameObject.name == "Trigger8")
		{
			if(this.transform.eulerAngles.y>330 || this.transform.eulerAngles.y<150)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=15;
				}
				if(j==1)
				{
					angle=105;
				}
			}
			else
			{
				angle=240;
				trigger=34;
			}
		}
		if (collider.gameObject.name == "Trigger13")
		{
			if(this.transform.eulerAngles.y>240 || this.transform.eulerAngles.y<60)
			{
				trigger=16;
				angle=330;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=195;
				}
			}
		}
		if (collider.gameObject.name == "Trigger28")
		{
			if(this.transform.eulerAngles.y>60 && this.transform.eulerAngles.y<240)
			{
				trigger=35;
				angle=150;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=285;
				}
			}
		}
		if (collider.gameObject.name == "Trigger43")
		{
			if(this.transform.eulerAngles.y>240 || this.transform.eulerAngles.y<60)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=15;
				}
				if(j==1)
				{
					angle=285;
				}
			}
			else
			{
				angle=150;
				trigger=35;
			}
		}
		if (collider.gameObject.name == "Trigger40")
		{
			if(this.transform.eulerAngles.y>320 || this.transform.eulerAngles.y<140)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=95;
				}
			}
			else
			{
				angle=230;
				trigger=36;
			}
		}
		if (collider.gameObject.name == "Trigger33")
		{
			if(this.transform.eulerAngles.y>230 || this.transform.eulerAngles.y<50)
			{
				j=ch.Next(1,3);
				if(j==2)
				{
					angle=15;
				}
				if(j==1)
				{
					angle=285;
				}
			}
			else
			{
				angle=140;
				trigger=37;
			}
		}
		if (collider.gameObject.name == "Trigger39")
		{
			if(this.transform.eulerAngles.y>280 || this.transform.eulerAngles.y<100)
			{
				trigger=1;
				angle=10;
			}
			else
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=145;
				}
			}
		}
		if (collider.gameObject.name == "Trigger47")
		{
			if(this.transform.eulerAngles.y>90 && this.transform.eulerAngles.y<270)
			{
				trigger=18;
				angle=180;
			}
			else
			{
				angle=315;
			}
		}
		if (collider.gameObject.name == "Trigger48")
		{
			if(this.transform.eulerAngles.y>320 || this.transform.eulerAngles.y<140)
			{
				angle=0;
			}
			else
			{
				angle=230;
				trigger=36;
			}
		}
		if (collider.gameObject.name == "Trigger49")
		{
			if(this.transform.eulerAngles.y<135 || this.transform.eulerAngles.y>315)
			{
				j=ch.Next(1,3);
				if(j==1)
				{
					angle=0;
				}
			}
			else
			{
				angle=225;
				trigger=25;
			}
		}

		// Trigger50 to Trigger56 set fixed headings with codes 50 to 56. No Cube branch in
		// OnTriggerStay tests these codes, so only the heading steering in Update acts on them.
		if (collider.gameObject.name == "Trigger50")
		{
			angle=0;
			trigger=50;
		}

		if (collider.gameObject.name == "Trigger51")
		{
			angle=180;
			trigger=51;
		}

		if (collider.gameObject.name == "Trigger52")
		{
			angle=225;
			trigger=52;
		}
		if (collider.gameObject.name == "Trigger53")
		{
			angle=90;
			trigger=53;
		}

		if (collider.gameObject.name == "Trigger54")
		{
			angle=135;
			trigger=54;
		}

		if (collider.gameObject.name == "Trigger55")
		{
			angle=90;
			trigger=55;
		}

		if (collider.gameObject.name == "Trigger56")
		{
			angle=45;
			trigger=56;
		}

		

	}
	
	/// <summary>
	/// Runs on each physics step while the body overlaps any trigger volume. Each Cube name reacts
	/// to two route codes and steers toward angle shifted by ang, one cube of a pair using +ang and
	/// the other -ang for the same code, with Update's ±o dead band. For a code the cube does not
	/// list, steer is left unchanged. Since reversing sets the code to 0, no Cube branch fires
	/// while backing up.
	/// </summary>
	void OnTriggerStay (Collider coll)
	{
		// Resets the steering limit to the wide value on each stay call; Update recomputes it
		// every frame while CarControl.start is true.
		MotorControl.maxSteerAngle=150;
		
		// Cube1 and Cube2 pair, using codes 19 (Trigger4, angle 190) and 1 (Trigger42, Trigger24,
		// Trigger39 or Triggerl6, angle 10).
		if (coll.gameObject.name == "Cube1")
		{
			if(trigger==19)
			{
				MotorControl.steer=0;
				// Target angle+ang: with angle 190 that is 220, so heading 200 gives +1, heading
				// 230 or 30 gives -1, and headings between 219 and 221 give 0.
				if(transform.eulerAngles.y>angle+ang-180 && transform.eulerAngles.y<ang+angle-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o || transform.eulerAngles.y<=angle+ang-180)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==1)
			{
				MotorControl.steer=0;
				// Target angle-ang, written as 360-ang+angle so it stays positive. With angle 10
				// the target is 340: heading 200 gives +1, and heading 100 or 350 gives -1.
				if(transform.eulerAngles.y>=angle+180-ang && transform.eulerAngles.y<(360-ang+angle-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>360-ang+angle+o || transform.eulerAngles.y<angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
		}

		// Mirror of Cube1 with the offsets swapped: code 19 aims at angle-ang (160) and code 1 at
		// angle+ang.
		if (coll.gameObject.name == "Cube2")
		{
			if(trigger==19)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==1)
			{
				MotorControl.steer=0;
				// With angle 10 the target is 40: heading 100 gives -1, and heading 20 or 300
				// gives +1.
				if(transform.eulerAngles.y<angle+180+ang && transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o || transform.eulerAngles.y>=180+ang+angle)
					{
						MotorControl.steer=1;
					}
				}
			}
		}

		// Cube5 and Cube6 pair, using codes 2 (Trigger2, angle 90) and 21 (Trigger16, angle 270).
		if (coll.gameObject.name == "Cube5")
		{
		
			if(trigger==2)
			{
				MotorControl.steer=0;
				// Target angle-ang = 60 for code 2: heading 250 or 40 gives +1, and heading 100
				// gives -1.
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==21)
			{
				MotorControl.steer=0;
				// Target angle+ang = 300 for code 21: heading 100 or 310 gives -1, and heading 200
				// gives +1.
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}

		// Same codes as Cube5 with the offsets reversed: 120 for code 2 and 240 for code 21.
		if (coll.gameObject.name == "Cube6")
		{
			
			if(trigger==2)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==21)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle-ang-o && transform.eulerAngles.y>=angle-180-ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}

		// Cube4 and Cube3 pair, using codes 36 (Trigger40 or Trigger48, angle 230) and 20
		// (Trigger21 or Trigger27, angle 50). For code 36, Cube4 aims at 260.
		if (coll.gameObject.name == "Cube4")
		{
			
			if(trigger==36)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle-180+ang && transform.eulerAngles.y<ang+angle-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y<=angle-180+ang || transform.eulerAngles.y>ang+angle+o)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==20)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle+180-ang || transform.eulerAngles.y>360-ang+angle+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<360-ang+angle-o && transform.eulerAngles.y>=angle+180-ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		// Code 36 aims at 200 here. Code 20 aims at angle+ang = 80, so heading 150 gives -1 and
		// heading 60 or 270 gives +1.
		if (coll.gameObject.name == "Cube3")
		{
			
			if(trigger==36)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==20)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle+180+ang && transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o || transform.eulerAngles.y>=180+ang+angle)
					{
						MotorControl.steer=1;
					}
				}
			}
		}

		// Cube9 and Cube10 pair, using codes 37 (Trigger33, angle 140) and 9 (Trigger3, angle
		// 320). Cube9 aims at 110 and 350, Cube10 at 170 and 290.
		if (coll.gameObject.name == "Cube9")
		{
			
			if(trigger==37)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==9)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube10")
		{
			
			if(trigger==37)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}	
			if(trigger==9)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle-ang-o && transform.eulerAngles.y>=angle-180-ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		// Cube11 and Cube12 pair, using codes 28 (Trigger23, angle 170) and 8 (Trigger5, angle
		// 350). For code 28, Cube11 aims at 140.
		if (coll.gameObject.name == "Cube11")
		{
			
			if(trigger==28)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==8)
			{
				MotorControl.steer=0;
				// For code 8 the target angle+ang passes 360, so it is written with -360. With
				// angle 350 the target is 20: heading 100 gives -1, and heading 10 or 250 gives
				// +1.
				if(transform.eulerAngles.y<angle-180+ang && transform.eulerAngles.y>angle-360+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle-360+ang-o || transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		// Offsets opposite to Cube11: 200 for code 28 and 320 for code 8.
		if (coll.gameObject.name == "Cube12")
		{
			
			if(trigger==28)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}	
			if(trigger==8)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle-ang-o && transform.eulerAngles.y>=angle-180-ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}

		
		// Cube27 and Cube28 pair, using codes 35 (angle 150) and 23 (Trigger1, angle 330). Cube27
		// aims at 120 for code 35 and at 360 for code 23; for the latter, heading 359.5 gives 0
		// and heading 0.5 gives -1, which carries the body back across 360.
		if (coll.gameObject.name == "Cube27")
		{
			
			if(trigger==35)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==23)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		// Offsets swapped from Cube27: 180 for code 35 and 300 for code 23.
		if (coll.gameObject.name == "Cube28")
		{
			
			if(trigger==35)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}	
			if(trigger==23)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle-ang-o && transform.eulerAngles.y>=angle-180-ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		// Cube30 and Cube29 pair, using codes 5 (Trigger37, angle 75) and 24 (Trigger12 or
		// Triggerl8, angle 255). Cube30 aims at 45 and 285, Cube29 at 105 and 225.
		if (coll.gameObject.name == "Cube30")
		{
			
			if(trigger==5)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==24)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>ang+angle+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<ang+angle-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube29")
		{
			
			if(trigger==5)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}	
			if(trigger==24)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				// Written as a second if instead of an else. The two ranges do not overlap, so the
				// outcome matches the else form used in the other branches.
				if(transform.eulerAngles.y>=angle-180-ang && transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
			}
		}
		// Cube32 and Cube31 pair, using codes 40 (Trigger31, angle 45) and 25 (Trigger38 or
		// Trigger49, angle 225). Cube32 aims at 15 and 255, Cube31 at 75 and 195.
		if (coll.gameObject.name == "Cube32")
		{
			
			if(trigger==40)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<(-ang+angle-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(-ang+angle+o) && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==25)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>ang+angle+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<ang+angle-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube31")
		{
			
			if(trigger==40)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}	
			if(trigger==25)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y>=-180-ang+angle && transform.eulerAngles.y<angle-ang-o)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		// Cube25 and Cube26 pair, using codes 15 (Trigger41, angle 60) and 34 (Trigger8, angle
		// 240). Cube25 aims at 30 and 270, Cube26 at 90 and 210.
		if (coll.gameObject.name == "Cube25")
		{
			
			if(trigger==15)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<(-ang+angle-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(-ang+angle+o) && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==34)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>ang+angle+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<ang+angle-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube26")
		{
			
			if(trigger==15)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}	
			if(trigger==34)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y>=-180-ang+angle && transform.eulerAngles.y<angle-ang-o)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		// Cube8 and Cube7 pair, using codes 27 (angle 90) and 7 (angle 270), both of which several
		// TriggerN volumes set. Cube8 aims at 60 and 300, Cube7 at 120 and 240.
		if (coll.gameObject.name == "Cube8")
		{
			
			if(trigger==27)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==7)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube7")
		{
			
			if(trigger==27)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}	
			if(trigger==7)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>=angle-180-ang && transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o || transform.eulerAngles.y<angle-180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
		}
		// Cube14 and Cube13 pair, using codes 18 (Trigger14 or Trigger47, angle 180) and 26
		// (Trigger10, Trigger32 or Triggerl1, angle 0). Cube14 aims at 210, and at 330 via
		// 360-ang+angle.
		if (coll.gameObject.name == "Cube14")
		{
			
			if(trigger==18)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle-180+ang && transform.eulerAngles.y<ang+angle-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y<=angle-180+ang || transform.eulerAngles.y>ang+angle+o)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==26)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle+180-ang || transform.eulerAngles.y>(360-ang+angle+o))
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y>=angle+180-ang && transform.eulerAngles.y<(360-ang+angle-o))
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		// Cube13 aims at 150 for code 18 and at 30 for code 26.
		if (coll.gameObject.name == "Cube13")
		{
			
			if(trigger==18)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==26)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle+180+ang && transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o || transform.eulerAngles.y>=angle+180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		// Cube15 and Cube16 pair, using codes 14 (Trigger45, angle 135) and 33 (Trigger46, angle
		// 315). For code 14, Cube15 aims at 105 and Cube16 at 165.
		if (coll.gameObject.name == "Cube15")
		{
			
			if(trigger==14)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<(-ang+angle-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(-ang+angle+o) && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==33)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang && transform.eulerAngles.y>ang+angle-360+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<ang+angle-360-o || transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube16")
		{
			
			if(trigger==14)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<ang+angle-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			// With angle 315 the target is angle-ang = 285: heading 200 gives +1, and heading 300
			// or 50 gives -1.
			if(trigger==33)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle-180-ang && transform.eulerAngles.y<(angle-ang-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(angle-ang+o) || transform.eulerAngles.y<=angle-180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			
		}
		// Cube17 and Cube18 pair, using codes 13 (Trigger34, angle 90) and 32 (Trigger25 or
		// Triggerl3, angle 270). Cube17 aims at 60 and 300, Cube18 at 120 and 240.
		if (coll.gameObject.name == "Cube17")
		{
			
			if(trigger==13)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<(angle-ang-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(angle-ang+o) && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==32)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<(angle+ang-o) && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube18")
		{
			
			if(trigger==13)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==32)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>=angle-180-ang && transform.eulerAngles.y<(angle-ang-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(angle-ang+o) || transform.eulerAngles.y<angle-180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
		}
		
		// Cube19 and Cube20 pair, using codes 12 (Trigger9 or Trigger19, angle 60) and 31
		// (Trigger6 or Trigger18, angle 240). Cube19 aims at 30 and 270, Cube20 at 90 and 210.
		if (coll.gameObject.name == "Cube19")
		{
			
			if(trigger==12)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<(-ang+angle-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(-ang+angle+o) && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==31)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>ang+angle+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<ang+angle-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube20")
		{
			
			if(trigger==12)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==31)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y>=-180-ang+angle && transform.eulerAngles.y<angle-ang-o)
					{
						MotorControl.steer=1;
					}
				}
			}
			
		}
		// Cube22 and Cube21 pair, using codes 30 (Trigger22 or Triggerl5, angle 150) and 11
		// (Trigger44, angle 330). Cube22 aims at 120 and 360, Cube21 at 180 and 300.
		if (coll.gameObject.name == "Cube22")
		{
			
			if(trigger==30)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<(-ang+angle-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(-ang+angle+o) && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==11)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180+ang || transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o && transform.eulerAngles.y>=angle-180+ang)
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube21")
		{
			
			if(trigger==30)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180+ang || transform.eulerAngles.y<angle+ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle+ang+o && transform.eulerAngles.y<=angle+180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==11)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle-180-ang || transform.eulerAngles.y>angle-ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle-ang-o && transform.eulerAngles.y>=angle-180-ang)
					{
						MotorControl.steer=1;
					}
				}
			}
			
		}
		// Cube23 and Cube24 pair, using codes 29 (Trigger26, angle 180) and 10 (Trigger35 or
		// Triggerl4, angle 0). Cube23 aims at 210 and, via 360-ang+angle, at 330; Cube24 aims at
		// 150 and 30.
		if (coll.gameObject.name == "Cube23")
		{
			
			if(trigger==29)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle-180+ang && transform.eulerAngles.y<(angle+ang-o))
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>(angle+ang+o) || transform.eulerAngles.y<=angle-180+ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==10)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y<angle+180-ang || transform.eulerAngles.y>(360-ang+angle+o))
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y>=angle+180-ang && transform.eulerAngles.y<(360-ang+angle-o))
					{
						MotorControl.steer=1;
					}
				}
			}
		}
		
		if (coll.gameObject.name == "Cube24")
		{
			
			if(trigger==29)
			{
				MotorControl.steer=0;
				if(transform.eulerAngles.y>angle+180-ang || transform.eulerAngles.y<angle-ang-o)
				{
					MotorControl.steer=1;
				}
				else
				{
					if(transform.eulerAngles.y>angle-ang+o && transform.eulerAngles.y<=angle+180-ang)
					{
						MotorControl.steer=-1;
					}
				}
			}
			if(trigger==10)
			{
				MotorControl.steer=0;
				// With angle 0 the target is 30: heading 100 gives -1, and heading 20 or 250 gives
				// +1.
				if(transform.eulerAngles.y<angle+180+ang && transform.eulerAngles.y>angle+ang+o)
				{
					MotorControl.steer=-1;
				}
				else
				{
					if(transform.eulerAngles.y<angle+ang-o || transform.eulerAngles.y>=180+ang+angle)
					{
						MotorControl.steer=1;
					}
				}
			}
			
		
		}
	
	}

	
}
