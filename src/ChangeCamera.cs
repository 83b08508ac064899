/*
 * Each frame, enables one of three cameras from the shared CarControl.swCamera value (0, 1 or 2).
 * While CarControl.swBack is true, it switches back to camera1 and turns this object round to a
 * rear view. For swCamera 0, the position depends on whether this object is named CameraLvl1 or
 * CameraLvl2.
 */
using UnityEngine;

public class ChangeCamera : MonoBehaviour 
{
	
	public Camera camera1;
	public Camera camera2;
	public Camera camera3;
	
	void Start()
	{
	
	}
	
	void Update()
	{
		if(CarControl.swCamera == 0)
		{
			camera1 .enabled = true;
			camera2 .enabled = false;
			camera3 .enabled = false;
			if(gameObject.name == "CameraLvl1")
			{
				transform.localPosition = new Vector3(-0.3f, 1.3f, 0.5f);
				transform.localEulerAngles = new Vector3(11f, 0, 0);
			}
			
			if(gameObject.name == "CameraLvl2")
			{
				transform.localPosition = new Vector3(-0.1f, 0.8f, 0.41f);
				transform.localEulerAngles = new Vector3(6f, 0f, 0);
			}
		}
		if(CarControl.swCamera == 1)
		{
			camera1 .enabled = false;
			camera2 .enabled = true;
			camera3 .enabled = false;
		}
		
		if(CarControl.swCamera == 2)
		{
			camera1 .enabled = false;
			camera2 .enabled = false;
			camera3 .enabled = true;
		}
		
		// This runs after the swCamera checks, so it overrides them while swBack is true. camera1
		// stays enabled even when swCamera is 1 or 2, and the 180-degree yaw faces the view
		// backwards.
		if(CarControl.swBack == true)
		{
			camera1 .enabled = true;
			camera2 .enabled = false;
			camera3 .enabled = false;
			if(CarControl.swCamera == 0)
			{
				if(gameObject.name == "CameraLvl1")
				{
					transform.localPosition = new Vector3(-0.1f, 1.25f, 0.39f);
					transform.localEulerAngles = new Vector3(11f, 180f, 0);
				}
				
				if(gameObject.name == "CameraLvl2")
				{
					transform.localPosition = new Vector3(0f, 0.7f, -1.7f);
					transform.localEulerAngles = new Vector3(0f, 180f, 0);
				}
			}
			
		
			// For swCamera 1 and 2 the rear pose ignores this object's name; for example, swCamera
			// 2 places it at (0, 4, 8).
			if(CarControl.swCamera == 1)
			{
				transform.localPosition = new Vector3(0, 2.5f, 4.7f);
				transform.localEulerAngles = new Vector3(15f, 180f, 0);
			}
			
			if(CarControl.swCamera == 2)
			{
				transform.localPosition = new Vector3(0, 4f, 8f);
				transform.localEulerAngles = new Vector3(15f, 180f, 0);
			}
		}
	}
}
