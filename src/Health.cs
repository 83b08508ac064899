using UnityEngine;

/// <summary>
/// Shows car health in levels 2 and 5 and motor health in levels 3 and 6. Other levels leave the
/// text untouched.
/// </summary>
public class Health : MonoBehaviour 
{
	void Start()
	{
	
	}
	
	void Update()
	{
		if(CarControl.lvl == 2 || CarControl.lvl == 5)
		{
			if(CarControl.health < 0)
			{
				CarControl.health = 0; //Set health 0 to avoid negative health
			}
			
			// The checks run in order, so the last matching one wins: 60 is green, 30 is yellow,
			// 10 is red.
			guiText.material.color = Color.green; //Set the health text color to green
			
			if(CarControl.health < 50)
			{
				guiText.material.color = Color.yellow; //Set the health text color to yellow
			}
			
			if(CarControl.health < 20)
			{
				guiText.material.color = Color.red; //Set the health text color to red
			}
			
			guiText.fontSize = 40; //Set the font size
			
			// Keeps a small positive health from showing as 0%. For example, 0.4 shows as "1%";
			// the health itself stays 0.4.
			float shown = CarControl.health;
			if (CarControl.health > 0 && CarControl.health < 1)
			{
				shown = 1;	
			}
			
			guiText.text = "Health: " + Mathf.Round(shown) + "%"; //Show the health at the Gui text
		}
		
		if(CarControl.lvl == 3 || CarControl.lvl == 6)
		{
			if(MotorBehaviour.health < 0)
			{
				MotorBehaviour.health = 0; //Set health 0 to avoid negative health
			}
			
			guiText.material.color = Color.green; //Set the health text color to green
			
			if(MotorBehaviour.health < 50)
			{
				guiText.material.color = Color.yellow; //Set the health text color to yellow
			}
			
			if(MotorBehaviour.health < 20)
			{
				guiText.material.color = Color.red; //Set the health text color to red
			}
			
			guiText.fontSize = 40; //Set the font size
			
			float shown = MotorBehaviour.health;
			if (MotorBehaviour.health > 0 && MotorBehaviour.health <1)
			{
				shown = 1;	
			}
			
			guiText.text = "Health: " + Mathf.Round(shown) + "%"; //Show the health at the Gui text
		}
		
		// Checked last so hiding the menu blanks the text even after a level branch has written
		// it.
		if(Pause.hide) //If you hide the menu
		{
			guiText.text = string.Empty; //Set the Gui text to empty
		}
	}
}
