using UnityEngine;

/// <summary>
/// Falls only once Cube4 is set; landing on LevelTrg then loads level4.
/// </summary>
public class Level4Clicked : MonoBehaviour {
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
if(PlayerPrefs.GetInt("Cube4")==1){
		rigidbody.useGravity=true;
			if(canLoad){
				Application.LoadLevel("level4");
				// Clearing the flag stops the cube from dropping again next session.
				PlayerPrefs.SetInt("Cube4",0);
				canLoad=false;
				
			}
			
		}
	
	}
}
