/*
 * At scene start, drops each of the first four CarCounting objects to y = -100 when its
 * PlayerPrefs key, Car0 to Car3, reads 1. A missing key reads 0, so that object stays where it is.
 * The array needs at least four entries, and Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class StaticCarCounting : MonoBehaviour
{
	public GameObject[] CarCounting;
	public int i;
	
	public void Start ()
	{
		// Moving away the objects of the cars unlocked in the shop
		if(PlayerPrefs.GetInt("Car0") == 1)
		{
			var position = CarCounting[0].transform.position;
			position.y = -100;
			CarCounting[0].transform.position = position;
		}
		if(PlayerPrefs.GetInt("Car1") == 1)
		{
			var position = CarCounting[1].transform.position;
			position.y = -100;
			CarCounting[1].transform.position = position;
		}
		if(PlayerPrefs.GetInt("Car2") == 1)
		{
			var position = CarCounting[2].transform.position;
			position.y = -100;
			CarCounting[2].transform.position = position;
		}
		if(PlayerPrefs.GetInt("Car3") == 1)
		{
			var position = CarCounting[3].transform.position;
			position.y = -100;
			CarCounting[3].transform.position = position;
		}	
	}
	
	public void Update ()
	{
		
	}
}
