/*
 * Drives a physics car around a road network by turning its yaw (eulerAngles.y) toward a target
 * heading held in the static field angle. Named trigger volumes the car enters set angle and the
 * route code trigger, sometimes at random, and OnTriggerStay then uses trigger to steer toward a
 * heading shifted by ang while the car is inside paired Cube volumes. Update turns these values
 * into front-wheel drive torque, brake torque and wheel yaw. It also backs the car up after it has
 * come to rest from a hit or a fast run, and plays the signal's AudioSource when CarControl's car
 * comes within 20 units. angle, trigger, steer, accel, back, brake and speed are static, so every
 * Neutral1 instance and any other script share a single copy of each.
 */
using UnityEngine;

/// <summary>
/// Needs a Rigidbody on this object and a WheelCollider on CFL and CFR. GetComponent is called on
/// these every frame, so if one is missing the error appears in Update rather than at start.
/// </summary>
public class Neutral1 : MonoBehaviour {

	public GameObject signal;							// ссылка на объект, воспроизводящий сигнал
	
	private int w;										// переменные для доп выбора
	private int s;
	private int a;
	private int d;
	private int b;
	
	private float fwb=1;								// коэффициенты для выбора случайных скоростей
	private float fbb=1;
	
	/// <summary>
	/// Next(1,3) returns 1 or 2, so each random choice in OnTriggerEnter is an even two-way split;
	/// j only carries that draw to the if statements that follow it.
	/// </summary>
	private System.Random ch;							// для использования rnd
	private int j;
	
	public GameObject CFL;								// положения переднего левого и правого колеса
	public GameObject CFR;
	
	public GameObject wheelBL;
	public GameObject wheelBR;
	public GameObject wheelFL;
	public GameObject wheelFR;
	
	private float WheelRotateAngle;						// угол поворота передних колес
	/// <summary>
	/// +1 while the car moves the way its nose points, −1 while it moves backwards, 0 when
	/// horizontal speed is under 0.01; recomputed near the start of every Update from the change in
	/// position.
	/// </summary>
	private int direction;
	/// <summary>
	/// Position at the end of the previous Update. Both fields are zero before the first frame, so
	/// the first direction reading compares against the world origin.
	/// </summary>
	private float posX;
	private float posZ;
	
	public static float accel;							// данные переменные переопределяются в других скриптах и доступны для использования им
	public static bool brake;
	public static bool back;
	/// <summary>
	/// Route code: 0 switches off both steering models, each value OnTriggerEnter sets selects
	/// which cube rules OnTriggerStay applies, and any positive value lets Update's heading model
	/// run.
	/// </summary>
	public static int trigger;
					
	private bool start;									// вспомогательные переменные для движения назад и отледивания коллизий
	private float xStop;
	private float zStop;
	/// <summary>
	/// Armed when a hit or a fast forward run is detected; consumed the first time speed drops
	/// under 1, which starts the reverse manoeuvre.
	/// </summary>
	private bool collide;

	private float distance;								// переменные для отслеживания приближения машины к машине игрока
	/// <summary>
	/// Latch that makes the signal play once per approach; re-armed only after distance goes above
	/// 20.
	/// </summary>
	private bool end;
	private AudioSource source;
	
	public static float xBot;							// координаты, отслеживающие положения машины в пространстве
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
	/// Dead band in degrees: within o of the target heading both steering models leave steer at 0.
	/// </summary>
	private float o = 1;								// переменная необходимая для корректной работы машины

	/// <summary>
	/// Offset in degrees that OnTriggerStay adds to or subtracts from angle to get the heading it
	/// steers toward inside a cube.
	/// </summary>
	private float ang = 30;								// переменная, отвечающая за "радиус" поворота машины
	
	private float WheelAccel = 45;						// коэффициент увеличения скорости передних колес
	private float maxSpeed = 37;							// максимальная скорость			
	private float maxBackSpeed = 12;						// максимальная скорость движения назад
	private float maxGroundSpeed = 30;					// ограничение скорости, чтобы машина не взлетала слишком высоко
	private float maxGroundBackSpeed = 9;				// то же самое для движения назад, если больше данных скоростей то gas =0
	private float br = 200;								// значение торможения
	public static float angle;								// направление движения согласно системе Шоссе- Шоссе 
	public static float currentAng;
	/// <summary>
	/// Numerator of the wheel lock: the front wheels turn wheelAng/(speed+9) degrees per unit of
	/// steer. Once CarControl.start is true, Update switches it between 400, 40 and 20; before that
	/// it stays at 200.
	/// </summary>
	private float wheelAng = 200;
	public float ks = 4;								// коэффициент вращения колес
	public static float speed;								// скорость движения
	private float yb = 0.66f;							// переменная, ограничивающая взлет машины по корявым траекиорям
		
	private float r = 7f;								// расточки для создания колесной базы, аналог радиуса
	private float rF = 14f;								// коэф скорости поворота для кубиков с диагональным углом 45 градусов

	
	/// <summary>
	/// Usually −1, 0 or 1, multiplied by WheelRotateAngle to set the front wheel yaw. Both models
	/// choose +1 when the target heading lies less than 180° above the current yaw, counting upward
	/// through 360, and −1 when it lies below.
	/// </summary>
	public static float steer = 0;							// сила выворота колес			
	/// <summary>
	/// Full forward drive, with trigger 8 and angle 350. Update's heading model therefore steers
	/// toward 350 straight away, and Cube11/Cube12 apply their trigger-8 rules until an entered
	/// volume changes these values. The centre of mass is moved 0.7 units below the object's
	/// origin, which makes the body harder to roll.
	/// </summary>
	void Start () {										// исходное для начала движения положение всех переменных
		ch = new System.Random();
		accel=1;
		trigger=8;
		angle = 350;
		GetComponent<Rigidbody>().centerOfMass = new Vector3 (0 , -0.7f,0);
	
	}
	// Update is called once per frame
	void Update () {								// X- основное направление, складывающееся из данных посылаемых кубиками 'current'  направление движения после инерции					
		// Distance to CarControl's car in the horizontal plane, ignoring height. Below 20 the
		// signal plays once and end latches. At exactly 20 neither branch runs, so the latch keeps
		// its state.
		distance =  Mathf.Sqrt( (CarControl.xCar - transform.position.x)*(CarControl.xCar-transform.position.x) + (CarControl.zCar-transform.position.z)*(CarControl.zCar- transform.position.z));
		if (distance<20 && end==false)
		{
			signal.GetComponent<AudioSource>().Play();
			end=true;
		}
		if (distance>20)
		{
			end=false;
		}
	
		// Direction comes from splitting yaw into four 90° sectors centred on 0, 90, 180 and 270
		// and checking whether the car moved along that sector's axis since the last frame; for
		// example, yaw 100 with x rising gives +1. Because of the <= and < tests, each of the
		// boundary values 45, 135, 225 and 315 falls into exactly one sector.
		if (transform.localEulerAngles.y<=45 || transform.localEulerAngles.y>=315)
		{
			if(transform.position.z>posZ)
			{
			 direction = 1;
			}
			else 
			{
			 direction = -1;
			}
		}
				if (transform.localEulerAngles.y>45)
		{
				if (transform.localEulerAngles.y<135)
				{
					if(transform.position.x>posX)
					{
					 direction = 1;
					}
					else 
					{
					 direction = -1;
					}
				}
		}

				if (transform.localEulerAngles.y>=135)
		{
				if (transform.localEulerAngles.y<225)
				{
					// Facing roughly 180, the car moves forward when z decreases.
					if(transform.position.z<posZ)
					{
					 direction = 1;
					}
					else 
					{
					 direction = -1;
					}
				}
		}
				if (transform.localEulerAngles.y>=225)
		{
				if (transform.localEulerAngles.y<315)
				{
					if(transform.position.x<posX)
					{
					 direction = 1;
					}
					else 
					{
					 direction = -1;
					}
				}
		}
		
		

		// Horizontal speed from the x and z velocity only, so vertical motion does not count.
		// Below 0.01, direction is forced to 0; this stops the wheel spin, skips the ground and
		// top speed limits, and selects the divided torque branch.
		speed = Mathf.Sqrt(GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x + GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z);
		if (speed<0.01)
		{
			direction=0;
		}
		
		
		// Stored only after direction is decided, so the comparison above always sees the previous
		// frame's position.
		posX=transform.position.x;
		posZ=transform.position.z;

		// Wheel lock shrinks as speed grows. With wheelAng 400, speed 0 gives about 44.4° and
		// speed 11 gives 20°; with wheelAng 20 and speed 11 it is 1°. This line uses the wheelAng
		// chosen on the previous frame, because the heading-error check runs later in Update.
		WheelRotateAngle = wheelAng/(speed+9f);
		
		// Visual spin only: each wheel mesh turns about its local x axis by speed*ks degrees per
		// frame. For example, speed 10 and ks 4 give 40°, positive forward and negative in
		// reverse, and direction 0 leaves the wheels still. The amount is not scaled by
		// Time.deltaTime, so the spin rate follows the frame rate.
		if (direction==1)
		{
			wheelBL.transform.Rotate (Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
			wheelBR.transform.Rotate (Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
			wheelFL.transform.Rotate (Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
			wheelFR.transform.Rotate (Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
		}
				if (direction==-1)
		{
			wheelBL.transform.Rotate (-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
			wheelBR.transform.Rotate (-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
			wheelFL.transform.Rotate (-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
			wheelFR.transform.Rotate (-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z*GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x*GetComponent<Rigidbody>().velocity.x)*ks,0, 0);
		}

		
		
		
		// Reverse drive is limited to accel −0.4. The back-up code below writes −1 later in the
		// same Update, after torque has been set, so that −1 is cut to −0.4 here on the next frame
		// before it reaches the wheels.
		if (accel<-0.4)
	 {
	   accel = -0.4f;
	}
		
///*************пытаемся сделать ограничение по максимальной скорости при прибытии на возвышенность


		if (transform.position.y<yb && speed>maxGroundSpeed && direction==1)
		{
			// Below height yb, drive is cut and brake torque 60 goes to the front wheels when
			// forward speed exceeds maxGroundSpeed (30). The branch below does the same when
			// backward speed exceeds maxGroundBackSpeed (9).
			CFR.GetComponent<WheelCollider>().motorTorque=0;
			CFL.GetComponent<WheelCollider>().motorTorque=0;
			CFR.GetComponent<WheelCollider>().brakeTorque=60;
			CFL.GetComponent<WheelCollider>().brakeTorque=60;
			 
		}
		
		else if (transform.position.y<yb && speed>maxGroundBackSpeed && direction==-1)
		{
			CFR.GetComponent<WheelCollider>().motorTorque=0;
			CFL.GetComponent<WheelCollider>().motorTorque=0;
			CFR.GetComponent<WheelCollider>().brakeTorque=60;
			CFL.GetComponent<WheelCollider>().brakeTorque=60;
			 
		}
		
		else
		{
			// Otherwise drive torque is WheelAccel*accel, for example 45 for accel 1 moving
			// forward. In reverse, or when stopped (direction 0), it is divided by 1.2, so accel
			// −0.4 gives −15. Brake torque is cleared here every frame, so braking lasts only
			// while the ground limit or the brake flag keeps setting it.
			if (direction==1)
			{
				CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel;//преобразование рыхлого прогресса в направленное движение
				CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel;
			}
			else
			{
				CFR.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel/1.2f;//преобразование рыхлого прогресса в направленное движение
				CFL.GetComponent<WheelCollider>().motorTorque = WheelAccel*accel/1.2f;
			}
			CFR.GetComponent<WheelCollider>().brakeTorque=0;
			CFL.GetComponent<WheelCollider>().brakeTorque=0;
		}
		
		// These caps apply at any height: drive is cut above 37 forward or 12 backward. On the
		// ground the lower limits above already act first, so these caps mainly matter when y is
		// at least yb. Brake torque is left as set above.
		if (direction==1 && speed>maxSpeed)
			{
				CFR.GetComponent<WheelCollider>().motorTorque = 0 ;
				CFL.GetComponent<WheelCollider>().motorTorque = 0 ;
			}
		if (direction==-1 && speed>maxBackSpeed)
			{
				CFR.GetComponent<WheelCollider>().motorTorque = 0 ;
				CFL.GetComponent<WheelCollider>().motorTorque = 0 ;
			}
		

		// Steering is applied here, before the heading model further down recomputes steer. The
		// wheels therefore use the last value written: by that model or the back-up code on the
		// previous frame, or by OnTriggerStay during a physics step since then. For example,
		// WheelRotateAngle 20 and steer −1 give −20° yaw on both front wheel colliders.
		CFR.transform.localEulerAngles = new Vector3(0, WheelRotateAngle*steer, 0);//поворачивает колеса для управления
		CFL.transform.localEulerAngles = new Vector3(0, WheelRotateAngle*steer, 0);
		

		// The brake flag overrides the brake torque set above with 200 on the front wheels. Motor
		// torque is not cleared, so both act together.
		if (brake==true)
		{
			CFR.GetComponent<WheelCollider>().brakeTorque=br;
			CFL.GetComponent<WheelCollider>().brakeTorque=br;
		
		}
		
			if (CarControl.start)
		{
			  // The back-up logic runs only while CarControl.start is true. A hit is assumed when
			  // PoliceBotControl reports distanceF under 3 while its phase is 5.
			  if (PoliceBotControl.distanceF<3 && PoliceBotControl.phase==5) // если машины сталкиваются
			  {
				collide = true;	
			  }
			// Any moment above speed 8 going forward also arms collide, so the next time the car
			// slows below 1 it backs up even without contact.
			if(speed>8 && direction==1) // если машина едет слишком быстро
			{
				collide = true;	
			}
			
			// Records where the car came to rest; the reverse manoeuvre runs until the car is more
			// than 8 units from this point.
			if (collide && speed < 1)  // если машина столкнулась при движении и остановилась
			{
				back = true;
				collide=false;
				xStop = transform.position.x;
				zStop = transform.position.z;
			}
			
			// While backing up, trigger 0 switches off both steering models, steer 1 locks the
			// wheels fully and accel −1 (cut to −0.4 next frame) drives backwards. After more than
			// 8 units of travel, forward drive resumes with steer 0. trigger stays 0, so neither
			// steering model acts again until OnTriggerEnter sets a new route code.
			if (back)
			{
				trigger=0;
				steer = 1;
				accel = -1;
				if( Mathf.Sqrt((xStop- transform.position.x)*(xStop-transform.position.x) + (zStop- transform.position.z)*(zStop- transform.position.z))>8) 
					{
						back=false;
						accel=1;
						trigger=0;
						steer=0;
					}
			}
		}
		
		// Picks wheelAng from the heading error to angle: 400 by default, 40 within 15°, 20 within
		// 5°. The first two branches handle the 0/360 seam: angle 350 and yaw 3 give |350−360−3| =
		// 13, so 40, and angle 10 and yaw 357 give |10−357+360| = 13, also 40.
		if (CarControl.start)
		{
			wheelAng=400;
			if (transform.eulerAngles.y<90 && angle>270)
			  {
				if  (Mathf.Abs(angle-360-transform.eulerAngles.y)<15)
				     {
						wheelAng=40;
				  	}
			  }
			  else if (transform.eulerAngles.y>270 && angle<90)
			  {
				if ( Mathf.Abs(angle-transform.eulerAngles.y+360)<15)
				   {
					wheelAng=40;
				   }
			  }
			 else if (Mathf.Abs(angle-transform.eulerAngles.y)<15)
			{
				wheelAng=40;
			}
			
			// Same test with a 5° window; it runs after the 15° test, so the tighter value wins.
			if (transform.eulerAngles.y<90 && angle>270)
			  {
				if  (Mathf.Abs(angle-360-transform.eulerAngles.y)<5)
				     {
						wheelAng=20;
				  	}
			  }
			  else if (transform.eulerAngles.y>270 && angle<90)
			  {
				if ( Mathf.Abs(angle-transform.eulerAngles.y+360)<5)
				   {
					wheelAng=20;
				   }
			  }
			 else if (Mathf.Abs(angle-transform.eulerAngles.y)<5)
			{
				wheelAng=20;
			}
///*****************МОДЕЛЬ ПОВОРОТА МАШИНЫ*********************///////

		if (back==false && trigger>0)
		{	
		// Example angle 90: yaw 120 lies in (91, 270), so −1; yaw 60 is under 89, so +1; yaw 300
		// is at least 270, so +1; yaw 90.5 leaves 0.
		if (angle<=180 && angle >= o)
			{
				if (transform.eulerAngles.y<  angle + 180 && transform.eulerAngles.y >  angle + o)
				{
					steer = -1;
				}
				else if (transform.eulerAngles.y >= angle + 180 || transform.eulerAngles.y < angle - o)
				{
					steer = 1;
				}
				else steer = 0;
			}
		// Mirror case, for example angle 270: yaw 200 lies in (90, 269), so +1; yaw 300 is above
		// 271, so −1, and so is yaw 80, which is at or below 90.
		if (angle > 180 && angle <= 360 - o)
		{
			if (transform.eulerAngles.y >  angle-180 && transform.eulerAngles.y < angle-o)
				{
					steer = 1;
				}
				else if (transform.eulerAngles.y <= (angle - 180) || transform.eulerAngles.y > (angle+o) )
				{
					steer = -1;
				} 
				else steer = 0;
		}
		
		// Angle below o, for example 0: yaw in (1, 180] gives −1, yaw in (180, 359) gives +1, and
		// yaw within a degree of 0 or 360 keeps the 0 set first.
		if (angle<o)
		{
			steer=0;
			if ( transform.eulerAngles.y <=(180 + angle ))
			{
				if (transform.eulerAngles.y > (angle + o))
				{
					steer = -1;
				}
				
			}
			if ( transform.eulerAngles.y > (180 + angle ))
			{
				if (transform.eulerAngles.y < (360 + angle - o))
				{
					steer = 1;
				}
				
			}
		}
		
		// Angle above 360−o, for example 359.5: yaw in [179.5, 358.5) gives +1, yaw in (0.5,
		// 179.5) gives −1, and yaw within a degree of 359.5 on either side of the seam keeps 0.
		if (angle > (360-o))
		{
			steer = 0;
			if (transform.eulerAngles.y >= angle - 180)
			{
				if (transform.eulerAngles.y < angle - o)
				{
					steer = 1;
				}
				
			}
			if ( transform.eulerAngles.y > angle + o -360)
			{ if (transform.eulerAngles.y < angle - 180)
				{
					steer = -1;
				}
				
			}
		}
			
		}

		}
	
	
	}
	
	/// <summary>
	/// Each volume the car enters can update angle, trigger or both, and only the branch whose name
	/// matches the collider takes effect. Most branches tell which way the car is passing by
	/// testing whether yaw lies in a 180° half-circle. A yaw exactly on the boundary goes to the
	/// else branch.
	/// </summary>
	void OnTriggerEnter (Collider collider)			//установление того, в какую сторону нам нужно будет ехать
	{
		
	 // Before CarControl.start is set, and only while Timer.bot is true, LimitF and LimitB make
	 // the car shuttle. LimitF switches to reverse (accel −1, cut to −0.4 in Update) and LimitB
	 // back to forward, both with the wheels straight.
	 if (CarControl.start == false && Timer.bot == true)
	{
		  if( collider.gameObject.name == "LimitF")
		{
			accel=-1;
			steer=0;
		}
		
		if( collider.gameObject.name == "LimitB")
		{
			accel=1;
			steer=0;
		}
	
	}
		
		// Triggerl1 to Triggerl8 set the route code and the heading whichever way the car faces.
		if( collider.gameObject.name == "Triggerl1")
		{
				trigger =26;
				angle =0;
		}
		if( collider.gameObject.name == "Triggerl2")
		{
				trigger =7;
				angle =270;
		}
		if( collider.gameObject.name == "Triggerl3")
		{
				angle =270;
				trigger =32;
		}
		if( collider.gameObject.name == "Triggerl4")
		{
				trigger =10;
				angle =0;
		}
		if( collider.gameObject.name == "Triggerl5")
		{
				trigger =30;
				angle =150;
		}
		
		if( collider.gameObject.name == "Triggerl6")
		{
				trigger =1;
				angle =10;
		}
		if( collider.gameObject.name == "Triggerl7")
		{
				trigger =35;
				angle =150;
		}
		if( collider.gameObject.name == "Triggerl8")
		{
				trigger =24;
				angle =255;
		}
		
		// Volumes whose names end in a or b only redirect: they pick one of two headings from the
		// car's yaw and leave trigger unchanged. For Trigger1a, yaw 10 or 200 gives 60 and yaw 100
		// gives 330.
		if(collider.gameObject.name == "Trigger1a")
		{
			
			if (transform.eulerAngles.y<15 || transform.eulerAngles.y>195)
			{
				angle=60;
			}
			else angle=330;
		}
		
		if(collider.gameObject.name == "Trigger4a")
		{
			if (transform.eulerAngles.y<145 || transform.eulerAngles.y>325)
			{
				angle=90;
			}
			else angle=190;
		}
		if(collider.gameObject.name == "Trigger6a")
		{
			
			if (transform.eulerAngles.y<195 && transform.eulerAngles.y>15)
			{
				angle=150;
			}
			else angle = 240;
			
		}
		
		if(collider.gameObject.name == "Trigger7a")
		{
			if (transform.eulerAngles.y<225 && transform.eulerAngles.y>45)
			{
				angle=90;
			}
			else angle=350;
		}
		
		if(collider.gameObject.name == "Trigger11a")
		{
			if (transform.eulerAngles.y<145 || transform.eulerAngles.y>325)
			{
				angle=100;
			}
			else angle=190;
		}
		
		if(collider.gameObject.name == "Trigger11b")
		{
			
			if (transform.eulerAngles.y<190 && transform.eulerAngles.y>10)
			{
				angle=150;
			}
			else angle = 235;
			
		}
		
		if(collider.gameObject.name == "Trigger13a")
		{
			if (transform.eulerAngles.y<105 || transform.eulerAngles.y>285)
			{
				angle=330;
			}
			else angle=240;
		}
		
		if(collider.gameObject.name == "Trigger16a")
		{
			
			if (transform.eulerAngles.y<225 && transform.eulerAngles.y>45)
			{
				angle=180;
			}
			else angle = 270;
			
		}
		
		if(collider.gameObject.name == "Trigger17a")
		{
			if (transform.eulerAngles.y<135 || transform.eulerAngles.y>315)
			{
				angle=10;
			}
			else angle=270;
		}
		
		if(collider.gameObject.name == "Trigger19a")
		{
			if (transform.eulerAngles.y<105 || transform.eulerAngles.y>285)
			{
				angle=60;
			}
			else angle=150;
		}
		
		if(collider.gameObject.name == "Trigger20a")
		{
			if (transform.eulerAngles.y<45 || transform.eulerAngles.y>225)
			{
				angle=0;
			}
			else angle=90;
		}
		
		if(collider.gameObject.name == "Trigger21a")
		{
			if (transform.eulerAngles.y<120 || transform.eulerAngles.y>300)
			{
				angle=45;
			}
			else angle=140;
		}
		
		if(collider.gameObject.name == "Trigger22a")
		{
			if (transform.eulerAngles.y<105 || transform.eulerAngles.y>285)
			{
				angle=60;
			}
			else angle=150;
		}
		
		// Here the half-circle is simply yaw below 180.
		if(collider.gameObject.name == "Trigger27a")
		{
			if (transform.eulerAngles.y<180)
			{
				angle=45;
			}
			else angle=315;
		}
		
		if(collider.gameObject.name == "Trigger27b")
		{
			if (transform.eulerAngles.y<45 || transform.eulerAngles.y>225)
			{
				angle=10;
			}
			else angle=90;
		}
		
		if(collider.gameObject.name == "Trigger28a")
		{
			if (transform.eulerAngles.y<30 || transform.eulerAngles.y>210)
			{
				angle=240;
			}
			else angle=150;
		}
		
		if(collider.gameObject.name == "Trigger29a")
		{
			if (transform.eulerAngles.y<135 || transform.eulerAngles.y>315)
			{
				angle=0;
			}
			else angle=270;
		}
		
		if(collider.gameObject.name == "Trigger30a")
		{
			if (transform.eulerAngles.y<135 || transform.eulerAngles.y>315)
			{
				angle=350;
			}
			else angle=270;
		}
		if(collider.gameObject.name == "Trigger33a")
		{
			
			if (transform.eulerAngles.y<195 && transform.eulerAngles.y>15)
			{
				angle=130;
			}
			else angle = 220;
			
		}
		
		if(collider.gameObject.name == "Trigger38a")
		{
			if (transform.eulerAngles.y<180)
			{
				angle=135;
			}
			else angle=225;
		}
		
		if(collider.gameObject.name == "Trigger38b")
		{
			if (transform.eulerAngles.y<45 || transform.eulerAngles.y>225)
			{
				angle=270;
			}
			else angle=180;
		}
		if(collider.gameObject.name == "Trigger39a")
		{
			
			if (transform.eulerAngles.y<235 && transform.eulerAngles.y>55)
			{
				angle=90;
			}
			else angle = 10;
			
		}
		
		if(collider.gameObject.name == "Trigger42a")
		{
			if (transform.eulerAngles.y<45 || transform.eulerAngles.y>225)
			{
				angle=10;
			}
			else angle=90;
		}
		
		if(collider.gameObject.name == "Trigger44a")
		{
			if (transform.eulerAngles.y<15 || transform.eulerAngles.y>195)
			{
				angle=330;
			}
			else angle=60;
		}
		
		if(collider.gameObject.name == "Trigger48a")
		{
			if (transform.eulerAngles.y<90 || transform.eulerAngles.y>270)
			{
				angle=320;
			}
			else angle=230;
		}
		
		
		
		// Volumes with a bare number act as junctions. One half-circle usually gets a fixed
		// heading plus a route code for the cube rules ahead, and the other may choose between two
		// headings at random. Here yaw 30 or 300 gives trigger 1 and angle 10; otherwise j picks
		// 235 or 145 with equal odds and trigger keeps its value.
		if( collider.gameObject.name == "Trigger42")
		{
			if (transform.eulerAngles.y<100 || transform.eulerAngles.y >280)
			{
				trigger =1;
					angle =10;
			}
			else 
			{
				j=ch.Next(1,3);
				if (j==2) 
				{
					angle =235;
				}
				if (j==1)
				{
					angle=145;
				}
			}
		}
		
		
		
		// In this branch only j = 2 changes angle, to 55. On j = 1 angle is left as it was, so the
		// car keeps its current target; several volumes below use the same one-sided draw.
		if( collider.gameObject.name == "Trigger4")
		{
			if (transform.eulerAngles.y<100 || transform.eulerAngles.y >280)
				{
				j=ch.Next(1,3);
				if (j==2) 
				{
					angle =55;
				}
			}
			else 
			{
					angle =190;
					trigger=19;
			}	
		}
		
		// Facing into (10, 190) fixes code 2 and angle 90, the values Cube5 and Cube6 act on;
		// otherwise the draw picks 235 or 325.
		if( collider.gameObject.name == "Trigger2")
		{
			if (transform.eulerAngles.y>10 && transform.eulerAngles.y <190)
			{
				trigger =2;
					angle =90;
			}
			else
			 {
				j=ch.Next(1,3);
				if (j==2) 
				{
					angle =235;
				}
				if (j==1)
				{
					angle=325;
				}
			}
		}
		
		
		
		// Facing into (140, 320), the draw either sets angle 185 with no change of route code, or
		// sets trigger 3 with angle 230. Facing the other way, it sets trigger 20 and angle 50,
		// which Cube3 and Cube4 act on.
		if( collider.gameObject.name == "Trigger21")
		{
			if (transform.eulerAngles.y>140 && transform.eulerAngles.y <320)
			{
			j=ch.Next(1,3);	
				if (j==1)
				{
					angle =185;
				}
				else
				{
					trigger =3;
					angle =230;
				}
			}
			else 
			{
					trigger =20;
					angle =50;
			}	
		}
			
		// Yaw below 180 only changes angle; otherwise code 21 and angle 270 hand the car to the
		// Cube5/Cube6 rules for that code.
		if( collider.gameObject.name == "Trigger16")
		{
			if (transform.eulerAngles.y<180)
				{
					angle =135;
				}
			else 
			{
					trigger =21;
					angle =270;
			}
		}
		
		if( collider.gameObject.name == "Trigger27")
			{
				if (transform.eulerAngles.y>140 && transform.eulerAngles.y <320)
				{
					angle =270;
				}
				else 
				{
						trigger =20;
						angle =50;
				}
			}
			
		if( collider.gameObject.name == "Trigger24")
		{
			if (transform.eulerAngles.y<100 || transform.eulerAngles.y >280)
			{
				trigger =1;
					angle =10;
			}
			else 
			{
				j=ch.Next(1,3);
				if (j==1)
				{
					angle =145;
				}
				else
				{
					trigger =22;
					angle =190;
				}
			}
		}
		
		if( collider.gameObject.name == "Trigger11")
		{
			if (transform.eulerAngles.y<100 || transform.eulerAngles.y >280)
			{
					angle =55;
				}
			else 
			{
					trigger = 22;
					angle =190;
			}
		}
		
		if( collider.gameObject.name == "Trigger15")
			{
				if (transform.eulerAngles.y<60 || transform.eulerAngles.y >240)
				{
			       j=ch.Next(1,3);	
					if (j==1)
					{
						angle =285;
					}
				}
				else
				{
						trigger = 35;
						angle=150;
					
				}
			}
			
		if( collider.gameObject.name == "Trigger1")
			{
				if (transform.eulerAngles.y > 30 && transform.eulerAngles.y<210)
				{
						angle =105;
				}
				else 
				{
						trigger = 23;
						angle =330;
				}		
			}
			
		if( collider.gameObject.name == "Trigger37")
		{
			if (transform.eulerAngles.y<165 || transform.eulerAngles.y>345)
			{
				trigger =5;
					angle =75;
			}
			else angle =300;
		}
		
		
		
		if( collider.gameObject.name == "Trigger12")
		{
			if (transform.eulerAngles.y<165 || transform.eulerAngles.y > 345)
			{
				angle =45;
			}
			else 
			{
				angle = 255;
				trigger = 24;
			}
		}
		if( collider.gameObject.name == "Trigger31")
		{
			if (transform.eulerAngles.y<135 || transform.eulerAngles.y>315)
			{
				trigger=40;
				angle = 45;
			}
			else angle=255;
		}
		
		
		if( collider.gameObject.name == "Trigger38")
		{
			if (transform.eulerAngles.y<135 || transform.eulerAngles.y > 315)
			{
				j=ch.Next(1,3);
				if (j==2)
				{
					angle =90;
				}
			}
			else 
			{
					angle =225;
					trigger=25;
			}
		}
		
		
		if( collider.gameObject.name == "Trigger14")
		{
			if (transform.eulerAngles.y>90 && transform.eulerAngles.y<270)
			{
					angle =180;
					trigger =18;
			}
			else 
			{
				j=ch.Next(1,3);
				if (j==1)
				{
					angle = 315;
				}
			}
		}
		
		if( collider.gameObject.name == "Trigger10")
			{
				if (transform.eulerAngles.y>90 && transform.eulerAngles.y<270)
				{
						angle =225;
				}
				else 
				{
						angle =0;
						trigger =26;
				}
			}
			
		if( collider.gameObject.name == "Trigger29")
		{
			if (transform.eulerAngles.y>180)
				{
					trigger =7;
					angle =270;
				}
			else 
			{
					angle =45;
			}
		}
		
		
		
		if( collider.gameObject.name == "Trigger7")
		{
			if (transform.eulerAngles.y>180)
			{
				j=ch.Next(1,3);
				if (j==2)
				{
					angle =315;
				}
			}
			else 
			{
					angle =90;
					trigger =27;
			}
		}
		
		
		
		// For yaw below 80 or above 260, Trigger5 restores the pair Start uses: trigger 8 and
		// angle 350.
		if( collider.gameObject.name == "Trigger5")
		{
			if (transform.eulerAngles.y<80 || transform.eulerAngles.y>260)
			{
					trigger =8;
					angle =350;
			}
			else 
				{
				j=ch.Next(1,3);
				if (j==2) 
				{
					angle =135;
				}
				if (j==1)
				{
					angle=225;
				}
			}
		}
		
		if( collider.gameObject.name == "Trigger23")
			{
				if (transform.eulerAngles.y<80 || transform.eulerAngles.y>260)
				{
						angle =320;
				}
				else 
				{
						angle =170;
						trigger =28;
				}
			}
			
			
		if( collider.gameObject.name == "Trigger3")
		{
			if (transform.eulerAngles.y<50 || transform.eulerAngles.y>230)
			{
					trigger =9;
					angle =320;
			}
				else 
			{
					angle =170;
			}	
		}
		
		
		
		if( collider.gameObject.name == "Trigger30")
		{
			if (transform.eulerAngles.y>180)
			{
					trigger =7;
					angle =270;
			}
			else 
				{
				j=ch.Next(1,3);
				if (j==1)
				{
					angle = 45;
				}
				else
				{
					angle =90;
					trigger = 27;
				}
			}
		}
		
		if( collider.gameObject.name == "Trigger36")
			{
				if (transform.eulerAngles.y>180)
				{
					j=ch.Next(1,3);
					if (j==2)
					{
						angle =315;
					}
				}
				else 
				{
						angle =90;
						trigger =27;
				}
			}
			
		if( collider.gameObject.name == "Trigger17")
		{
			if (transform.eulerAngles.y>180)
			{
					trigger =7;
					angle =270;
			}
			else 
				{
				j=ch.Next(1,3);
				if (j==1)
				{
					angle = 45;
				}
				else
				{
					angle =90;
					trigger = 27;
				}
			}
		}
		
		if( collider.gameObject.name == "Trigger20")
		{
			if (transform.eulerAngles.y>180)
			{
				angle =315;
			}
			else 
			{
					angle =90;
					trigger =27;
			}
		}
		
		
		
		if( collider.gameObject.name == "Trigger35")
			{
				if (transform.eulerAngles.y<90 || transform.eulerAngles.y>270)
				{
						trigger =10;
						angle =0;
				}
				else 
				{
						angle =135;
				}
			}
			
		if( collider.gameObject.name == "Trigger26")
		{
			if (transform.eulerAngles.y<90 || transform.eulerAngles.y>270)
			{
				angle =330;
			}
			else 
			{
					trigger =29;
					angle =180;
			}
		}
		
		
		// Facing yaw under 60 or over 240, this sets code 11 and angle 330 for Cube21 and Cube22;
		// otherwise a random heading of 180 or 105.
		if( collider.gameObject.name == "Trigger44")
			{
				if (transform.eulerAngles.y<60 || transform.eulerAngles.y>240)
				{
						trigger =11;
						angle =330;
				}
				else 
				{
					j=ch.Next(1,3);
					if (j==2) 
					{
						angle =180;
					}
					if (j==1)
					{
						angle=105;
					}
				}
			}
			
		if( collider.gameObject.name == "Trigger22")
		{
			if (transform.eulerAngles.y<60 || transform.eulerAngles.y>240)
			{
				angle =15;
			}
			else 
			{
					angle =150;
					trigger=30;
			}
		}
		
		
		
		if( collider.gameObject.name == "Trigger9")
			{
				if (transform.eulerAngles.y<150 || transform.eulerAngles.y>330)
				{
						trigger =12;
						angle =60;
				}
				else 
				{
					angle=195;
				}
			}
			
		if( collider.gameObject.name == "Trigger6")
		{
			if (transform.eulerAngles.y<150 || transform.eulerAngles.y>330)
			{
				j=ch.Next(1,3);
				if (j==2)
				{
					angle =120;
				}
			}
			else 
			{
					angle =240;
					trigger=31;
			}
		}
		
		
		
		if( collider.gameObject.name == "Trigger19")
			{
				if (transform.eulerAngles.y<150 || transform.eulerAngles.y>330)
				{
						trigger =12;
						angle =60;
				}
				else 
				{
					j=ch.Next(1,3);
					if (j==1)
					{
						angle=195;
					}
				}
			}
			
		if( collider.gameObject.name == "Trigger18")
		{
			if (transform.eulerAngles.y<150 || transform.eulerAngles.y>330)
			{
				angle =90;
			}
			else 
			{
					angle =240;
					trigger=31;
			}
		}
		
			
		if( collider.gameObject.name == "Trigger34")
			{
				if (transform.eulerAngles.y<180)
				{
						trigger =13;
						angle =90;
				}
				else 
				{
						angle =255;
				}
			}
			
		if( collider.gameObject.name == "Trigger25")
		{
			if (transform.eulerAngles.y<180)
			{
				angle =135;
			}
			else 
			{
					angle =270;
					trigger=32;
			}
		}
		
		if( collider.gameObject.name == "Trigger45")
			{
				if (transform.eulerAngles.y >45 && transform.eulerAngles.y<225)
				{
						trigger =14;
						angle =135;
				}
				else 
				{
						angle =270;
				}
			}
			
		if( collider.gameObject.name == "Trigger46")
		{
			if (transform.eulerAngles.y >45 && transform.eulerAngles.y<225)
			{
				angle =180;
			}
			else 
			{
					angle =315;
					trigger=33;
			}
		}
		
		
		
		if( collider.gameObject.name == "Trigger32")
			{
				if (transform.eulerAngles.y >90 && transform.eulerAngles.y<270)
				{
					j=ch.Next(1,3);
					if (j==2)
					{
						angle =225;
					}
				}
				else 
				{
						angle =0;
						trigger =26;
				}
			}
			
		if( collider.gameObject.name == "Trigger41")
			{
				if (transform.eulerAngles.y>330 || transform.eulerAngles.y<150)
				{
						trigger =15;
						angle =60;
				}
				else 
				{
						angle =285;
				}
			}
			
		if( collider.gameObject.name == "Trigger8")
		{
			if (transform.eulerAngles.y>330 || transform.eulerAngles.y<150)
			{
				j=ch.Next(1,3);
				if (j==2)
				{
					angle =15;
				}
				if (j==1)
				{
					angle=105;
				}
			}
			else 
			{
					angle =240;
					trigger=34;
			}
		}
		
		
		
		if( collider.gameObject.name == "Trigger13")
			{
				if (transform.eulerAngles.y>240 || transform.eulerAngles.y<60)
				{
						trigger =16;
						angle =330;
				}
				else 
				{
					j=ch.Next(1,3);
					if (j==2)
					{
						angle =195;
					}
				}
			}
			
		if( collider.gameObject.name == "Trigger28")
		{
			if (transform.eulerAngles.y>60 && transform.eulerAngles.y<240)
			{
					trigger =35;
					angle =150;
			}
			else 
			{
					j=ch.Next(1,3);
					if (j==1)
					{
						angle =285;
					}
			}
		}
		
		if( collider.gameObject.name == "Trigger43")
		{
			if (transform.eulerAngles.y>240 || transform.eulerAngles.y<60)
				{
				j=ch.Next(1,3);
				if (j==2)
				{
					angle =15;
				}
				if (j==1)
				{
					angle=285;
				}
			}
			else 
			{
					angle =150;
					trigger=35;
			}
		}
		
		if( collider.gameObject.name == "Trigger40")
			{
				if (transform.eulerAngles.y>320 || transform.eulerAngles.y<140)
				{
					j=ch.Next(1,3);
					if (j==2)
					{
						angle =95;
					}
				}
				else 
				{
						angle =230;
						trigger =36;
				}
			}
			
		if( collider.gameObject.name == "Trigger33")
		{
			if (transform.eulerAngles.y>230 || transform.eulerAngles.y<50)
				{
				j=ch.Next(1,3);
				if (j==2)
				{
					angle =15;
				}
				if (j==1)
				{
					angle=285;
				}
			}
			else 
			{
					angle =140;
					trigger=37;
			}
		}
		
		if( collider.gameObject.name == "Trigger39")
		{
			if (transform.eulerAngles.y>280 || transform.eulerAngles.y<100)
			{
				trigger =1;
					angle =10;
			}
			else 
			{
				j=ch.Next(1,3);
				if (j==1)
				{
					angle =145;
				}
			}
		}
			
			
		if( collider.gameObject.name == "Trigger47")
		{
			if (transform.eulerAngles.y>90 && transform.eulerAngles.y<270)
			{
					trigger =18;
					angle =180;
			}
			else 
				{
				angle =315;
			}
		}
		
		
		if( collider.gameObject.name == "Trigger48")
			{
				if (transform.eulerAngles.y>320 || transform.eulerAngles.y<140)
				{
						angle =0;
				}
				else 
				{
						angle =230;
						trigger =36;
				}
			}
			
		if( collider.gameObject.name == "Trigger49")
		{
			if (transform.eulerAngles.y<135 || transform.eulerAngles.y>315)
			{
				j=ch.Next(1,3);
				if (j==1)
				{
					angle =0;
				}
			}
			else 
			{
					angle =225;
					trigger=25;
			}
		}
		

		// Trigger50 to Trigger56 set both values whichever way the car faces and use the volume's
		// own number as the route code. None of the cube rules in OnTriggerStay checks these
		// codes, so only Update's heading model reacts to them.
		if( collider.gameObject.name == "Trigger50")
		{
			angle =0;
			trigger=50;
		}
		
		if( collider.gameObject.name == "Trigger51")
		{
			angle =180;
			trigger=51;
		}
		
		if( collider.gameObject.name == "Trigger52")
		{
			angle =225;
			trigger=52;
		}
		
		if( collider.gameObject.name == "Trigger53")
		{
			angle =90;
			trigger=53;
		}

		if( collider.gameObject.name == "Trigger54")
		{
			angle=135;
			trigger=54;
		}
				
		if( collider.gameObject.name == "Trigger55")
		{
			angle=90;
			trigger=55;
		}
		
		if( collider.gameObject.name == "Trigger56")
		{
			angle=45;
			trigger=56;
		}
		}
	
	
	/// <summary>
	/// While the car is inside a named cube, and only if trigger holds one of that cube's two
	/// codes, steer is recomputed toward angle shifted by ang; otherwise steer is left alone.
	/// Within each pair of cubes the two offsets have opposite signs for the same code. Each rule
	/// clears steer, then sets +1 or −1 outside a ±o band around the shifted heading. The example
	/// angles below are those OnTriggerEnter pairs with each code; an a or b volume entered later
	/// can change angle without touching trigger.
	/// </summary>
	void OnTriggerStay (Collider coll)			//установление того, в какую сторону нам нужно будет ехать
	
	{
			  // Cube1: trigger 19 aims at angle+ang, so 190 (as Trigger4 leaves it) gives 220;
			  // trigger 1 aims at angle−ang taken up past 360, so 10 gives 340.
			  if( coll.gameObject.name == "Cube1")

			  {

				 if (trigger==19)

					{
						steer=0;

						  // Target 220 when angle is 190: yaw in (40, 219) gives +1; yaw at or
						  // below 40, or above 221, gives −1.
						  if (transform.eulerAngles.y > angle + ang - 180)

					   {

							 if (transform.eulerAngles.y < ang+angle-o) 

							 {

								 steer = 1;

							   }

						 }

						 if (transform.eulerAngles.y <= angle + ang - 180 || transform.eulerAngles.y > ang+angle+o)

						{

							steer=-1;

						}

					}

					if (trigger == 1)

					{
						steer=0;

						// Example angle 10: yaw under 160 or above 341 gives −1, yaw in [160, 339)
						// gives +1, so steer settles at 0 only between 339 and 341.
						if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > (360 - ang + angle+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle + 180 - ang)

						 {

						   if (transform.eulerAngles.y < (360-ang+angle-o))

							{

							 steer = 1;

							}

						 }

					}

				}

			  // Cube2 mirrors Cube1: trigger 19 aims at angle−ang (190 gives 160) and trigger 1 at
			  // angle+ang (10 gives 40).
			  if(coll.gameObject.name == "Cube2")

			  {

				 if (trigger == 19)

					{
						steer=0;

						 if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1; 

						}

						if (transform.eulerAngles.y <= angle + 180 - ang)

						  {

							if (transform.eulerAngles.y > angle - ang+o)

						   {

							 steer = -1;

						   }

						}

					}

				  // Example angle 10: yaw in (41, 220) gives −1, and yaw from 220 up or under 39
				  // gives +1.
				  if ( trigger == 1)

					{

						 steer=0;

						if (transform.eulerAngles.y < angle + 180 + ang) 

						  {

							 if (transform.eulerAngles.y > angle + ang+o)

							   {

								 steer = -1; 

							   }

						 }

						 if (transform.eulerAngles.y >= 180+ang+angle || transform.eulerAngles.y < angle + ang-o)

						{

							steer = 1;

						}

					}	

			  }

			  // Cube5: trigger 2 aims at angle−ang (90, as Trigger2 sets it, gives 60); trigger 21
			  // aims at angle+ang (270 from Trigger16 gives 300).
			  if(coll.gameObject.name == "Cube5")

			  {

				  if (trigger == 2)

					{
						steer=0;

						if (transform.eulerAngles.y > angle+180-ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle+180-ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					  if (trigger == 21)

					{
						
						steer=0;

						if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang+o) 

						{

						 steer =-1;

						}

						  if (transform.eulerAngles.y >= angle - 180 + ang)

					   {

						 if (transform.eulerAngles.y < angle + ang-o)

						 {

						   steer = 1;

						 }

					   }

					}

			  }

			  // Cube6: trigger 2 aims at angle+ang (120 for angle 90); trigger 21 aims at
			  // angle−ang (240 for angle 270).
			  if(coll.gameObject.name == "Cube6")

			  {

				   if (trigger == 2)

					{
						  steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
						
					}

					 if (trigger == 21)

					{
						 steer=0;

						if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > (angle - ang+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 - ang)

					   {

						 if (transform.eulerAngles.y < angle - ang-o)

						 {

						   steer = 1;

						  }

					   }

					}

			  }
			  
						// Cube4: trigger 36 aims at angle+ang (230 from Trigger40 or Trigger48
						// gives 260). For trigger 20 with angle 50 the thresholds are 200 and
						// 381/379, so yaw under 200 gives −1 and yaw from 200 up gives +1.
						if(coll.gameObject.name == "Cube4")

			  {

				  if (trigger == 36)

					{
						steer=0;

						if (transform.eulerAngles.y > angle - 180 + ang) 

						  {

							 if (transform.eulerAngles.y < ang+angle-o)

							   {

								 steer = 1; 

							   }

						 }

						 if (transform.eulerAngles.y <= angle - 180 + ang || transform.eulerAngles.y > ang+angle+o)

						{

							steer=-1; 

						}
						
					}

				     if (trigger == 20)

					{

						steer=0;

						if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > (360-ang+angle+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle + 180 - ang)

						 {

						   if (transform.eulerAngles.y < (360 - ang + angle-o))

							{

							 steer = 1;

							}

						 }

					}

			  }

			  // Cube3: trigger 36 aims at angle−ang (200 for angle 230); trigger 20 aims at
			  // angle+ang (80 for angle 50).
			  if(coll.gameObject.name == "Cube3")

			  {

				  if (trigger == 36)

					{
						steer=0;

						 if (transform.eulerAngles.y > angle+180-ang  || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y >angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 20)
					


					{
						steer=0;

						if (transform.eulerAngles.y < angle+180+ang) 

						  {

							 if (transform.eulerAngles.y > angle + ang+o)

							   {

								 steer = -1; 

							   }

						 }
						 
						 if (transform.eulerAngles.y >= 180+ang+angle || transform.eulerAngles.y < angle + ang-o)

						{

							steer = 1;

						}

					}

			  }

			  // Cube9: trigger 37 aims at angle−ang (140 from Trigger33 gives 110); trigger 9 aims
			  // at angle+ang (320 from Trigger3 gives 350).
			  if(coll.gameObject.name == "Cube9")

			  {

				  if (trigger == 37)

					{
						steer = 0;

						 if (transform.eulerAngles.y > angle+180-ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}
					}

					 if (trigger == 9)

					{
						steer=0;
					

						if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang+o) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 + ang)

					   {

						 if (transform.eulerAngles.y < angle + ang-o)

						 {

						   steer = 1;

						 }

					   }

					}

			  }

			  // Cube10: trigger 37 aims at angle+ang (170 for angle 140); trigger 9 aims at
			  // angle−ang (290 for angle 320).
			  if(coll.gameObject.name == "Cube10")

			  {

				   if (trigger == 37)

					{
						steer=0;

						 if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;
							

						  }
						}
						
					}

					 if (trigger == 9)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > (angle - ang+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 - ang)

					   {

						 if (transform.eulerAngles.y < angle - ang-o)

						 {

						   steer = 1;

						  }

					   }

					}

			  }
			  
						  // Cube11: trigger 28 aims at angle−ang (170 from Trigger23 gives 140);
						  // trigger 8 aims at angle+ang brought back below 360, so 350 gives 20.
						  if(coll.gameObject.name == "Cube11")

			  {

				 if (trigger == 28)

					{
						steer=0;

						 if (transform.eulerAngles.y > angle+180-ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y >angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					if (trigger == 8)

					{
						steer=0;

						// Example angle 350: yaw in (21, 200) gives −1; yaw from 200 up, or under
						// 19, gives +1; yaw from 19 to 21 keeps 0.
						if (transform.eulerAngles.y < (angle - 180 + ang)) 

						{

						 if (transform.eulerAngles.y > (angle - 360 +ang+o))

						 {

						  steer = -1; 

						 }

						}

						   if (transform.eulerAngles.y >= angle - 180 + ang || transform.eulerAngles.y < (angle - 360 + ang-o))
						
						{

						  steer = 1; 

						}

					}

			  }

			  // Cube12: trigger 28 aims at angle+ang (200 for angle 170); trigger 8 aims at
			  // angle−ang (320 for angle 350).
			  if(coll.gameObject.name == "Cube12")

			  {

				  if (trigger == 28)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 8)

					{
						steer=0;

						if (transform.eulerAngles.y < (angle - 180 - ang) || transform.eulerAngles.y > (angle - ang+o)) 

						{

						 steer = -1;

						}

						   if (transform.eulerAngles.y >= angle - 180 - ang)
						{

						   if (transform.eulerAngles.y < angle - ang-o)

						   {

							 steer = 1;

						   }

						}

					}

			  }
			  // Cube27: trigger 35 aims at angle−ang (150 from Trigger15, Trigger28, Trigger43 or
			  // Triggerl7 gives 120). Trigger 23 aims at angle+ang, so 330 from Trigger1 gives
			  // 360: yaw in [180, 359) gives +1 and yaw under 180 gives −1.
			  if(coll.gameObject.name == "Cube27")

			  {

				 if (trigger == 35)

					{
						steer=0;

						if (transform.eulerAngles.y > angle+180-ang || transform.eulerAngles.y < (angle - ang-o))
						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					
					 if (trigger == 23)
							{
										steer=0;

										if (transform.eulerAngles.y >= angle - 180 + ang)

										{

										 if (transform.eulerAngles.y < angle + ang-o)

										 {

										  steer = 1;

										 }

										}

										  if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang+o)

										 {

											 steer = -1;

										 }

									}
									
			  }

			  // Cube28: trigger 35 aims at angle+ang (180 for angle 150); trigger 23 aims at
			  // angle−ang (300 for angle 330).
			  if(coll.gameObject.name == "Cube28")

			  {

				 if (trigger == 35)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o))
						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
					}

					 if (trigger == 23)

					{
						steer=0;

						if (transform.eulerAngles.y >= angle - 180 - ang) 
						{

						 if (transform.eulerAngles.y < (angle - ang-o))
						 {

						  steer = 1;

						 }
						}

						 if (transform.eulerAngles.y < (angle - 180 - ang) || transform.eulerAngles.y > (angle - ang+o))
						
						{

						  steer = -1;

						}
					}

			  }

			  // Cube30: trigger 5 aims at angle−ang (75 from Trigger37 gives 45); trigger 24 aims
			  // at angle+ang (255 from Trigger12 or Triggerl8 gives 285).
			  if(coll.gameObject.name == "Cube30")

			  {

				  if (trigger == 5)

					{
						steer=0;

						if(transform.eulerAngles.y <= angle + 180 - ang) 

						{

						 if (transform.eulerAngles.y > angle - ang+o)

						 {

						  steer = -1;

						 }

						}

						  if (transform.eulerAngles.y > angle+180-ang || transform.eulerAngles.y < (angle - ang-o))

						{

							steer = 1;

						}
						
					}

					 if (trigger == 24)
					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang+angle+o) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 + ang)

						 {

						   if (transform.eulerAngles.y < ang+angle-o)

							{

							 steer = 1;

							}

						 }

					}

			  }

			  // Cube29: trigger 5 aims at angle+ang (105 for angle 75); trigger 24 aims at
			  // angle−ang (225 for angle 255).
			  if(coll.gameObject.name == "Cube29")

			  {

				  if (trigger == 5)
					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o))
						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
					}

					 if (trigger == 24)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > (angle - ang+o))

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle-180-ang)
						  
						 {

						   if (transform.eulerAngles.y <angle- ang-o)

						   {

							 steer = 1;

							}

						 }
					}

			  }

			  // Cube32: trigger 40 aims at angle−ang (45 from Trigger31 gives 15); trigger 25 aims
			  // at angle+ang (225 from Trigger38 or Trigger49 gives 255).
			  if(coll.gameObject.name == "Cube32")

			  {

				  if (trigger == 40)
					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (-ang+angle-o))

						   {

							 steer = 1; 

							}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > -ang+angle+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 25)

					{
						steer =0;

						if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang+angle+o) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 + ang)

						 {

						   if (transform.eulerAngles.y < ang+angle-o)

							{

							 steer = 1;

							}

						 }

					}		
					
			  }

			  // Cube31: trigger 40 aims at angle+ang (75 for angle 45); trigger 25 aims at
			  // angle−ang (195 for angle 225).
			  if(coll.gameObject.name == "Cube31")

			  {

				  if (trigger == 40)

					{
						steer=0;

						 if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 25)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > (angle - ang+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= -180 - ang + angle)

					   {

						 if (transform.eulerAngles.y < angle - ang-o)

						 {

						   steer = 1;

						  }

					   }

					}

			  }

			  // Cube25: trigger 15 aims at angle−ang (60 from Trigger41 gives 30); trigger 34 aims
			  // at angle+ang (240 from Trigger8 gives 270).
			  if(coll.gameObject.name == "Cube25")

			  {

				  if (trigger == 15)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (-ang+angle-o))

						   {

							 steer = 1; 

							}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > -ang+angle+o)

						  {

							steer = -1;

						  }
						}
						
					}

				     if (trigger == 34)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang+angle+o) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 + ang)

						 {

						   if (transform.eulerAngles.y < ang+angle-o)

							{

							 steer = 1;

							}

						 }

					}

			  }

			  // Cube26: trigger 15 aims at angle+ang (90 for angle 60); trigger 34 aims at
			  // angle−ang (210 for angle 240).
			  if(coll.gameObject.name == "Cube26")

			  {

				  if (trigger == 15)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

				     if (trigger == 34)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > (angle - ang+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= -180 - ang + angle)

					   {

						 if (transform.eulerAngles.y < angle - ang-o)

						 {

						   steer = 1;

						  }

					   }

					}

			  }
			  
			  // Cube8: trigger 27 aims at angle−ang (90, which Trigger7, 17, 20, 30 and 36 pair
			  // with code 27, gives 60); trigger 7 aims at angle+ang (270 gives 300).
			  if(coll.gameObject.name == "Cube8")

			  {

				  if (trigger == 27)

					{
						steer=0;

						 if (transform.eulerAngles.y > angle+180-ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 7)

					{
						steer=0;

						if (transform.eulerAngles.y >= (angle  - 180 + ang)) 

						  {

							 if (transform.eulerAngles.y < angle + ang-o)

							   {

								 steer = 1; 

							   }

						 }

						 if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang+o)

						{

							steer = -1;

						}

					}

			  }

			  // Cube7: trigger 27 aims at angle+ang (120 for angle 90); trigger 7 aims at
			  // angle−ang (240 for angle 270).
			  if(coll.gameObject.name == "Cube7")

			  {

				

				  if (trigger == 27)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 7)

					{
						steer=0;

						if (transform.eulerAngles.y >= angle - 180 - ang) 

						  {
							if (transform.eulerAngles.y < (angle - ang-o))
							 {

							   steer = 1;

							 }

						 }

						   if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang+o)

						{

							steer = -1; 

						}

					}

			  }

			  // Cube14: trigger 18 aims at angle+ang (180 from Trigger14 or Trigger47 gives 210);
			  // trigger 26 aims at angle−ang taken up past 360 (0 gives 330).
			  if(coll.gameObject.name == "Cube14")

			  {

				 if (trigger == 18)

					{
						steer=0;

						if (transform.eulerAngles.y > angle - 180 + ang)

						  {

							 if (transform.eulerAngles.y < ang+angle-o)

							   {

								 steer = 1; 

							   }

						 }

						 if (transform.eulerAngles.y <= angle - 180 + ang || transform.eulerAngles.y > ang+angle+o)

						{

							steer = -1; 

						}
					}

					 if (trigger == 26)

					{

						steer =0;

						if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > (360 - ang + angle+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle + 180 - ang)

						 {

						   if (transform.eulerAngles.y < (360 - ang + angle-o))

							{

							 steer = 1;

							}

						 }

					}

			  }

			  // Cube13: trigger 18 aims at angle−ang (150 for angle 180); trigger 26 aims at
			  // angle+ang (30 for angle 0).
			  if(coll.gameObject.name == "Cube13")

			  {

				 if (trigger == 18)
					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					if (trigger == 26)

					{
						steer=0;

						if (transform.eulerAngles.y < (angle + 180 + ang)) 

						{

						 if (transform.eulerAngles.y > (angle + ang+o))

						 {

						  steer = -1;

						 }

						}

						   if (transform.eulerAngles.y >= angle + 180 + ang || transform.eulerAngles.y < angle + ang-o)
						
						{

						  steer = 1; 

						}

					}

			  }

			  // Cube15: trigger 14 aims at angle−ang (135 from Trigger45 gives 105). Trigger 33
			  // uses the form with 360 subtracted: for angle 315 from Trigger46 the thresholds are
			  // 165 and −14/−16, so yaw under 165 gives −1 and yaw from 165 up gives +1.
			  if(coll.gameObject.name == "Cube15")
			  {
				  if (trigger == 14)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 33)

					{
						steer=0;

						if (transform.eulerAngles.y < (angle - 180 + ang)) 

						{

						 if (transform.eulerAngles.y > (angle - 360 + ang+o))

						 {

						  steer = -1;

						 }

						}

						   if (transform.eulerAngles.y >= angle - 180 + ang || transform.eulerAngles.y < (angle - 360 + ang-o))
						
						{

						  steer = 1; 

						}

					}

			  }

			  // Cube16: trigger 14 aims at angle+ang (165 for angle 135); trigger 33 aims at
			  // angle−ang (285 for angle 315).
			  if(coll.gameObject.name == "Cube16")
			  {
				  if (trigger == 14)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					if (trigger == 33)

					{
						steer=0;

						if (transform.eulerAngles.y > angle - 180 - ang)

						  {

							 if (transform.eulerAngles.y < angle - ang-o)

							   {

								 steer = 1; 

							   }

						 }

						 if (transform.eulerAngles.y <= angle - 180 - ang || transform.eulerAngles.y > angle-ang+o)

						{

							steer = -1; 

						}

					}

			  }

			  // Cube17: trigger 13 aims at angle−ang (90 from Trigger34 gives 60); trigger 32 aims
			  // at angle+ang (270 from Trigger25 or Triggerl3 gives 300).
			  if(coll.gameObject.name == "Cube17")
			  {

				

				 if (trigger == 13)

					{
						steer=0;

						 if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (angle - ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					if (trigger == 32)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang+o)

						 {

						   steer = -1;

						 }

						   if ( transform.eulerAngles.y >= angle - 180 + ang)

						{ 
							if (transform.eulerAngles.y < angle + ang-o)

							{
								steer = 1;

							}

						}

					}

			  }

			  // Cube18: trigger 13 aims at angle+ang (120 for angle 90); trigger 32 aims at
			  // angle−ang (240 for angle 270).
			  if(coll.gameObject.name == "Cube18")

			  {

				 if (trigger == 13)

					{
						steer=0;
						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					if (trigger == 32)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > (angle - ang+o))

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 - ang)

					   {

						 if (transform.eulerAngles.y < angle - ang-o)

						 {

						   steer = 1;

						 }

					   }

					}

			  }

			  // Cube19: trigger 12 aims at angle−ang (60 from Trigger9 or Trigger19 gives 30);
			  // trigger 31 aims at angle+ang (240 from Trigger6 or Trigger18 gives 270).
			  if(coll.gameObject.name == "Cube19")

			  {

				  if (trigger == 12)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (-ang+angle-o))

						   {

							 steer = 1; 

							}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > -ang+angle+o)

						  {

							steer = -1;

						  }
						}
						
					}

				     if (trigger == 31)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > ang+angle+o) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle - 180 + ang)

						 {

						   if (transform.eulerAngles.y < ang+angle-o)

							{

							 steer = 1;

							}

						 }

					}

			  }

			  // Cube20: trigger 12 aims at angle+ang (90 for angle 60); trigger 31 aims at
			  // angle−ang (210 for angle 240).
			  if(coll.gameObject.name == "Cube20")

			  {

				   if (trigger == 12)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 + ang)

						{

						  if (transform.eulerAngles.y > angle + ang+o)

						  {

							steer = -1;

						  }
						}
						
					}

					 if (trigger == 31)

					{
						steer=0;

						if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > (angle - ang+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= -180 - ang+ angle)

					   {

						 if (transform.eulerAngles.y < angle - ang-o)

						 {

						   steer = 1;

						  }

					   }
					}

			  }

			   // Cube22: trigger 30 aims at angle−ang (150 from Trigger22 or Triggerl5 gives 120);
			   // trigger 11 aims at angle+ang (330 from Trigger44 gives 360).
			   if(coll.gameObject.name == "Cube22")

			  {

				  if (trigger == 30)

					{
						steer=0;

						if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (angle - ang-o))

						{

						 steer = 1;

						}

						  if (transform.eulerAngles.y <= angle + 180 - ang)

						{

						  if (transform.eulerAngles.y > angle - ang+o)

						  {

							steer = -1;

						  }
						}

					}

					 if (trigger == 11)

					{

						steer =0;

						if (transform.eulerAngles.y >= angle - 180 + ang) 

						{

						 if (transform.eulerAngles.y < angle + ang-o)

						 {

						  steer = 1;

						 }

						}

						  if (transform.eulerAngles.y < angle - 180 + ang || transform.eulerAngles.y > angle + ang+o)

						 {

							 steer = -1;

						 }

					}

			  }

			  // Cube21: trigger 30 aims at angle+ang (180 for angle 150); trigger 11 aims at
			  // angle−ang (300 for angle 330).
			  if(coll.gameObject.name == "Cube21")

			  {

				 	if (trigger == 30)

					{

						steer =0;

					if (transform.eulerAngles.y > angle + 180 + ang || transform.eulerAngles.y < (angle + ang-o)) 

					{

						steer = 1;

						

					}

					if (transform.eulerAngles.y <= angle + 180 + ang)

					{

						if (transform.eulerAngles.y > angle + ang+o)

						{

							steer = -1; 

						}

					}

				}

				if (trigger == 11)

				{
					steer=0;

					if (transform.eulerAngles.y >= angle - 180 - ang)

					{

						if (transform.eulerAngles.y < angle - ang-o)

						{

							steer = 1; 

						}

					}

					if (transform.eulerAngles.y < angle - 180 - ang || transform.eulerAngles.y > angle - ang+o)

					{

						steer = -1; 

					}

				}

			  }

			  // Cube23: trigger 29 aims at angle+ang (180 from Trigger26 gives 210); trigger 10
			  // aims at angle−ang taken up past 360 (0 from Trigger35 or Triggerl4 gives 330).
			  if(coll.gameObject.name == "Cube23")

			  {

				  if (trigger == 29)

					{
						steer=0;

						if (transform.eulerAngles.y > angle - 180 + ang)

						  {

							 if (transform.eulerAngles.y < ang+angle-o)

							   {

								 steer = 1; 

							   }

						 }

						 if (transform.eulerAngles.y <= angle - 180 + ang || transform.eulerAngles.y > ang+angle+o)

						{

							steer = -1; 

						}

					}

					 if (trigger == 10)

					{
						steer = 0;

						if (transform.eulerAngles.y < angle + 180 - ang || transform.eulerAngles.y > (360 - ang + angle+o)) 

						{

						 steer = -1;

						}

						  if (transform.eulerAngles.y >= angle + 180 - ang)

						 {

						   if (transform.eulerAngles.y < (360 - ang + angle-o))

							{

							 steer = 1;

							}

						 }

					}

			  }

			  // Cube24: trigger 29 aims at angle−ang (150 for angle 180); trigger 10 aims at
			  // angle+ang (30 for angle 0).
			  if(coll.gameObject.name == "Cube24")

			  {

				   if (trigger == 29)

					{

						steer=0;

					if (transform.eulerAngles.y > angle + 180 - ang || transform.eulerAngles.y < (angle - ang-o)) 

					{

						steer = 1;

						

					}

					if (transform.eulerAngles.y <= angle + 180 - ang)

					{

						if (transform.eulerAngles.y > angle - ang+o)

						{

							steer = -1;

						}

					}

				}

				if (trigger == 10)

				{
					steer=0;

					if (transform.eulerAngles.y < angle + 180 + ang )

					{

						if (transform.eulerAngles.y > angle + ang+o)

						{

							steer = -1;

						}

					}

					if ( transform.eulerAngles.y >= 180 + ang + angle || transform.eulerAngles.y <angle + ang-o) 

					{

						steer = 1; 

					}

				}

			  }




			  
			  }
			  
	
	
	
	}
