/*
 * Polled every frame: a Lev3GrvTrg2 value of 1 starts RockAnm2, and the value is cleared so the
 * animation fires only once.
 */
using UnityEngine;

[System.Serializable]
public class GrvEnb2 : MonoBehaviour
{
	public object CanPlay;

	void Start()
	{
		animation["RockAnm2"].speed = 1;		
	}
	
	void Update()
	{
		CanPlay = PlayerPrefs.GetInt("Lev3GrvTrg2");
		
		if (Equals(CanPlay, 1))
		{
			animation.Play("RockAnm2");
			PlayerPrefs.SetInt("Lev3GrvTrg2", 0);
		}
	}
}
