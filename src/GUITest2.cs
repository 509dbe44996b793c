/*
 * Reads the device's tilt along the x axis every frame and stores it boxed as an object.
 */
using UnityEngine;

[System.Serializable]
public class GUITest2 : MonoBehaviour
{
	public object X1;
	
	void Update()
	{
		X1 = Input.acceleration.x;
	}
}
