/*
 * Handles the player's trigger contacts in level one: picking up the key, opening the gate only
 * while holding the key, and finishing the level, with short timed messages on screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Lev1Trg : MonoBehaviour
{	
	
	public bool foundkey;
	public bool nokeyfound = false;
	public bool foundkeygui = false;
	
	public GUIStyle label;
	
	public AudioClip KeySound;
	
	public float x;
	public float y;
	public float wid;
	public float hei;
	
	IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.collider.name == "GateTrg")
		{
			if (foundkey)
			{
				// GateTrg polls this preference every frame and opens the gate when it reads 1;
				// the key is used up here.
				PlayerPrefs.SetInt("Lev1Trg", 1);
				Destroy(col.gameObject);
				foundkey = false;
			}
			else
			{
				nokeyfound = true;
				// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the No
				// Key message stays up for two seconds without blocking the game.
				yield return new WaitForSeconds (2f);
				nokeyfound = false;
			}
		}
		if (col.collider.name == "key")
		{
			audio.PlayOneShot(KeySound);
			foundkey = true;
			Destroy(col.gameObject);
			foundkeygui = true;
			yield return new WaitForSeconds (2f);
			foundkeygui = false;
			// The key is gone by now, so no later check may read its collider.
			yield break;
		}
		
		if (col.collider.name == "LevelComplete")
		{
			PlayerPrefs.SetInt("Level1_Completed", 1);
			Application.LoadLevel("level2");
			Destroy(col.gameObject);
		}
	}
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	void OnGUI()
	{
		// The font scales with screen width; for example, a 400-pixel-wide screen gives a 20-pixel
		// font.
		label.fontSize = (Screen.width/20);
		if (foundkeygui)
		{
			GUI.Label (new Rect(Screen.width/1.32f, Screen.height/7.58f, Screen.width/-1.76f, Screen.height/-9.73f), "Yahoo!!Key Found", label);
		}
		if (nokeyfound)
		{
			GUI.Label (new Rect(Screen.width/1.32f, Screen.height/7.58f, Screen.width/-1.76f, Screen.height/-9.73f), "No Key", label);
		}
	}
}
