/*
 * Shows CarControl.speed doubled and floored as km/h each frame: 27.6 reads 55 km/h.
 */
using UnityEngine;

public class SpeedGUI : MonoBehaviour
{
	void Start()
	{
	}
	void Update()
	{
		guiText.fontSize = 45;
		guiText.text = "" + Mathf.FloorToInt(CarControl.speed*2f) + " km/h";
	}
}
