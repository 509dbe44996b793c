/*
 * Once the PlayerPrefs value Cube6 equals 1, gravity is switched on for this body. After it has
 * hit the object named LevelTrg, Update opens an external web page and resets Cube6 to 0.
 */
using UnityEngine;

public class Level6Clicked : MonoBehaviour {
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
		if(PlayerPrefs.GetInt("Cube6")==1){
			rigidbody.useGravity=true;
			if(canLoad){
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.lannevio.justdragit");
				PlayerPrefs.SetInt("Cube6",0);
				canLoad=false;
				
			}
			
		}
	
	}
}
