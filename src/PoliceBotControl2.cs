/*
 * Drives a police bot that chases the player's car. Each frame, Update works out whether the bot
 * is rolling forward or backward, limits its speed with motor and brake torque on the two front
 * wheel colliders, and steers toward the bearing of CarControl's position. When the bot stalls
 * after moving, or the player stops close by, it reverses a few units and then resumes the chase.
 * Touching an object named "Edge" costs the player health in levels 2 and 5 and lowers the bot's
 * speed caps until it slows down. Results are published in static fields, which every instance
 * shares and other scripts read.
 */
using UnityEngine;

public class PoliceBotControl2 : MonoBehaviour
{
	/// <summary>
	/// CFL and CFR carry the WheelColliders that receive torque and steering; the four wheel
	/// objects only spin for display.
	/// </summary>
	public GameObject CFL, CFR, wheelBL, wheelBR, wheelFL, wheelFR;
	public GameObject F, B, L, R;
	private int surface = 0;
	public static bool start = true;
	/// <summary>
	/// Steering dead-band in degrees: a heading this close to the bearing needs no turn.
	/// </summary>
	private float o = 1;
	private float ang = 30;
	private float WheelRotateAngle;
	/// <summary>
	/// Motor torque per unit of accel; when the bot is not rolling forward it gets this divided by
	/// 1.2.
	/// </summary>
	private float WheelAccel = 51;
	private float wheelAng;
	private float maxSpeed = 56;
	private float maxGroundSpeed = 47;
	private float maxBackSpeed = 13f;
	private float maxGroundBackSpeed = 10f;
	/// <summary>
	/// After a hit, the normal caps return only once speed falls to this value; OnTriggerEnter
	/// lowers it.
	/// </summary>
	private float afterCollideSpeed = 53;	
	private int direction;
	/// <summary>
	/// Last frame's position, compared with the current one to tell forward motion from backward.
	/// </summary>
	private float posX,posZ;
	private float xF, zF, xB, zB, xR, zR, xL, zL;
	/// <summary>
	/// Point where the current reversal began; the reversal ends more than 6 units from it.
	/// </summary>
	private float xStop;
	private float zStop;
	private float br = 200;
	/// <summary>
	/// Degrees of visual wheel spin per frame for each unit of planar speed.
	/// </summary>
	public float ks = 4;
	/// <summary>
	/// Body height when resting on the ground; heights from yb - 0.010 to yb + 0.019 count as
	/// grounded.
	/// </summary>
	private float yb = 0.66F;
	private float steer = 0;
	private float accel = 0;
	private bool brake = false;
	/// <summary>
	/// True while the bot reverses; PoliceFlashing reads it to light "Po" in levels 2 and 5.
	/// </summary>
	public static bool back = false;
	/// <summary>
	/// Set when the stopped player car started the reversal rather than a stall; the bot then backs
	/// up straight.
	/// </summary>
	private bool backCar;
	private bool collide = false;
	private bool backCollide = false;
	public static float distance;
	public static float xBot;
	public static float zBot;
	/// <summary>
	/// Bearing to the player's car in degrees, 0 toward +z and 90 toward +x, from 0 to 360.
	/// </summary>
	public static float angle;
	public static float speed;
	public static float speedVectorX;
	public static float speedVectorZ;
	public static float relativeSpeed;
	void Start()
	{
		accel = 1f;
		
      	// Puts the centre of mass at the body's local origin instead of the point Unity derives
      	// from the colliders.
      	rigidbody.centerOfMass = new Vector3(0 , 0 , 0);	
		    source = (AudioSource)GetComponent(typeof(AudioSource));		
	}
	
	void Update()
	{
		// On win or loss the speed caps, forward and reverse, and the drive drop to zero, so the
		// cap checks below cut torque and brake the bot to a halt.
		if (CarControl.win || Timer.loss)
		{	
			maxSpeed = 0;
			maxGroundSpeed = 0;
			maxBackSpeed = 0;
			maxGroundBackSpeed = 0;
			accel = 0;
		}

        // Stored so OnTriggerEnter can compute speed relative to the player's car.
        speedVectorX = rigidbody.velocity.x;
		speedVectorZ = rigidbody.velocity.z;
		 
		// Picks the world axis nearest the heading and compares the position along it with last
		// frame's: 315–45 degrees faces +z, 45–135 faces +x, 135–225 faces -z and 225–315 faces
		// -x. Moving with the heading gives 1; moving against it gives -1.
		if (transform.localEulerAngles.y >= 315f || transform.localEulerAngles.y <= 45f)
		{
			if(transform.position.z > posZ)
			{
				direction = 1;}
            else 
			{
				direction = -1;}
		}
		if (transform.localEulerAngles.y > 45f && transform.localEulerAngles.y < 135f)
		{
			if(transform.position.x > posX)
			{
				direction = 1;}
            else{
				direction = -1;}
		}
		if (transform.localEulerAngles.y >= 135f && transform.localEulerAngles.y < 225f)
		{
			if(transform.position.z < posZ)
			{
				direction = 1;}
            else{
				direction = -1;}
		}
		if (transform.localEulerAngles.y >= 225f && transform.localEulerAngles.y < 315f)
		{
			if(transform.position.x < posX)
			{
				direction = 1;}
            else{
				direction = -1;}
		}
        speed = Mathf.Sqrt(rigidbody.velocity.x * rigidbody.velocity.x +  rigidbody.velocity.z * rigidbody.velocity.z);
		// Below 0.01 the bot counts as stationary, so no wheel spin is applied and none of the
		// direction-specific cap checks fire.
		if (speed < 0.01) direction = 0;
        posX = transform.position.x;
        posZ = transform.position.z;
     	// Steering lock shrinks as speed rises: wheelAng 600 at rest gives 600/9 ≈ 66.7 degrees,
     	// while 400 at speed 31 gives 400/40 = 10. wheelAng is set further down, so this uses last
     	// frame's value.
     	WheelRotateAngle = wheelAng/(speed+9);
      
     	if (direction == 1) 
     	{
			wheelBL.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
			wheelBR.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
			wheelFL.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
			wheelFR.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
	    }
        if (direction == -1)
        {
			wheelBL.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
			wheelBR.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
			wheelFL.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
			wheelFR.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z * rigidbody.velocity.z  +  rigidbody.velocity.x * rigidbody.velocity.x ) * ks, 0, 0);
        }
		
		// Runs before any torque is set, so a slow reversal gets accel -23 (torque 51 * -23 / 1.2
		// ≈ -977.5 when not rolling forward). The reversal block below resets accel to -1, so this
		// line re-applies every frame.
		if (back && speed < 2f) 
		{
			accel = -23f;
		}

       // On the ground band, going faster than maxGroundSpeed forward or maxGroundBackSpeed
       // backward cuts motor torque and applies brake torque 60. Otherwise torque follows accel
       // and the brakes release.
       if (transform.position.y > yb - 0.010 && transform.position.y < yb + 0.019 && speed > maxGroundSpeed && direction == 1) 
			{
				CFR.GetComponent <WheelCollider>().motorTorque = 0;
				CFL.GetComponent <WheelCollider>().motorTorque = 0;
				CFR.GetComponent <WheelCollider>().brakeTorque = 60;
				CFL.GetComponent <WheelCollider>().brakeTorque = 60;
			}	
		else
		if (transform.position.y > yb - 0.010 && transform.position.y < yb + 0.019 && speed > maxGroundBackSpeed && direction == -1) 
			{
				CFR.GetComponent <WheelCollider>().motorTorque = 0;
				CFL.GetComponent <WheelCollider>().motorTorque = 0;
				CFR.GetComponent <WheelCollider>().brakeTorque = 60;
				CFL.GetComponent <WheelCollider>().brakeTorque = 60;
			}	
		else
		{
        if (direction == 1)
        {
			CFR.GetComponent <WheelCollider>().motorTorque = WheelAccel * accel;
			CFL.GetComponent <WheelCollider>().motorTorque = WheelAccel * accel;
		}
		else
		{
			CFR.GetComponent <WheelCollider>().motorTorque = WheelAccel * accel / 1.2f;
			CFL.GetComponent <WheelCollider>().motorTorque = WheelAccel * accel / 1.2f;
		} 
			CFR.GetComponent <WheelCollider>().brakeTorque = 0;
			CFL.GetComponent <WheelCollider>().brakeTorque = 0;		
		}

		// The overall forward cap applies on or off the ground, after the grounded check. Its else
		// branch re-applies forward torque but leaves brake torque as it was set above.
		if (direction == 1 && speed > maxSpeed)
        {
			CFR.GetComponent <WheelCollider>().motorTorque = 0;
			CFL.GetComponent <WheelCollider>().motorTorque = 0;
			CFR.GetComponent <WheelCollider>().brakeTorque = 60;
			CFL.GetComponent <WheelCollider>().brakeTorque = 60;
		}
		else
		if (direction == 1)
        {
			CFR.GetComponent <WheelCollider>().motorTorque = WheelAccel * accel;
			CFL.GetComponent <WheelCollider>().motorTorque = WheelAccel * accel;
		}
       
		// Above the reverse cap, only the motor is cut; no brake torque is applied.
		if (direction == -1 && speed > maxBackSpeed)
        {
			CFR.GetComponent <WheelCollider>().motorTorque = 0;
			CFL.GetComponent <WheelCollider>().motorTorque = 0;
		}
		
			CFR.transform.localEulerAngles = new Vector3(0 , WheelRotateAngle * steer, 0);
			CFL.transform.localEulerAngles = new Vector3(0 , WheelRotateAngle * steer, 0);
		
		     // Uses the same height band as the grounded caps: 2 on the ground, 1 otherwise.
		     if (transform.position.y > yb - 0.010 && transform.position.y < yb + 0.019) 
 			{
				surface = 2;}
            else
			{
				surface = 1;
			}
			
		// Stall detection: moving faster than 0.9 arms a flag for the current direction, and a
		// later drop below 0.5 counts as being stopped. A forward stall starts a reversal from the
		// current spot; a reversing stall ends it.
		if (speed > 0.9f && direction == 1) collide  = true;
		if (speed > 0.9f && direction == -1) backCollide = true;
		if (collide && speed < 0.5f)
		{
			back = true;
			collide = false;
			xStop = transform.position.x;
			zStop = transform.position.z;
		}
		if (backCollide && speed < 0.5f)
		{
			back = false;
			backCollide = false;
			accel = 1;
			steer = 0;
			backCar = false;
		}
		if (back)
		{
			// Reverses at full lock (steer 1), or straight when backing away from the player's
			// car, until the bot is more than 6 units from where it stopped or faster than 5.
			steer = 1;
			if (backCar) 
			{
				steer = 0;
			}
			accel = -1;
			if (Mathf.Sqrt((xStop - transform.position.x) * (xStop - transform.position.x) + (zStop - transform.position.z) * (zStop - transform.position.z)) > 6f || speed > 5f)
			{
				back = false;
				backCollide = false;
				backCar = false;
				accel = 1;
				steer = 0;
			}
		}
		// Steering uses last frame's bearing, because angle is recomputed below, and turns toward
		// it the short way round with o degrees of dead-band. With angle 90: heading 120 gives -1,
		// heading 45 gives 1 and heading 90.5 gives 0.
		if (!back)
		{	
		    if (angle <= 180 && angle >= o)
			{
				if( transform.eulerAngles.y < angle + 180 && transform.eulerAngles.y > angle + o)
				{
					steer = -1;
				}
				else
				if( transform.eulerAngles.y >= angle + 180 || transform.eulerAngles.y < angle - o)
				{
					steer = 1;
				}
				else 
				steer = 0;
			}
			if (angle > 180 && angle <= 360 - o)
			{
				if( transform.eulerAngles.y > angle - 180 && transform.eulerAngles.y < angle - o)
				{
					steer = 1;
				}
				else 
				if( transform.eulerAngles.y <= angle - 180 || transform.eulerAngles.y > angle + o)
				{
					steer = -1;
				}
				else 
				steer = 0;
			}
			// A bearing within o of 0 or of 360 needs its own case, because the tolerance window
			// wraps past 0.
			if (angle < o)
			{	
				steer = 0;			
				if(transform.eulerAngles.y <= 180 + angle && transform.eulerAngles.y > angle + o)
				{
				steer = -1;
				}
				if(transform.eulerAngles.y > 180 + angle && transform.eulerAngles.y < 360 + angle - o)
				{
				steer = 1;
				}
			}
			if (angle > 360 - o)
			{
			    steer = 0;		
				if(transform.eulerAngles.y >= angle - 180 && transform.eulerAngles.y < angle - o)
				{
				steer = 1;
				}
				if(transform.eulerAngles.y > angle + o - 360 && transform.eulerAngles.y < angle - 180)
				{
				steer = -1;
				}
			}
		}
		
		distance = Mathf.Sqrt((CarControl.xCar - transform.position.x) * (CarControl.xCar - transform.position.x) + (CarControl.zCar - transform.position.z) * (CarControl.zCar - transform.position.z));
		
		// Arctangent of dx/dz, shifted into the correct quadrant: a player 10 units toward +x and
		// 10 toward -z gives 180 - 45 = 135. Equal z skips these branches and uses the fixed 90 or
		// 270 below; if both x and z are equal, angle keeps its old value.
		if (CarControl.zCar > gameObject.transform.position.z) 
		{
			if (CarControl.xCar >= gameObject.transform.position.x)
			{
				angle = Mathf.Atan((CarControl.xCar - transform.position.x) / 
				(CarControl.zCar - transform.position.z)) * 180 / Mathf.PI;}
		}
		if (CarControl.zCar < gameObject.transform.position.z) {
		if (CarControl.xCar >= gameObject.transform.position.x)
			{ 
				angle = 180 - Mathf.Atan((CarControl.xCar - transform.position.x) / 
				(transform.position.z - CarControl.zCar)) * 180 / Mathf.PI;}
		}																
		if (CarControl.zCar < gameObject.transform.position.z) {
		if (CarControl.xCar <= gameObject.transform.position.x) 
			{
				angle = 180 + Mathf.Atan((transform.position.x - CarControl.xCar) /
				(transform.position.z - CarControl.zCar)) * 180 / Mathf.PI;}
		}
		if (CarControl.zCar > gameObject.transform.position.z) {
		if (CarControl.xCar <= gameObject.transform.position.x) 
			{
				angle = 360 - Mathf.Atan((transform.position.x - CarControl.xCar) /
				(CarControl.zCar - transform.position.z)) * 180 / Mathf.PI;}
		}
		if (CarControl.zCar == gameObject.transform.position.z && CarControl.xCar > gameObject.transform.position.x) angle = 90;
		if (CarControl.zCar == gameObject.transform.position.z && CarControl.xCar < gameObject.transform.position.x) angle = 270;
		
		       

		// Base steering scale by speed, narrowed to 40 within 15 degrees of the bearing and to 20
		// within 5. The first two branches handle the wrap at 0/360: heading 5 with bearing 355
		// gives 355 - 360 - 5 = -10, which is within 15.
		if (speed < 10) 
		{
			wheelAng = 600;
		}
		if (speed >= 10 && speed < 30) 
		{
			wheelAng = 500;
		}
		if (speed >= 30) 
		{
			wheelAng = 400;
		}
		if (transform.eulerAngles.y < 90 && angle > 270)
		{
			if (Mathf.Abs(angle - 360 - transform.eulerAngles.y) < 15)
			{
				wheelAng = 40;
			}
		}
		else
		if (transform.eulerAngles.y > 270 && angle < 90)
		{
			if (Mathf.Abs(angle - transform.eulerAngles.y + 360) < 15)
			{
				wheelAng = 40;
			}
		}
		else 
		if(Mathf.Abs(angle - transform.eulerAngles.y) < 15)
		{
			wheelAng = 40;
		}
		if (transform.eulerAngles.y < 90 && angle > 270)
		{
			if (Mathf.Abs(angle - 360 - transform.eulerAngles.y) < 5)
			{
				wheelAng = 20;
			}
		}
		else
		if (transform.eulerAngles.y > 270 && angle < 90)
		{
			if (Mathf.Abs(angle - transform.eulerAngles.y + 360) < 5)
			{
				wheelAng = 20;
			}
		}
		else 
		if(Mathf.Abs(angle - transform.eulerAngles.y) < 5)
		{
			wheelAng = 20;
		}
		
		// Restores the normal caps once speed is at or below afterCollideSpeed, or below 2. After
		// a hit at speed 40, the caps stay at 28 until the bot slows to 28.
		if (speed <= afterCollideSpeed || speed < 2f) 
		{
			maxSpeed = 56;
			maxGroundSpeed = 47;
			afterCollideSpeed = maxSpeed;
		}	
		
		// Near a slow player with the bearing more than 60 degrees off the heading, the caps drop
		// to 20 (within 25 units) or 10 (within 10 units, player under 2). Both checks run after
		// the restore above, so they take precedence.
		if (CarControl.speed < 10 && distance < 25) 
		{
				if (Mathf.Abs(Mathf.DeltaAngle(transform.eulerAngles.y, angle)) > 60)
				{
					maxSpeed = 20;
					maxGroundSpeed = 20;
					
				}
		}
		
		if (CarControl.speed < 2 && distance < 10) 
		{
				if (Mathf.Abs(Mathf.DeltaAngle(transform.eulerAngles.y, angle)) > 60)
				{
					maxSpeed = 10;
					maxGroundSpeed = 10;
					
				}
		}
		
		// A nearly stopped player within 5 units makes the bot back up straight, and the stop
		// point resets every frame this holds.
		if (CarControl.speed < 2 && distance < 5) 
		{
			back = true;
			backCar = true;
			xStop = transform.position.x;
			zStop = transform.position.z;
		}
		
	}

    /// <summary>
    /// Against "Edge", measures the planar speed between the two cars' velocities: a relative speed
    /// of 30 costs the player 6 health in level 2 and 10 in level 5. Both caps and
    /// afterCollideSpeed drop to 12 below the current speed, floored at 0, and a relative speed
    /// over 20 plays the audio on F.
    /// </summary>
    void OnTriggerEnter (Collider collider)
	{
		if (collider.gameObject.name == "Edge") 
		{
			relativeSpeed = Mathf.Sqrt((CarControl.speedVectorX - speedVectorX) * (CarControl.speedVectorX - speedVectorX) + (CarControl.speedVectorZ - speedVectorZ) * (CarControl.speedVectorZ - speedVectorZ));
			if (CarControl.lvl == 2) CarControl.health -= relativeSpeed / 5f;
			if (CarControl.lvl == 5) CarControl.health -= relativeSpeed / 3f;
			
			maxSpeed = speed - 12f;
			maxGroundSpeed = speed - 12f;
			if (maxSpeed < 0) maxSpeed = 0;
			if (maxGroundSpeed < 0) maxGroundSpeed = 0;
			afterCollideSpeed = speed - 12f;
			if (afterCollideSpeed < 0) afterCollideSpeed = 0;
			if (relativeSpeed > 20)
			{
				F.audio.Play();
			}
		}
	}

	private AudioSource source;
}
