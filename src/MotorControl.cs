/*
 * Drives a two-wheeled vehicle through Unity's WheelCollider physics. Start builds one collider
 * object per visual wheel through SetWheelParams and tunes its suspension and friction. Update
 * measures horizontal speed. FixedUpdate turns the static steer and accel inputs into steering,
 * body lean, gear changes, motor torque, visual wheel spin and engine sound. The static speed,
 * steer, accel and maxSteerAngle fields are shared by every instance, and the wheels array filled
 * in Start is needed before FixedUpdate runs.
 */
using UnityEngine;

public class MotorControl : MonoBehaviour
{
	public static float wheelAng;

	public static float steer;
	public static float accel;
	

	public bool showNormalGizmos;

	public GameObject checkForActive;

	public Transform wheelFront;
	public Transform wheelBack;
	public Transform axleFront;
	public Transform axlelBack;
	public Transform bikeSteer;
	

	/// <summary>
	/// Creates a child object at the wheel's position with the body's rotation and gives it a
	/// WheelCollider, then packs the wheel, axle, collider and settings into a WheelData; throws if
	/// no wheel is assigned.
	/// </summary>
	WheelData SetWheelParams(Transform wheel, Transform axle, float maxSteer, bool motor, float curY) {
		if (!wheel)
			throw new System.Exception("wheel not connected to script!");

		var data = new WheelData();
		var go = new GameObject("WheelCollider");
		// Pass on properties to collider
		go.transform.parent = transform;
		go.transform.position = wheel.position;
		go.transform.eulerAngles = transform.eulerAngles;

		// The curY argument is replaced here by the axle's local height, which is the same value
		// Start passes in.
		curY = axle.localPosition.y;
		// A temporary collider on the visual wheel lets Unity size a radius from that object; the
		// radius is copied to the new collider and the temporary one is destroyed.
		wheel.gameObject.AddComponent<WheelCollider>();
		var col = (WheelCollider)go.AddComponent(typeof(WheelCollider));
		col.transform.localScale = wheel.transform.localScale;
		
		col.radius = wheel.transform.GetComponent<WheelCollider>().radius;
		Destroy(wheel.transform.GetComponent<WheelCollider>());
		col.motorTorque = 0;

		data.transform = wheel;
		data.axle = axle;
		data.curY = curY;
		data.go = go;
		data.col = col;
		data.startPos = axle.transform.localPosition;
		data.maxSteer = maxSteer;
		data.motor = motor;

		return data;
	}
	void Start()
	{
		wheels = new WheelData[2];
		bool attachToFront = wheelDrive == JWheelDrive.Front || wheelDrive == JWheelDrive.All;
		bool attachToBack = wheelDrive == JWheelDrive.Back || wheelDrive == JWheelDrive.All;

		// Only the front wheel gets a steering limit; the back wheel's maxSteer of 0 keeps its
		// steerAngle at zero. Drive flags come from wheelDrive, so All powers both wheels.
		wheels[0] = SetWheelParams(wheelFront, axleFront, maxSteerAngle, attachToFront, axleFront.localPosition.y);
		wheels[1] = SetWheelParams(wheelBack, axlelBack, 0, attachToBack, axlelBack.localPosition.y);

		foreach (var wheel in wheels) {

			var col = wheel.col;
			// Set suspension spring properties
			col.suspensionDistance = 0f;
			var spring = col.suspensionSpring;
			spring.spring = springs;
			spring.damper = dampers;
			col.suspensionSpring = spring;
			// Set wheel radius
			if (!AutomaticWheelRadius)
				col.radius = wheelRadius;


			col.mass = 5f;
			// Add some forward friction for emulate throtle wheel movement with 'external' wheel
			var forwardFricion = col.forwardFriction;
			forwardFricion.asymptoteValue = 5000.0f;
			forwardFricion.extremumSlip = 2.0f;
			forwardFricion.asymptoteSlip = 20.0f;
			forwardFricion.stiffness = stiffness;
			col.forwardFriction = forwardFricion;

			// Add some sideway friction
			var sidewaysFriction = col.sidewaysFriction;
			sidewaysFriction.asymptoteValue = 7500.0f;
			sidewaysFriction.asymptoteSlip = 2.0f;
			sidewaysFriction.stiffness = swyStiffness;
			col.sidewaysFriction = sidewaysFriction;
			

		}

		audioSource = (AudioSource)GetComponent(typeof(AudioSource));
	}
    void Update()
    {
		
		// Uses only x and z, so vertical motion such as falling does not count as speed.
		speed = Mathf.Sqrt( rigidbody.velocity.x * rigidbody.velocity.x + rigidbody.velocity.z * rigidbody.velocity.z );
        

	}

	
	
	
	/// <summary>
	/// shiftDelay holds the earliest time the next shift is allowed: an upshift blocks further
	/// shifts for 1 second, a downshift for 0.1 seconds. Gear 0 is reverse and gear 1 is first.
	/// </summary>
	public void ShiftUp() {
		float time = Time.timeSinceLevelLoad;
		if (time < shiftDelay)
			return;

		if (currentGear < gears.Length - 1) {
			if (!switchGear.isPlaying)
				switchGear.audio.Play();
			currentGear++;
			shiftDelay = time + 1f;
		}
	}

	public void ShiftDown() {
		float time = Time.timeSinceLevelLoad;
		if (time < shiftDelay)
			return;

		if (currentGear > 0) {
			if (!switchGear.isPlaying)
				switchGear.audio.Play();
			currentGear--;
			shiftDelay = time + 0.1f;
		}
	}

	[HideInInspector]
	public float motorRPM;
	private float shiftDelay = 0;

	private AudioSource audioSource;
	
	void FixedUpdate()
	{
		// Moves the centre of mass against throttle, for example accel 1 gives x = -0.1.
		rigidbody.centerOfMass = new Vector3 (-accel/10, -0.2f, 0f);
		// eulerAngles.z is reported in the range 0 to 360, so the roll is measured the short way
		// from upright: a lean of more than 10 either way is reset, a left lean read as 355 is not.
		if(Mathf.Abs(Mathf.DeltaAngle(0, transform.eulerAngles.z)) > 10)
		{
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0f);
		}
		float deltaTime = Time.fixedDeltaTime;

		// Inside FixedUpdate, Time.deltaTime equals the fixed step, so at 0.02 s steer2 closes 20%
		// of the gap to steer times maxSteerAngle each step.
		steer2 = Mathf.LerpAngle(steer2, steer * maxSteerAngle, Time.deltaTime * 10);


		if(bikeSteer)
		{
			// Reads the collider's steerAngle before this step sets it, so the handlebar lags one
			// physics step.
			bikeSteer.localEulerAngles = new Vector3(-26.5f, wheels[0].col.steerAngle, 0f);
		}
		Vector3 eulerAngles = transform.eulerAngles;
		// The lean target grows with speed up to 100: at speed 50, steer2 10 and maxTurn 1 it is
		// -5 degrees, approached 10% per step.
		eulerAngles.z = Mathf.LerpAngle(eulerAngles.z, -steer2 * maxTurn * Mathf.Clamp(speed / 100, 0, 1), 0.1f);
		transform.eulerAngles = eulerAngles;

		// The else-if order checks reverse changes first, so a slow bike switches between first
		// and reverse before any RPM-based shift is tried.
		if (automatic && currentGear == 1 && accel < 0f) // Automatic switch to reverse
		{
			if(speed < 1)
			{
				ShiftDown(); // Switch to reverse gear
			}
		}
		
		else if (automatic && currentGear == 0 && accel > 0f) // Automatic switch to drive gear from reverse gear
		{
			if(speed < 5)
			{
				ShiftUp(); // Switch to drive gear 
			}
		}
		
		else if (automatic && motorRPM > shiftUpRPM && accel > 0f){ // Automatic switch to higher gear
			ShiftUp();
		}
		else if (automatic && motorRPM < shiftDownRPM && currentGear > 1){ // Automatic switch to lower gear
			ShiftDown();
		}
		
		
		

		wantedRPM = 5500.0f * accel * 0.1f + wantedRPM * (1 - 0.1f);


		float rpm = 0.0f;
		int motorizedWheels = 0;
		bool floorContact = false;
		int floorContacts = 0;

		foreach (var wheel in wheels) 
		{
			
			var col = wheel.col;

			if (wheel.motor) {
				// In first gear the engine speed comes from throttle, not the wheel: accel 1 and
				// idleRPM 500 give 500.
				if (currentGear == 1) {
					// idling - will accelerate
					rpm += accel * idleRPM;
				} else {
					// use regular rpm from wheel
					rpm += col.rpm;
				}
				motorizedWheels++;
			}
				

			// Calculate visual wheel rotation
			wheel.rotation = Mathf.Repeat(wheel.rotation + deltaTime * col.rpm * 360.0f / 60.0f, 360.0f);
			
			// rotation persists between steps because WheelData is a class; 60 rpm at a 0.02 s
			// step adds 7.2 degrees, kept within 0 to 360 by Repeat.
			wheel.transform.localRotation = Quaternion.Euler(wheel.rotation, 0.0f, 0.0f);


		}
		if (motorizedWheels > 1) {
			rpm = rpm / motorizedWheels;
		}
		// Smooths 5% toward wheel rpm times the gear ratio; the absolute value keeps reverse's -10
		// ratio positive. For example 500 in first gear targets 4500.
		motorRPM = 0.95f * motorRPM + 0.05f * Mathf.Abs(rpm * gears[currentGear]);
		if (motorRPM > 5500)
			motorRPM = 5200;
		
		// Each table entry covers 250 rpm, so 1800 rpm gives index 7 and efficiency 1.
		int index = (int) (motorRPM / efficiencyTableStep);
		if (index >= efficiencyTable.Length)
			index = efficiencyTable.Length - 1;

		if (index < 0)
			index = 0;

		float newTorque = torque * gears[currentGear] * efficiencyTable[index];


		
		// Process torque for each wheels
		foreach (var wheel in wheels) 
		{
			var col = wheel.col;

			// A negative accel is overwritten to -0.2 in the shared static field before torque is
			// set, so reverse gets -500 torque and later readers of accel see -0.2.
			if (wheel.motor) {
				
				// Нужен для движения назад
				if (accel < 0f)
					accel = -0.2f;

				col.motorTorque = 2500 * accel;
				
				if (speed > MotorBehaviour.maxSpeed)
				{
					col.motorTorque = 0f;
				}
			}
			// With maxSteerAngle 10 and scale 1, speeds up to 10 allow full lock; at speed 30 the
			// divisor is 3, so full steer gives about 3.3 degrees.
			var clamped = Mathf.Clamp(speed/transform.lossyScale.x / maxSteerAngle, 1f, maxSteerAngle);
			col.steerAngle = steer * (wheel.maxSteer / clamped);
			
		}

		if (audioSource != null) {
			// At 1500 rpm with idle 500 and upshift 2500, pitch is 1 + 1000 / 2000 = 1.5.
			audioSource.pitch = Mathf.Clamp(1+(motorRPM-idleRPM)/(shiftUpRPM-idleRPM),1,10);
			audioSource.volume = Mathf.MoveTowards(audioSource.volume, 1f, 0.02f);
		}


	}
	public float dampers = 2.0f;
	public bool AutomaticWheelRadius = true;
	public float wheelRadius = 0.25f;
	public float torque = 200.0f; // motor torque
	public float brakeTorque = 2000.0f; // brake torque
	public float wheelWeight = 3000.0f;
	public float maxTurn = 1.0f;
	/// <summary>
	/// One entry per wheel, pairing the visual wheel and axle with the collider created for it.
	/// </summary>
	class WheelData
	{
		// External wheel
		public Transform transform;
		// Own wheel data
		public GameObject go;
		public WheelCollider col;
		public Transform axle;
		public Vector3 startPos;
		public float rotation;
		public float maxSteer;
		public bool motor;
		public float curY;
	}
	WheelData[] wheels;
	public float shiftDownRPM = 1500;
	public float shiftUpRPM = 2500;
	public float idleRPM = 500;
	
	public float stiffness = 0.1f;
	public float swyStiffness = 0.1f;
	
	[HideInInspector]
	public float steer2;
	
	[HideInInspector]	
	
	public bool groundHit; // At least one wheel is touching a ground

	public float suspensionDistance;
	public float springs;

	public JWheelDrive wheelDrive;

	/// <summary>
	/// Index 0 is reverse with a negative ratio; currentGear indexes this array directly.
	/// </summary>
	public float[] gears = new float[] { -10, 9, 6, 4.5f, 3, 2.5f };
	/// <summary>
	/// 22 entries of 250 rpm each; because motorRPM is reset to 5200 whenever it passes 5500, the
	/// index stays at or below 20.
	/// </summary>
	float[] efficiencyTable = new [] 
	{0.6f, 0.65f, 0.7f, 0.75f, 0.8f, 0.85f, 0.9f, 1f, 1f, 0.95f, 0.8f, 0.7f, 0.6f, 0.5f, 0.45f, 0.4f, 0.36f, 0.33f, 0.3f, 0.2f, 0.1f, 0.05f};

	float efficiencyTableStep = 250;

	[HideInInspector]
	public int currentGear = 1;
	private float wantedRPM = 0.0f;
	private float curRotation = 0.0f;
	public static float speed;
	
	private GameObject[] Particle = new GameObject[4];
	public bool automatic = true;

	public Light[] brakeLights;
	public AudioClip brakeSound;
	public GameObject brakeParticle;

	private float brackF = 0;
	/// <summary>
	/// Static, so it serves as the steering target scale, the front wheel's limit and the speed
	/// divisor for every instance.
	/// </summary>
	public static float maxSteerAngle = 10.0f;

	public AudioSource switchGear;
}
