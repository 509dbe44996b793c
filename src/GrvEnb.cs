/*
 * Plays RockAnm1 when the Lev3GrvTrg1 preference reads 1, then resets it to 0 so the animation
 * starts only once.
 */
using UnityEngine;

[System.Serializable]
public class GrvEnb : MonoBehaviour
{
	public object CanPlay;

	void Start()
	{
		animation["RockAnm1"].speed = 1;
	}
	
	void Update()
	{
		CanPlay = PlayerPrefs.GetInt("Lev3GrvTrg1");
		
		if (Equals(CanPlay, 1))
		{
			animation.Play("RockAnm1");
			PlayerPrefs.SetInt("Lev3GrvTrg1", 0);
		}
	}
}
