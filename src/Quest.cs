/*
 * Fills the GUIText on its object with mission text chosen by object name and CarControl.lvl.
 * Levels pair up by goal: 1 and 4 stop the perpetrators in time, 2 and 5 hold out until the timer
 * ends, 3 and 6 destroy them. Start writes the intro lines once, and Update rewrites the end-game,
 * next-quest and progress texts each frame from CarControl, Timer and Pause statics.
 */
using UnityEngine;

public class Quest : MonoBehaviour
{
    void Start()
	{ 
		    AppTrackerAndroid.loadModule("inapp");
		
        if (gameObject.name == "Quest1" && CarControl.lvl == 1) 
		{
			guiText.fontSize = 33;
			guiText.material.color = Color.cyan;
		guiText.text = "Police chase - no simple operation.";
		}
		if (gameObject.name == "Quest2" && CarControl.lvl == 1)
		{
			guiText.fontSize = 33;
			guiText.material.color = Color.cyan;
		guiText.text = "Now you yourself can verify it.";
		}
		if (gameObject.name == "Quest3") 
		{
			guiText.fontSize = 36;
			guiText.material.color = Color.green;
			if (CarControl.lvl == 1 || CarControl.lvl == 4) guiText.text = "Quest: stop perpetrators in the allotted time."; 
			if (CarControl.lvl == 2 || CarControl.lvl == 5) guiText.text = "Quest: You must to withstand";
			if (CarControl.lvl == 3 || CarControl.lvl == 6) guiText.text = "Quest: You must to destroy perpetrators";
		}
	} 
	void Update()
	{
		// Blanks the text first; later blocks in this frame can still write to the named objects.
		if (Pause.go) 
		{
			guiText.text = string.Empty;
		}
		// In levels 2 and 5, the timer running out is the player's win and CarControl.win is the
		// loss, the reverse of the other levels.
		if (Timer.loss && gameObject.name == "EndGame") 
		{
			if (CarControl.lvl == 1 || CarControl.lvl == 4) 
			{
				guiText.fontSize = 33;
				guiText.material.color = Color.blue;
				guiText.text = "You could not to stop the perpetrators!";
			}
			if (CarControl.lvl == 2 || CarControl.lvl == 5) 
			{
				guiText.fontSize = 36;
				guiText.material.color = Color.yellow;
				guiText.text = "YOU WIN!!!";
			}
			if (CarControl.lvl == 3 || CarControl.lvl == 6) 
			{
				guiText.fontSize = 33;
				guiText.material.color = Color.blue;
				guiText.text = "You could not to destroy the perpetrators!";
			}
			if (Pause.hide) 
			{
			guiText.text = string.Empty;
			}
			Debug.LogError ("End game ppp");
		}
		if (CarControl.win && gameObject.name == "EndGame") 
		{
			
			if (CarControl.lvl == 1 || CarControl.lvl == 3 || CarControl.lvl == 4 || CarControl.lvl == 6) 
			{
				guiText.fontSize = 36;
				guiText.material.color = Color.yellow;
				guiText.text = "YOU WIN!!!";
				Debug.LogError ("YOU win Pa");
			}
			if (CarControl.lvl == 2 || CarControl.lvl == 5)
			{
				guiText.fontSize = 33;
				guiText.material.color = Color.blue;
				guiText.text = "You could not withstand the police attack!";
			}
			if (Pause.hide) 
			{
			guiText.text = string.Empty;
			}	
		}
		// The next-quest note appears after a win in levels 1, 3 and 4 and after the timer ends in
		// 2 and 5; level 6 shows none.
		if (CarControl.lvl == 1 || CarControl.lvl == 3 || CarControl.lvl == 4) 
		{
			if (CarControl.win && gameObject.name == "NextQuest") 
			{
			    guiText.fontSize = 33;
				guiText.material.color = Color.green;
				guiText.text = "Next quest has been available.";
				if (Pause.hide) 
				{
				guiText.text = string.Empty;
				}
			}
		}
		if (CarControl.lvl == 2 || CarControl.lvl == 5) 
		{
			if (Timer.loss && gameObject.name == "NextQuest") 
			{
			    guiText.fontSize = 33;
				guiText.material.color = Color.green;
				guiText.text = "Next quest has been available.";
				if (Pause.hide) 
				{
				guiText.text = string.Empty;
				}
			}
		}
		if(gameObject.name == "Progress") 
		{		
			if (CarControl.lvl == 2 || CarControl.lvl == 5) guiText.text = string.Empty;
		    // The counter shows only while CarControl.block is set, and is blanked once the game
		    // is won or lost.
		    if (CarControl.block) 
			{ 
			guiText.fontSize = 75;
			guiText.material.color = Color.yellow;
			guiText.text = "" + CarControl.progress;
			}
			else
			{
			guiText.text = string.Empty;
			}
			
			if (CarControl.win || Timer.loss) 
			{
			guiText.text = string.Empty;
			}
		}
    }
}
