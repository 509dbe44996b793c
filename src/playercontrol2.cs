/*
 * Moves a player rigidbody that turns in right-angle steps on arrow keys, keeps a life counter
 * read from PlayerPrefs, and draws pause, resume and menu buttons. Start reads the stored count
 * and either returns to scene 0 or, on the first life, pauses the game. OnGUI's Start button then
 * resumes time and shows the Menu button. LateUpdate moves the speed between the x and z axes, and
 * collisions with named markers set flags.
 */
using UnityEngine;

public class playercontrol2 : MonoBehaviour {
 
 public int lifecount;
 public int lives;
 public GUIStyle style;
 public float maxspeed = 7.0f ;
 public float minforce ;
 public float minvelocity ;
 public bool jumpable ;
 public bool canslide ;
 public bool fallcheck ;
 public bool fallcheck1 ;
 public bool fallcheck2 ;
 public float maxtime = 1.5f ;
 public bool showgameover ;
 public bool enablelife2 ;
 public bool enablelife1 ;
 public bool enablelife3 ;
 public bool EnableMenuButton ;
 
 public void OnCollisionEnter(Collision col) {
 	// Each matching name sets its own flag and destroys the touched object, so that marker cannot
 	// be hit again.
 	if (col.collider.name=="scoreset") {
	 		fallcheck=true;
	 		Destroy(col.gameObject);
 		}
 	if (col.collider.name=="scoreset1") {
	 		fallcheck1=true;
	 		Destroy(col.gameObject);
 		}
 	if (col.collider.name=="scoreset2") {
	 		fallcheck2=true;
	 		Destroy(col.gameObject);
 		}
 }
 
public void Start () {
// A missing key reads as 0. The count is used plus one and the increment is not saved here, so
// stored 3 gives 4 and resets to the menu, while stored 0 gives 1 and pauses.
lifecount=PlayerPrefs.GetInt("lifes");
lifecount=lifecount+1;

EnableMenuButton=false;

	if(lifecount>3)
	{
		showgameover=false;
		PlayerPrefs.SetInt("lifes",0);
		Application.LoadLevel(0);
	}
	
	else if(lifecount==1)
	{
		enablelife1=true;
		
		// The game stays frozen until the Start button in OnGUI restores timeScale.
		Time.timeScale=0;
		
		// Clears the sideways push, sets the forward push to minforce, then stops z motion so the
		// run starts from rest.
		Vector3 force=rigidbody.constantForce.force;
		force.x=0;
		rigidbody.constantForce.force=force;
		force=rigidbody.constantForce.force;
		force.z=minforce;
		rigidbody.constantForce.force=force;
		
		Vector3 velocity=rigidbody.velocity;
		velocity.z=0;
		rigidbody.velocity=velocity;
		
		animation.Play("Runinunity");
	}
}

public void OnGUI() {
 	if(GUI.Button(new Rect(10,10,80,30),"Pause/Play",style))
	 {
		 enablelife3=false;
		 enablelife2=false;
		 enablelife1=false;
		 // Toggles between 1 and 0, and any other timeScale value resumes to 1.
		 if(Time.timeScale==1)
		  Time.timeScale=0;
		 else 
		  Time.timeScale=1;
	 }
	
	// All three flags draw the same button in one spot, and pressing it clears only its own flag.
	if(enablelife3==true)
	{
		if(GUI.Button(new Rect(250,250,100,100),"Start..!",style))
		{
			enablelife3=false;
			EnableMenuButton=true;
			if(Time.timeScale==0)
				Time.timeScale=1;
		}
	}

	if(enablelife2==true)
	{
		if(GUI.Button(new Rect(250,250,100,100),"Start..!",style))
		{
			enablelife2=false;
			EnableMenuButton=true;
			if(Time.timeScale==0)
				Time.timeScale=1;
		}
	}

	if(enablelife1==true)
	{
		if(GUI.Button(new Rect(250,250,100,100),"Start..!",style))
		{
			enablelife1=false;
			EnableMenuButton=true;
			if(Time.timeScale==0)
			Time.timeScale=1;
		}
	}

	if(EnableMenuButton==true)
	{
		if(GUI.Button(new Rect(600,10,80,30),"Menu",style))
		{
			EnableMenuButton=false;
			Application.LoadLevel(0);
		}
	}
 
 }
 
 public void LateUpdate()
 {
 	Vector3 force;
 	Vector3 velocity;
 
 	// The z checks run first, so when both axes exceed 1 in size the z branch wins, and below 1
 	// the keys do nothing. Each turn keeps the speed: moving (0,0,6), Right gives (6,0,0) and Left
 	// gives (-6,0,0).
 	if(rigidbody.velocity.z>1)
	{
	 if (Input.GetKeyDown(KeyCode.RightArrow)) 
	  {
	  // If both arrows are pressed in one frame, the second press reads z already zeroed and
	  // leaves x at 0.
	  minvelocity=rigidbody.velocity.z;
		
		// Removing the constant force on the old axis stops it pushing that way, and no force is
		// added on the new axis.
		force=rigidbody.constantForce.force;
		force.z=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.z=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.x=minvelocity;
		rigidbody.velocity=velocity;
		
	  }
	 if (Input.GetKeyDown(KeyCode.LeftArrow)) 
	 {
		minvelocity=rigidbody.velocity.z;
		
		force=rigidbody.constantForce.force;
		force.z=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.z=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.x=-minvelocity;
		rigidbody.velocity=velocity;
		
	 }
	}
	else if(rigidbody.velocity.z<-1)
	{
	 if (Input.GetKeyDown(KeyCode.RightArrow)) 
	  {
	  // Here z is negative, so Right gives negative x: (0,0,-6) becomes (-6,0,0).
	  minvelocity=rigidbody.velocity.z;
		
		force=rigidbody.constantForce.force;
		force.z=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.z=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.x=minvelocity;
		rigidbody.velocity=velocity;
		
	  }
	 if (Input.GetKeyDown(KeyCode.LeftArrow)) 
	 {
		minvelocity=rigidbody.velocity.z;
		
		force=rigidbody.constantForce.force;
		force.z=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.z=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.x=-minvelocity;
		rigidbody.velocity=velocity;
		
	
	}
	}
	else if(rigidbody.velocity.x>1)
	{
	   if (Input.GetKeyDown(KeyCode.RightArrow)) 
	  {
	  // Along +x, Right maps to -z and Left to +z: (6,0,0) becomes (0,0,-6) on Right.
	  minvelocity=rigidbody.velocity.x;
		
		force=rigidbody.constantForce.force;
		force.x=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.x=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.z=-minvelocity;
		rigidbody.velocity=velocity;
		
	  }
	 if (Input.GetKeyDown(KeyCode.LeftArrow)) 
	 {
		minvelocity=rigidbody.velocity.x;
		
		force=rigidbody.constantForce.force;
		force.x=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.x=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.z=minvelocity;
		rigidbody.velocity=velocity;
		
		
	}
	}
 	else if(rigidbody.velocity.x<-1)
	{
	   if (Input.GetKeyDown(KeyCode.RightArrow)) 
	  {
	  // With negative x, Right gives +z: (-6,0,0) becomes (0,0,6).
	  minvelocity=rigidbody.velocity.x;
		
		force=rigidbody.constantForce.force;
		force.x=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.x=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.z=-minvelocity;
		rigidbody.velocity=velocity;
		
	  }
	 if (Input.GetKeyDown(KeyCode.LeftArrow)) 
	 {
		minvelocity=rigidbody.velocity.x;
		
		force=rigidbody.constantForce.force;
		force.x=0;
		rigidbody.constantForce.force=force;
		velocity=rigidbody.velocity;
		velocity.x=0;
		rigidbody.velocity=velocity;
		
		velocity=rigidbody.velocity;
		velocity.z=minvelocity;
		rigidbody.velocity=velocity;
		
		
	
	}

	}
	      
 }	
}
