/*
 * Plays the LevelBoard animation once whenever the Level12 preference is set to 1, then clears it.
 */
using UnityEngine;

[System.Serializable]
public class Level12 : MonoBehaviour
{
	void Start()
	{
		
	}
	
	void Update()
	{
		if (PlayerPrefs.GetInt("Level12") == 1)
		{
			animation.Play("LevelBoard");
			PlayerPrefs.SetInt("Level12", 0);
		}
	}
}
