/*
 * Plays LevelBoard34 once each time the Level34 preference becomes 1, then resets the preference
 * to 0.
 */
using UnityEngine;

[System.Serializable]
public class Level34 : MonoBehaviour
{
	void Start()
	{
		
	}
	
	void Update()
	{
		if (PlayerPrefs.GetInt("Level34") == 1)
		{
			animation.Play("LevelBoard34");
			PlayerPrefs.SetInt("Level34", 0);
		}
	}
}
