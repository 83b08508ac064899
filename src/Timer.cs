/*
 * Counts down a per-level time limit shown as "Time: m min s sec". Update keeps a one-second
 * Invoke of f pending until loss; f decrements the seconds, wraps below 0 to 59 while taking a
 * minute, and sets loss at 0:00. Level 1 starts at 5 minutes, so its first tick shows 4:59.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
	private int ts;
	private int tm;
	public static bool loss = false;
	public static bool bot = true;
	public static bool siren = false;

	void Start()
	{
		if (CarControl.lvl == 1) tm = 5; 
		if (CarControl.lvl == 2) tm = 4; 
		if (CarControl.lvl == 3) tm = 5; 
		if (CarControl.lvl == 4) tm = 3; 
		if (CarControl.lvl == 5) tm = 5; 
		if (CarControl.lvl == 6) tm = 3; 
	}
	void Update()
	{
		  
		if (!loss && !IsInvoking("f"))
		{
			Invoke ("f" , 1f);
		}
		guiText.fontSize = 35;
		guiText.material.color = Color.cyan;
		guiText.text = "Time: " + tm + " min " + ts + " sec";
		if (Pause.hide) 
		{
			guiText.text = string.Empty;
		}
	}
	
	void f()
	{
		if (CarControl.start) 
		{
			siren = true;		
		}
		ts--;
		// bot turns false from the sixth tick, when the seconds first reach 54.
		if (ts < 55 && ts > 0) 
		{
			bot = false;
		}
		if (ts < 0)
		{
			ts = 59;
			tm--;
		}
		
		if(ts == 0 && tm == 0)
		{
			loss = true;
		}
	}
	
	void OnGUI()
	{
		GUI.color = Color.green;
	}
}
