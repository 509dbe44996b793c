/*
 * Disables the gate's collider and plays GateOpen once the Lev1Trg preference reads 1, then clears
 * the preference so the gate opens only once.
 */
using UnityEngine;

[System.Serializable]
public class GateTrg : MonoBehaviour
{
	public object CanOpen;

	void Start()
	{
		animation["GateOpen"].speed = 1;
		collider.enabled = true;
	}
	
	void Update()
	{
		CanOpen = PlayerPrefs.GetInt("Lev1Trg");
		
		if (Equals(CanOpen, 1))
		{
			collider.enabled = false;
			animation.Play("GateOpen");
			PlayerPrefs.SetInt("Lev1Trg", 0);
		}
	}
}
