/*
 * Checks Lev3GrvTrg3 on every frame; when it reads 1, RockAnm3 plays and the value goes back to 0
 * so it plays once.
 */
using UnityEngine;

[System.Serializable]
public class GrvEnb3 : MonoBehaviour
{
	public object CanPlay;

	void Start()
	{
		animation["RockAnm3"].speed = 1;		
	}
	
	void Update()
	{
		CanPlay = PlayerPrefs.GetInt("Lev3GrvTrg3");
		
		if (Equals(CanPlay, 1))
		{
			animation.Play("RockAnm3");
			PlayerPrefs.SetInt("Lev3GrvTrg3", 0);
		}
	}
}
