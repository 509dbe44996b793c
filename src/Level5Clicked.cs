using UnityEngine;

/// <summary>
/// Falls once Cube5 is set; landing on LevelTrg loads level5.
/// </summary>
public class Level5Clicked : MonoBehaviour {
	
	
	public bool canLoad;

	// Use this for initialization
	void Start () {
	
	}
	void OnCollisionEnter (Collision col) {
		if(col.collider.name=="LevelTrg"){
			canLoad=true;
			Destroy(col.gameObject);
		
		}
		
	}
	// Update is called once per frame
	void Update () {
	if(PlayerPrefs.GetInt("Cube5")==1){
		rigidbody.useGravity=true;
			if(canLoad){
				Application.LoadLevel("level5");
				// Cleared so the next session starts with the cube held in place.
				PlayerPrefs.SetInt("Cube5",0);
				canLoad=false;
				
			}
			
		}
	
	}
}
