/*
 * Drives a four-wheeled rigidbody car from keyboard, tilt and touch Buttons, and publishes its
 * state through static fields other scripts read. Start picks torque, speed limits and centre of
 * mass by lvl, pairing levels 1/4, 2/5 and 3/6. Each Update publishes pose and velocity, checks
 * win and loss conditions and raises and saves access, then infers forward or backward motion from
 * last frame's position. Finally it sets steer, accel and brake, applying torque to the rear
 * colliders CBL and CBR and yaw to the front ones CFL and CFR. Later torque steps overwrite
 * earlier ones, so the order inside Update matters.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
	public  GameObject CFL;
	public  GameObject CFR;
	public  GameObject CBL;
	public  GameObject CBR;
    /// <summary>
    /// Motor torque applied to each rear collider per unit of accel.
    /// </summary>
    private float WheelAccel;
    /// <summary>
    /// Set per level in Start; Update compares speed against the lowercase copies below. Any lvl
    /// outside 1–6 leaves all of them at zero.
    /// </summary>
    private float MaxGroundSpeed;
    private float MaxSpeed;
    private float MaxBackSpeed;
    private float MaxGroundBackSpeed;
    private float maxGroundSpeed;
    private float maxSpeed;
    private float maxBackSpeed;
    private float maxGroundBackSpeed;
    /// <summary>
    /// Maximum front-wheel yaw in degrees, recomputed each frame from speed.
    /// </summary>
    private float WheelRotateAngle;
	public  GameObject wheelBL;
	public  GameObject wheelBR;
	public  GameObject wheelFL;
	public  GameObject wheelFR;
    private AudioSource source;
    /// <summary>
    /// +1 moving forward, -1 moving backward, and 0 when speed is below 0.01.
    /// </summary>
    private int direction;
    /// <summary>
    /// Position from the previous frame, used to infer direction.
    /// </summary>
    private float posX;
    private float posZ;
    /// <summary>
    /// Brake torque applied while brake is held; it replaces any other brake torque set that frame.
    /// </summary>
    private float br = 200;

    /// <summary>
    /// Horizontal speed in world units per second; Button allows gear changes only while it is
    /// below 1.
    /// </summary>
    public static float speed;
    public static float steer;
    public static float accel;
    public static bool brake;

    
    /// <summary>
    /// Degrees of visual wheel spin per frame per unit of speed.
    /// </summary>
    public float ks = 4;
    /// <summary>
    /// Height thresholds that decide when the lower ground speed limits apply.
    /// </summary>
    private float yb = -0.02f;
    private float yb2 = 0.71f;

    public Button left;
    public Button right;
    public Button accelBut;
    public Button brakeBut;
    public Button Gear;
    public Button pause;
    public Button tilt;
    public Button switchCamera;
    public Button backView;
    /// <summary>
    /// True gives accel +1 from the accelerator button, false gives -1.
    /// </summary>
    public static bool gear = true;

    /// <summary>
    /// True while steering comes from the device tilt instead of the on-screen wheel.
    /// </summary>
    public static bool sw;
    public static bool swBack;
    public static int swCamera;
    /// <summary>
    /// Countdown for levels 1 and 4: Progress reduces it once a second while the bot is blocked,
    /// and win is set at 0.
    /// </summary>
    public static int progress = 8;
    public static int lvl = 2;
    public static bool start;
    public static float distance;
    public static bool win;
    public static bool block;
    public static float xCar;
    public static float yCar;
    public static float zCar;
    public static float xRotat;
    public static float yRotat;
    public static float zRotat;
    public static float health = 100;
    /// <summary>
    /// Unlock level; Button locks menu entries below thresholds 2–6, and the value is saved under
    /// "acc".
    /// </summary>
    public static int access = 1;
    public static float speedVectorX;
    public static float speedVectorZ;

    private void Start()
    {
        // On levels 1 and 4, for example, the forward cap is 55 in general but 42 inside the
        // ground band, and reverse is capped at 14 and 10.
        if (lvl == 1 || lvl == 4)
        {
            WheelAccel = 60;
            MaxSpeed = 55;
            MaxGroundSpeed = 42;

            MaxBackSpeed = 14;
            MaxGroundBackSpeed = 10;
        }
        if (lvl == 2 || lvl == 5)
        {
            WheelAccel = 62;
            MaxSpeed = 61;
            MaxGroundSpeed = 44;

            MaxBackSpeed = 15;
            MaxGroundBackSpeed = 11;
        }
        if (lvl == 3 || lvl == 6)
        {
            WheelAccel = 65;
            MaxSpeed = 63;
            MaxGroundSpeed = 46;

            MaxBackSpeed = 17;
            MaxGroundBackSpeed = 13;

        }

        maxSpeed = MaxSpeed;
        maxGroundSpeed = MaxGroundSpeed;
        maxBackSpeed = MaxBackSpeed;
        maxGroundBackSpeed = MaxGroundBackSpeed;

        // Levels 2 and 5 lower the centre of mass to -0.7 on the y axis; the other levels place it
        // at the origin.
        if (lvl == 1 || lvl == 3 || lvl == 4 || lvl == 6)
            GetComponent<Rigidbody>().centerOfMass = new Vector3(0, 0, 0);

        if (lvl == 2 || lvl == 5)
            GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -0.7f, 0);

        source = (AudioSource)GetComponent(typeof(AudioSource));
        source.pitch = 1f;

    }
	
    

    private void Update()
	{
        // Engine volume drops as the camera mode goes from 0 to 2.
        if (swCamera == 0) source.volume = 0.35f;
        if (swCamera == 1) source.volume = 0.22f;
        if (swCamera == 2) source.volume = 0.17f;

        speedVectorX = GetComponent<Rigidbody>().velocity.x;
        speedVectorZ = GetComponent<Rigidbody>().velocity.z;

        xCar = transform.position.x;
        zCar = transform.position.z;
        yCar = transform.position.y;

        xRotat = transform.eulerAngles.x;
        yRotat = transform.eulerAngles.y;
        zRotat = transform.eulerAngles.z;
        // Horizontal distance to the bot, ignoring height.
        distance = Mathf.Sqrt((BotControl.xBot - transform.position.x) * (BotControl.xBot - transform.position.x) + (BotControl.zBot - transform.position.z) * (BotControl.zBot - transform.position.z));
        // accel is reassigned later in Update, so this test sees last frame's value.
        if (accel != 0) start = true;
        if (lvl == 1 || lvl == 4)
        {

            // On levels 1 and 4, keeping the slow bot within 6 units schedules Progress one second
            // ahead, but only when none is pending, so roughly eight seconds of blocking sets win.
            if (distance < 6 && BotControl.speed < 0.5)
            {
                block = true;

                if (!IsInvoking("Progress"))
                {
                    Invoke("Progress", 1);
                }

            }

            // Moving 6 or more units away resets the countdown to 8.
            if (distance >= 6)
            {
                block = false;
                progress = 8;
            }
        }

        if (lvl == 2 || lvl == 5)
        {
            // On levels 2 and 5, win comes from reducing health to zero.
            if (health <= 0)
            {
                win = true;
            }
        }

        // speed is recomputed further down, so pitch uses last frame's speed; a speed of 30 gives
        // pitch 2 here, or 1.6 on the other levels.
        if (lvl == 1 || lvl == 4) source.pitch = 1f + speed/30;
        if (lvl == 2 || lvl == 3 || lvl == 5 || lvl == 6) source.pitch = 1f + speed / 50;


        // A win raises access to the level that unlocks the next menu entry, never lowering it.
        if (win == true)
        {
            if (lvl == 1 && access < 2) access = 2;
            if (lvl == 3  && access < 4) access = 4;
            if (lvl == 4  && access < 5) access = 5;

            if (access > 1)
            {
                PlayerPrefs.SetInt("acc", access);
                PlayerPrefs.Save();
            }
        }

        // On levels 2 and 5, Timer.loss raises access instead.
        if (Timer.loss == true)
        {
            if (lvl == 2 && access < 3) access = 3;
            if (lvl == 5 && access < 6) access = 6;

            if (access > 1)
            {
                PlayerPrefs.SetInt("acc", access);
                PlayerPrefs.Save();
            }
        }
       
    

        // The yaw is split into four 90-degree sectors, and the change in position along that
        // sector's forward axis decides the sign. For example, a yaw of 180 faces -z, so a
        // decreasing z means forward.
        if (transform.localEulerAngles.y <= 45 || transform.localEulerAngles.y >= 315)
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

        if (transform.localEulerAngles.y > 45 && transform.localEulerAngles.y < 135)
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

        if (transform.localEulerAngles.y >= 135 && transform.localEulerAngles.y < 225)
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
        if (transform.localEulerAngles.y >= 225 && transform.localEulerAngles.y < 315)
        {
            if ( transform.position.x < posX)
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }
        }


        // Only x and z count, so vertical motion does not add to speed.
        speed = Mathf.Sqrt(GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x + GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z);

        // A nearly stopped car gets direction 0, which later sends it through the half-torque
        // branch.
        if (speed < 0.01)
            direction = 0;

        // The position is stored only after the direction tests, because they compare against the
        // previous frame.
        posX = transform.position.x;
        posZ = transform.position.z;

        // Steering lock shrinks with speed: 40 degrees at rest and 10 degrees at 45.
        WheelRotateAngle = 600 / (speed + 15);

        //wheel animation 

        if (direction == 1)
        {
            // Wheel meshes spin about their local x axis by speed times ks degrees each frame,
            // signed by direction; nothing spins while direction is 0.
            wheelBL.transform.Rotate(Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
            wheelBR.transform.Rotate(Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
            wheelFL.transform.Rotate(Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
            wheelFR.transform.Rotate(Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
        }
        if (direction == -1)
        {
            wheelBL.transform.Rotate(-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
            wheelBR.transform.Rotate(-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
            wheelFL.transform.Rotate(-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
            wheelFR.transform.Rotate(-Mathf.Sqrt(GetComponent<Rigidbody>().velocity.z * GetComponent<Rigidbody>().velocity.z + GetComponent<Rigidbody>().velocity.x * GetComponent<Rigidbody>().velocity.x) * ks, 0, 0);
        }

        

        if (sw)
        {
            // Tilting the device by 0.5 on x already gives full steer.
            steer = Mathf.Clamp(Input.acceleration.x*2 , -1, 1);
        }
        
        else
        {
            // While the wheel is not being dragged, angle moves 4.5 degrees toward zero each frame
            // and snaps to zero instead of overshooting; -2 becomes 2.5 and then 0.
            if (!Button.move || !Button.moveT)
            {
                if (Button.angle < 0)
                {
                    Button.angle += 4.5f;
                    if (Button.angle > 0)
                    {
                        Button.angle = 0;
                    }
                }
                if (Button.angle > 0)
                {
                    Button.angle -= 4.5f;
                    if (Button.angle < 0)
                    {
                        Button.angle = 0;
                    }
                }
            }
                // angle is clamped to ±200 in Button, so steer stays in [-1, 1].
                steer = Button.angle / 200;
            
        }

        

        accel = Input.GetAxis("Vertical");
        

        // Keyboard reverse is limited to 40% throttle.
        if (accel < -0.4f) accel = -0.4f;

        // brake is rebuilt every frame from the Space key and the brake button.
        brake = false;

        if (Input.GetKey(KeyCode.Space))
        {
            brake = true;

        }

        if (Input.GetKeyUp(KeyCode.Space))
        {
            brake = false;
           
        }

        // The touch accelerator overrides the keyboard value, including the -0.4 floor, and gear
        // picks the sign.
        if (accelBut.IsPressed())
        {
            if (gear) accel = 1;
            if (!gear) accel = -1;
        }
        if (brakeBut.IsPressed())
        {
            brake = true;
        }

        // The tilt button toggles on its first touch frame; leaving tilt mode also zeroes the
        // wheel angle.
        if(tilt.IsDownPressed())
        {
            if (sw)
            {
                sw = false;
                Button.angle = 0;
            }
            else
            {
                sw = true;
            }
        }

        // Cycles the camera mode through 0, 1 and 2.
        if (switchCamera.IsDownPressed())
        {
            swCamera +=1;
            if (swCamera > 2)
            {
                swCamera = 0;
            }
        }

        if (lvl == 1 || lvl == 3 || lvl == 4 || lvl == 6)
        {

            // The ground limits apply only while the height lies strictly between -0.03 and
            // -0.001. Over the limit, rear motor torque is cut and a brake torque of 60 is
            // applied.
            if (transform.position.y > yb - 0.01 &&  transform.position.y < yb + 0.019 && speed > maxGroundSpeed && direction == 1)
            {
                CBR.GetComponent<WheelCollider>().motorTorque = 0;
                CBL.GetComponent<WheelCollider>().motorTorque = 0;
                CBR.GetComponent<WheelCollider>().brakeTorque = 60;
                CBL.GetComponent<WheelCollider>().brakeTorque = 60;
            }

            else if (transform.position.y > yb - 0.01  && transform.position.y < yb + 0.019 && speed > maxGroundBackSpeed && direction == -1)
            {
                CBR.GetComponent<WheelCollider>().motorTorque = 0;
                CBL.GetComponent<WheelCollider>().motorTorque = 0;
                CBR.GetComponent<WheelCollider>().brakeTorque = 60;
                CBL.GetComponent<WheelCollider>().brakeTorque = 60;
            }

            else
            {
                // Full torque is given only when moving forward; backward or stationary gets half,
                // so on level 1 accel 1 gives 60 when rolling forward and 30 from rest.
                if (direction == 1)
                {
                    CBR.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
                    CBL.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
                }
                else
                {
                    CBR.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel/2;
                    CBL.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel/2;
                }
                CBR.GetComponent<WheelCollider>().brakeTorque = 0;
                CBL.GetComponent<WheelCollider>().brakeTorque = 0;
            }
        }

        if (lvl == 2 || lvl == 5)
        {

            // Levels 2 and 5 use a single height threshold of 0.71 instead of a band.
            if (transform.position.y <yb2 && speed > maxGroundSpeed && direction == 1)
            {
                CBR.GetComponent<WheelCollider>().motorTorque = 0;
                CBL.GetComponent<WheelCollider>().motorTorque = 0;
                CBR.GetComponent<WheelCollider>().brakeTorque = 60;
                CBL.GetComponent<WheelCollider>().brakeTorque = 60;
            }

            else if (transform.position.y <yb2 && speed > maxGroundBackSpeed && direction == -1)
            {
                CBR.GetComponent<WheelCollider>().motorTorque = 0;
                CBL.GetComponent<WheelCollider>().motorTorque = 0;
                CBR.GetComponent<WheelCollider>().brakeTorque = 60;
                CBL.GetComponent<WheelCollider>().brakeTorque = 60;
            }
            else
            {
                if (direction == 1)
                {
                    CBR.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
                    CBL.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel;
                }
                else
                {
                    CBR.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel/2;
                    CBL.GetComponent<WheelCollider>().motorTorque = WheelAccel * accel/2;
                }
                CBR.GetComponent<WheelCollider>().brakeTorque = 0;
                CBL.GetComponent<WheelCollider>().brakeTorque = 0;
            }
        }
       
        // The overall caps run after the level blocks and zero the motor torque they may have set.
        if (direction == 1 && speed > maxSpeed)
        {
            CBR.GetComponent<WheelCollider>().motorTorque = 0;
            CBL.GetComponent<WheelCollider>().motorTorque = 0;
        }

        if (direction == -1 && speed > maxBackSpeed)
        {
            CBR.GetComponent<WheelCollider>().motorTorque = 0;
            CBL.GetComponent<WheelCollider>().motorTorque = 0;
        }

        // Only the front collider objects are yawed for steering.
        CFR.transform.localEulerAngles = new Vector3(0, WheelRotateAngle * steer, 0);
        CFL.transform.localEulerAngles = new Vector3(0, WheelRotateAngle * steer, 0);

        // Running last makes the brake win over the zero or 60 brake torque set above.
        if (brake )
        {
              CBR.GetComponent<WheelCollider>().brakeTorque = br;
              CBL.GetComponent<WheelCollider>().brakeTorque = br;

        }

    }

    /// <summary>
    /// Runs through Invoke, one second after being scheduled.
    /// </summary>
    private void Progress()
    {
       progress -=1;

        if (progress == 0)
        {
            win = true;
        }
    }

}
