/*
 * Drives a police bot car that chases the player car, reading the player's position, speed and
 * state from CarControl's static fields. Each Update works out whether the body rolls forward or
 * backward, sets motor torque, brake torque and front wheel steer on the two WheelColliders, and
 * picks a steering sign from the bearing to the player. It then recomputes that bearing and the
 * turn limit, which the next frame uses. A stall after forward motion, or a stopped player close
 * by, starts a reverse mode that runs until the bot has backed 6 units or passed speed 5.
 * OnTriggerEnter with an object named Edge takes player health on some levels and lowers this
 * bot's speed caps.
 */
using UnityEngine;

public class PoliceBotControl1 : MonoBehaviour {
	public GameObject CFL, CFR;
	public GameObject wheelBL, wheelBR, wheelFL, wheelFR;
	public GameObject F, B, L, R;// front, back, left, right
	public static bool start=true;
	private int surface;// 0-wall, 1-concrete, 2-asphalt
	private float WheelRotateAngle;
	private float wheelAng;
	private int direction;
	private float posX, posZ;
	private float xStop, zStop;
	private float steer;
	private float accel;
	private bool brake;
	/// <summary>
	/// Reverse mode flag; as a static it holds one value for every PoliceBotControl1 instance.
	/// </summary>
	public static bool back;
	/// <summary>
	/// Set when reverse starts because the player stopped close by; it keeps the front wheels
	/// straight while backing.
	/// </summary>
	private bool backCar;
	/// <summary>
	/// Armed once the bot has rolled forward faster than 0.9; a later drop below 0.5 is read as a
	/// crash.
	/// </summary>
	private bool collide;
	private bool backCollide;
	AudioSource source;
	
	/// <summary>
	/// Dead band in degrees around the bearing to the player, inside which steer stays 0.
	/// </summary>
	private float o=1.0f;//otklonenie ot normali&ugla
	private float ang=30;
	
	private float WheelAccel = 51;
	
	private float maxSpeed = 56;
	private float maxGroundSpeed = 47;
	
	private float maxBackSpeed = 13;
	private float maxGroundBackSpeed = 10;
	
	/// <summary>
	/// While speed is above this, the caps lowered by a hit are not restored.
	/// </summary>
	private float  afterCollideSpeed =53;
	
	private float br = 200;
	
	public float ks = 4.0f;
	
	private float xF, zF;
	private float xB, zB;
	private float xR, zR;
	private float xL, zL;

	/// <summary>
	/// These statics are shared by every instance; angle is the bearing to the player in degrees, 0
	/// along +Z and 90 along +X.
	/// </summary>
	public static float distance;
	public static float xBot, zBot;
	public static float angle;
	public static float speed;
	public static float speedVectorX;
	public static float speedVectorZ;
	public static float relativeSpeed;
	/// <summary>
	/// Body height on asphalt; the ground speed caps apply only within -0.010..+0.019 of it.
	/// </summary>
	private float yb = 0.66f;
	
	void Start () {
		accel=1.0f;
		// Places the center of mass at the object's local origin instead of the point computed
		// from its colliders.
		rigidbody.centerOfMass=new Vector3(0,0,0);
		source = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	void Update () {
		//----------FOR CAR STOP----------
		if(CarControl.win||Timer.loss){
			maxSpeed=0;
			maxGroundSpeed=0;
			maxBackSpeed=0;
			maxGroundBackSpeed=0;
			accel=0;
		}
		speedVectorX=rigidbody.velocity.x;
		speedVectorZ=rigidbody.velocity.z;// calculation of speed vectors
		//-----------TO CALCULATE MOTION DIRECTION-------------
		if((transform.localEulerAngles.y<=45)||(transform.localEulerAngles.y>=315)){
			if(transform.position.z > posZ){
				direction = 1;
			}
			else{
				direction = -1;
			}
		}
		if(transform.localEulerAngles.y>45)
		if(transform.localEulerAngles.y<135){
			if(transform.position.x > posX){
				direction = 1;
			}
			else{
				direction = -1;
			}
		}
		if(transform.localEulerAngles.y>=135)
		if(transform.localEulerAngles.y<225){
			if(transform.position.z < posZ){
				direction = 1;
			}
			else{
				direction = -1;
			}
		}
		if(transform.localEulerAngles.y>=225)
		if(transform.localEulerAngles.y<315){			
			if(transform.position.x < posX){
				direction = 1;
			}
			else{
				direction = -1;
			}
		}// end of calculation of motion direction
		//----------TO CALCULATE TOTAL SPEED------------
		speed=Mathf.Sqrt(rigidbody.velocity.x * rigidbody.velocity.x + rigidbody.velocity.z * rigidbody.velocity.z);
		
		// Below 0.01 the car counts as stopped, so no torque branch below keyed on 1 or -1 is
		// taken.
		if(speed < 0.01){
			direction = 0;
		}
		// Saved for the next frame's direction test.
		posX = transform.position.x;
		posZ = transform.position.z;
		//--------TO CALCULATE WHEEL TURNS ON THE AXIS------------
		WheelRotateAngle = wheelAng / (speed+9);
		if (direction == 1){
			// Visual spin per frame is speed times ks degrees, not scaled by frame time.
			wheelBL.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
			wheelBR.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
			wheelFL.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
			wheelFR.transform.Rotate(Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
		}
		if (direction == -1){
			wheelBL.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
			wheelBR.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
			wheelFL.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
			wheelFR.transform.Rotate(-Mathf.Sqrt(rigidbody.velocity.z* rigidbody.velocity.z +  rigidbody.velocity.x * rigidbody.velocity.x)*ks,0,0);
		}
		if(back&&(speed<2)){
			accel = -23;
		}
		// A height within -0.010..+0.019 of yb counts as the asphalt level, where the lower ground
		// speed caps apply. Jumping to speedCaps skips the normal torque setup, so the brake torque of
		// 60 stays applied.
		if(transform.position.y > yb-0.010){
			if((transform.position.y < yb + 0.019)&&(speed>maxGroundSpeed)&&(direction==1)){
				CFR.GetComponent<WheelCollider>().motorTorque = 0;
				CFL.GetComponent<WheelCollider>().motorTorque = 0;
				CFR.GetComponent<WheelCollider>().brakeTorque = 60;
				CFL.GetComponent<WheelCollider>().brakeTorque = 60;
				goto speedCaps;
			}
		}
		if(transform.position.y > yb-0.010){
			if((transform.position.y < yb + 0.019)&&(speed>maxGroundBackSpeed)&&(direction==-1)){
				CFR.GetComponent<WheelCollider>().motorTorque = 0;
				CFL.GetComponent<WheelCollider>().motorTorque = 0;
				CFR.GetComponent<WheelCollider>().brakeTorque = 60;
				CFL.GetComponent<WheelCollider>().brakeTorque = 60;
				goto speedCaps;
			}
		}
		if(direction==1){
			CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel;
			CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel;
		}
		else{
			// Backward or stopped, torque is cut by 1.2, e.g. 51/1.2 = 42.5 at accel 1.
			CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel/1.2f;
			CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel/1.2f;
		}
		// Clears brake torque left over from a capped frame.
		CFR.GetComponent<WheelCollider>().brakeTorque = 0;
		CFL.GetComponent<WheelCollider>().brakeTorque = 0;
		// Both paths reach here, so the overall forward cap is checked after the ground caps.
		speedCaps:
		if((direction==1)&&(speed>maxSpeed)){
			//если едем вперед, да еще и с максимальной скоростью:
			CFR.GetComponent<WheelCollider>().motorTorque = 0;
			CFL.GetComponent<WheelCollider>().motorTorque = 0;
			CFR.GetComponent<WheelCollider>().brakeTorque = 60;
			CFL.GetComponent<WheelCollider>().brakeTorque = 60;
		}
		else if(direction==1){//если едем вперед:
			CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel;
			CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel;
		}
		//если едем назад
		if((direction==-1)&&(speed>maxBackSpeed)){
			//если едем назад с  макс скоростью
			CFR.GetComponent<WheelCollider>().motorTorque = 0;
			CFL.GetComponent<WheelCollider>().motorTorque = 0;
		}
		//WHEEL ROTATION ALONG THE AXIS
		CFR.transform.localEulerAngles = new Vector3(0.0f,WheelRotateAngle*steer,0.0f);
		CFL.transform.localEulerAngles = new Vector3(0.0f,WheelRotateAngle*steer,0.0f);
		//---------определение вида поверхности---------
		if((transform.position.y>yb-0.010 )&&(transform.position.y<yb+0.019 )){
			surface = 2; //асфальт
		}
		else surface = 1;
		// The flags stay set until the speed falls below 0.5.
		if((speed>0.9)&&(direction==1)){
		collide = true;//колесо мчит
		}
		
		if((speed>0.9)&&(direction==-1)){  
		backCollide = true;//колесо катит б назад
		}
		// A forward run that falls below 0.5 is taken as a hit; the stop point is kept to measure
		// how far the bot backs.
		if(collide&&(speed<0.5)){ //если врезалась и TORMOZIT
			collide = false;// то чтобы дал назад
			back = true;
			xStop = transform.position.x;
			zStop = transform.position.z;
		}
		// Stalling while reversing ends reverse mode at once.
		if(backCollide&&(speed<0.5)){//если врезалась с обратной стороны
			back = false;//то чтобы ехал вперед
			backCollide = false;
			accel = 1;
			steer = 0;
			backCar=false;
		}
		
		//----------НАЗАД-----------
		if(back){
			steer = 1;
			if(backCar){
				steer=0;
			}
			accel = -1;
			// Reverse ends after 6 units from the stop point or above speed 5.
			if((Mathf.Sqrt((xStop - transform.position.x)*(xStop - transform.position.x) + (zStop - transform.position.z)*(zStop - transform.position.z))>6)||
			(speed>5)){
				back = false;
				backCollide = false;
				backCar=false;
				accel = 1;
				steer = 0;
			}
		}
		//-------------НАЗАД-----------------
		
		//------------ВПЕРЕД-----------------
		if(!back){
			//----------в какую сторону поворачивать колеса:
			if((angle<=180)&&(angle>=o))
			if((transform.eulerAngles.y<angle+180)&&(transform.eulerAngles.y>angle+o)){
				// For a bearing in [o,180], a heading past it by more than o and under 180 gives
				// -1, a heading below it by more than o or at least 180 past gives 1; e.g. bearing
				// 90: yaw 120 gives -1, yaw 60 gives 1, yaw 90.5 gives 0.
				steer = -1;
			}
			else if((transform.eulerAngles.y>=angle+180)||(transform.eulerAngles.y<angle-o)) steer=1;
			else steer=0;
			
			// The mirror case for bearings in (180,360-o], e.g. bearing 270: yaw 250 gives 1, yaw
			// 300 gives -1.
			if((angle>180)&&(angle<=360-o))
			if((transform.eulerAngles.y>angle-180)&&(transform.eulerAngles.y<angle-o)){
				steer = 1;
			}else if((transform.eulerAngles.y<=angle-180)||(transform.eulerAngles.y>angle+o)) steer = -1;
			else steer=0;
			
			// Bearings within o of 0 or 360 wrap, so the halves are measured against 180+angle and
			// 360+angle instead.
			if(angle<o){
				steer=0;
				if(transform.eulerAngles.y<=180+angle)
				if(transform.eulerAngles.y>angle+o){
					steer=-1;
				}
				if(transform.eulerAngles.y>180+angle)
				if(transform.eulerAngles.y<360+angle-o){
					steer=1;	
				}
			}
			if(angle>360-o){
				steer=0;
				if(transform.eulerAngles.y>=angle-180)
				if(transform.eulerAngles.y<angle-o){
					steer=1;
				}
				if(transform.eulerAngles.y>angle+o-360)
				if(transform.eulerAngles.y<angle-180){
					steer=-1;
				}
			}
		}
		//------------ВПЕРЕД-----------------
		
		//--------В КАКУЮ СТОРОНУ ПОВОРАЧИВАТЬ КОЛЕСА--------
			distance = Mathf.Sqrt((CarControl.xCar-transform.position.x)*(CarControl.xCar-transform.position.x) + 
				(CarControl.zCar-transform.position.z)*(CarControl.zCar-transform.position.z));
			// Reads the position before this frame's physics step and is read by the next frame's
			// steering. Example: player 1 along +X and 1 along -Z gives 180-45 = 135.
			if(CarControl.zCar>gameObject.transform.position.z)
				if(CarControl.xCar>=gameObject.transform.position.x){
					angle=(Mathf.Atan((CarControl.xCar-transform.position.x)/(CarControl.zCar-transform.position.z)))*180/3.1415926f;
				}
			if(CarControl.zCar<gameObject.transform.position.z)
				if(CarControl.xCar>=gameObject.transform.position.x){
					angle=180-Mathf.Atan((CarControl.xCar-transform.position.x)/(transform.position.z-CarControl.zCar))*180/3.1415926f;
				}
			if(CarControl.zCar<gameObject.transform.position.z)
				if(CarControl.xCar<=gameObject.transform.position.x){
					angle=180+Mathf.Atan((transform.position.x-CarControl.xCar)/(transform.position.z-CarControl.zCar))*180/3.1415926f;
				}
			if(CarControl.zCar>gameObject.transform.position.z)
				if(CarControl.xCar<=gameObject.transform.position.x){
					angle=360-Mathf.Atan((transform.position.x-CarControl.xCar)/(CarControl.zCar-transform.position.z))*180/3.1415926f;
				}
			// Equal z would divide by zero above; these set 90 or 270, and a player at the same x
			// and z leaves angle unchanged.
			if(CarControl.zCar==gameObject.transform.position.z)
				if(CarControl.xCar>gameObject.transform.position.x){
					angle=90;
				}
			if(CarControl.zCar==gameObject.transform.position.z)
				if(CarControl.xCar<gameObject.transform.position.x){
					angle=270;
				}
			// Tighter turns at low speed: 600 below 10, 500 up to 30, 400 above.
			if(speed<10)wheelAng=600;
			if(speed>=10)
			if(speed<30)wheelAng=500;
			if(speed>=30)wheelAng=400;
			// The first two branches handle the 0/360 wrap, e.g. yaw 5 and bearing 355 differ by
			// 10, so wheelAng drops to 40 for small corrections.
			if((transform.eulerAngles.y<90f)&&(angle>270f)){
					if(Mathf.Abs(angle-360-transform.eulerAngles.y)<15){
						wheelAng=40;
					}
				}else if((transform.eulerAngles.y>270f)&&(angle<90f)){
					if(Mathf.Abs(angle-transform.eulerAngles.y+360)<15){
						wheelAng=40;
					}
				}else if(Mathf.Abs(angle-transform.eulerAngles.y)<15)wheelAng=40;
			// Within 5 degrees the limit drops further, to 20.
			if((transform.eulerAngles.y<90f)&&(angle>270f)){
					if(Mathf.Abs(angle-360-transform.eulerAngles.y)<5){
						wheelAng=20;
					}
				}else if((transform.eulerAngles.y>270f)&&(angle<90f)){
					if(Mathf.Abs(angle-transform.eulerAngles.y+360)<5){
						wheelAng=20;
					}
				}else if(Mathf.Abs(angle-transform.eulerAngles.y)<5)wheelAng=20;
				
		// Restores the normal caps once speed has fallen to the post-hit limit, or below 2.
		if(speed<=afterCollideSpeed || speed < 2){
			maxSpeed=56;
			maxGroundSpeed=47;
			afterCollideSpeed=maxSpeed;
		}
		// Near a slow player but facing more than 60 degrees away, speed is capped at 20, and at
		// 10 when closer and the player is almost stopped, so the bot can turn.
		if((CarControl.speed<10)&&(distance<25)){
			if(Mathf.Abs(Mathf.DeltaAngle(transform.eulerAngles.y,angle))>60){
				maxSpeed = 20;
				maxGroundSpeed=20;
			}
		}
		if((CarControl.speed<2)&&(distance<10)){
			if(Mathf.Abs(Mathf.DeltaAngle(transform.eulerAngles.y,angle))>60){
				maxSpeed = 10;
				maxGroundSpeed=10;
			}
		}
		// Within 5 of a stopped player the bot backs straight away to make room to turn.
		if((CarControl.speed<2)&&(distance<5)){
		back=true;
		backCar=true;
		xStop = transform.position.x;
		zStop = transform.position.z;
		}
	}
	
	/// <summary>
	/// Uses the velocity stored by the last Update; e.g. relative speed 30 takes 6 health on level
	/// 2 and 10 on level 5.
	/// </summary>
	void OnTriggerEnter(Collider collider){
		if(collider.gameObject.name=="Edge"){
			relativeSpeed = Mathf.Sqrt((CarControl.speedVectorX-speedVectorX)*(CarControl.speedVectorX-speedVectorX)+
					(CarControl.speedVectorZ-speedVectorZ)*(CarControl.speedVectorZ-speedVectorZ));	
					if(CarControl.lvl==2){
						CarControl.health-=relativeSpeed/5;
					}
					if(CarControl.lvl==5){
						CarControl.health-=relativeSpeed/3;
					}
			// Caps drop to 12 below the current speed, never below 0; e.g. speed 40 gives 28, and
			// the caps return to normal only once speed is down to 28.
			maxSpeed = speed - 12;
			maxGroundSpeed=speed-12;
			if(maxSpeed < 0){
				maxSpeed = 0;
			}
			if(maxGroundSpeed<0){
				maxGroundSpeed=0;
			}
			afterCollideSpeed=speed-12;
			if(afterCollideSpeed<0){
				afterCollideSpeed=0;
			}
			// F's audio plays only for impacts faster than 20.
			if(relativeSpeed>20){
				F.audio.Play();
			}
		}
	}
}
