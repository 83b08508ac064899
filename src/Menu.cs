/*
 * Starts an AppTrackerAndroid session, caches its "inapp" module and restores CarControl.access
 * from the saved "acc" key. Each frame, it polls the buttons: each level button loads the "inapp"
 * module, sets CarControl.lvl and loads a scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	
	public Button qP;
	public Button qP2;
	public Button qD;
	public Button qD2;
	public Button qC;
	public Button qC2;
	public Button m;
	public Button e;
	
	void Start()
	{
		AppTrackerAndroid.startSession("YOUR_APPTRACKER_API_KEY");
		AppTrackerAndroid.loadModuleToCache("inapp");
		
		// If no value is saved, CarControl.access keeps whatever it already holds.
		if (PlayerPrefs.HasKey("acc")) 
		{
			CarControl.access = PlayerPrefs.GetInt("acc");
		}
	}
	
	void Update()
	{
		if (e.IsDownPressed())
		{
			Application.Quit();
		}
		
		if (qP.IsDownPressed())
		{
			AppTrackerAndroid.loadModule("inapp");
			CarControl.lvl = 1; //Menu principal To level 1
			Application.LoadLevel(1);
		}
		
		if (qC.IsDownPressed())
		{
			AppTrackerAndroid.loadModule("inapp");
			CarControl.lvl = 2; //Menu principal To level 2
			Application.LoadLevel(2);
		}
		
		if (qD.IsDownPressed())
		{
			AppTrackerAndroid.loadModule("inapp");
			CarControl.lvl = 3; //Menu principal To level 3
			Application.LoadLevel(3);
		}
		
		// The second set of buttons loads the same scenes 1 to 3 but sets lvl 4 to 6. For example,
		// qC2 loads scene 2 with lvl 5, which Health treats like lvl 2.
		if (qP2.IsDownPressed())
		{
			AppTrackerAndroid.loadModule("inapp");
			CarControl.lvl = 4;
			Application.LoadLevel(1);
		}
		
		if (qC2.IsDownPressed())
		{
			AppTrackerAndroid.loadModule("inapp");
			CarControl.lvl = 5;
			Application.LoadLevel(2);
		}
		
		if (qD2.IsDownPressed())
		{
			AppTrackerAndroid.loadModule("inapp");
			CarControl.lvl = 6;
			Application.LoadLevel(3);
		}
	}
}
