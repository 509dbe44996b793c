using UnityEngine;

[System.Serializable]
public class GateTrg : MonoBehaviour
{
	public object GetInt;

	void Start()
	{
		animation["GateOpen"].speed = 1;
		collider.enabled = true;
	}
	
	void Update()
	{
		// Polled each frame; resetting it to 0 makes the gate open once per set.
		GetInt = PlayerPrefs.GetInt("Lev1Trg");
		
		if (Equals(GetInt, 1))
		{
			collider.enabled = false;
			animation.Play("GateOpen");
			PlayerPrefs.SetInt("Lev1Trg", 0);
		}
	}
}
