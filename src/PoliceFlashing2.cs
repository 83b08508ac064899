/*
 * Same siren alternation as PoliceFlashing, but for "Redlight2" and "Bluelight2" with d2 every
 * 0.308 s. The slightly different period keeps the two sets from flashing in step. A win or loss
 * turns both off.
 */
using UnityEngine;

public class PoliceFlashing2 : MonoBehaviour
{
	private bool redOn = false;
	void Start()
	{
	}
	void Update()
	{
		if (!CarControl.win && !Timer.loss)
		{
			if (!IsInvoking("d2")) 
				{
					Invoke ("d2", 0.308f);
				}
		}
		else 
		{
			if (gameObject.name == "Redlight2" || gameObject.name == "Bluelight2") 
			{
				light.intensity = 0;
			}
		}
	}
	void d2()
	{
		if (CarControl.start)
		{
			if (redOn) 
			{
				redOn = false;
			}
			else
			{
				redOn = true;
			}
			if (redOn)
			{
				if (gameObject.name == "Redlight2") light.intensity = 8;
				if (gameObject.name == "Bluelight2") light.intensity = 0;
			}
			
			else
			{
				if (gameObject.name == "Redlight2") light.intensity = 0;
		        if (gameObject.name == "Bluelight2") light.intensity = 8;
			}
		}
	}
}
