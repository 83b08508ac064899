/*
 * Sets the intensity of the attached light, chosen by the object's name, from other scripts'
 * static state each frame. Brake and reverse lights show 8 while the matching car brakes or has
 * negative accel, else 0; "Point" switches between 6 and 3. While neither win nor loss is set, it
 * keeps a 0.3-second Invoke of d pending, and each call swaps "Redlight" and "Bluelight" between 8
 * and 0. After a win or loss, both siren lights go dark.
 */
using UnityEngine;

public class PoliceFlashing : MonoBehaviour
{
	private bool redOn = false;
	void Start()
	{
	}
	void Update()
	{ 
		if (BotControl.back || BotControl.accel < 0f)
		{
        if (gameObject.name == "Spotlight") light.intensity = 8;
        }
		else
		{
		if (gameObject.name == "Spotlight") light.intensity = 0;
        } 
		if (CarControl.brake || CarControl.accel < 0f)
		{
        if (gameObject.name == "Pl") light.intensity = 8;
        }
		else
		{
		if (gameObject.name == "Pl") light.intensity = 0;
		}
		if (PoliceBotControl.brake || PoliceBotControl.accel < 0f)
		{
        if (gameObject.name == "Po") light.intensity = 8;
        }
		else
		{
		if (gameObject.name == "Po") light.intensity = 0;
		}
		if (PoliceBotControl1.back)
		{
        if (gameObject.name == "Po2") light.intensity = 8;
        }
		else
		{
		if (gameObject.name == "Po2") light.intensity = 0;
		}
		// In scene 2 (lvl 2/5) "Po" follows PoliceBotControl2.back; in scene 1 only the block above sets it.
		if (PoliceBotControl2.back && (CarControl.lvl == 2 || CarControl.lvl == 5))
		{
        if (gameObject.name == "Po") light.intensity = 8;
        }
		else if (CarControl.lvl == 2 || CarControl.lvl == 5)
		{
		if (gameObject.name == "Po") light.intensity = 0;
		}
		if (CarControl.brake || CarControl.accel < 0f)
		{
        if (gameObject.name == "SpotlightPl") light.intensity = 8;
        }
		else
		{
		if (gameObject.name == "SpotlightPl") light.intensity = 0;
		}
		if (CarControl.brake || CarControl.accel < 0f)
		{
        if (gameObject.name == "PoPl") light.intensity = 8;
        }
		else
		{
		if (gameObject.name == "PoPl") light.intensity = 0;
		}
		if (MotorControl.accel < 0f)
		{
        if (gameObject.name == "Point") light.intensity = 6;
        }
		else
		{
		if (gameObject.name == "Point") light.intensity = 3;
		}
		if (!CarControl.win && !Timer.loss)
		{
			// IsInvoking keeps a single call pending, so d runs about every 0.3 s rather than once
			// per frame.
			if (!IsInvoking("d")) 
				{
					Invoke ("d", 0.3f);
				}
		}
		else 
		{
			if (gameObject.name == "Redlight" || gameObject.name == "Bluelight") 
			{
				light.intensity = 0;
			}
		}
	}
	/// <summary>
	/// Flips redOn on each call so red and blue alternate; nothing toggles until CarControl.start
	/// is true.
	/// </summary>
	void d()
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
				if (gameObject.name == "Redlight") light.intensity = 8;
				if (gameObject.name == "Bluelight") light.intensity = 0;
			}
			
			else
			{
				if (gameObject.name == "Redlight") light.intensity = 0;
		        if (gameObject.name == "Bluelight") light.intensity = 8;
			}
		}
	}
}
