/*
 * Drives a runner that moves under a constant force along one world axis, turns 90 degrees on the
 * arrow keys and shifts sideways on mouse clicks. Start reads an attempt counter from PlayerPrefs,
 * sets up one of three spawn cases and freezes time until a Start button in OnGUI is pressed. Each
 * frame, Update finds the heading from whichever velocity component is beyond 1 and moves the
 * force onto the perpendicular axis on a turn, and LateUpdate then moves the current speed onto
 * that axis. Touching a marker object sets a flag, and once the body nearly stops a coroutine
 * saves the counter and reloads scene 1. After the third attempt, Start sends play back to scene
 * 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class playercontrol : MonoBehaviour {
	/// <summary>
	/// Attempt number for this load: the stored value plus one, so 1 to 3 while playing.
	/// </summary>
	public int lifecount;
	/// <summary>
	/// Set only in OnGUI as 4 minus lifecount, so 3, 2 and 1 for attempts 1 to 3.
	/// </summary>
	public int lives;
	public GUIStyle style ;
	public float maxspeed = 7;
	/// <summary>
	/// Size of the constant force along the current heading. Its sign picks the direction.
	/// </summary>
	public float minforce;
	/// <summary>
	/// Scratch value in LateUpdate that holds the speed on the old axis while it is moved to the
	/// new one.
	/// </summary>
	public float minvelocity;
	public bool jumpable;
	public bool canslide;
	/// <summary>
	/// Each fallcheck flag is set by one marker, and only the one paired with the current lifecount
	/// is read, in the matching collapsing coroutine.
	/// </summary>
	public bool fallcheck;
	public bool fallcheck1;
	public bool fallcheck2;
	public float maxtime = 1.5f;
	public bool showgameover;
	/// <summary>
	/// Each enablelife flag shows the Start button for one attempt. Start sets one of them, and any
	/// button in OnGUI clears it.
	/// </summary>
	public bool enablelife2; 
	public bool enablelife1;
	public bool enablelife3; 
	public bool EnableMenuButton;

    /// <summary>
    /// Markers are matched by collider name and destroyed on contact, so each one can set its flag
    /// only once per load.
    /// </summary>
    public void OnCollisionEnter(Collision col)
{
if(col.collider.name=="scoreset")
{
fallcheck=true;
Destroy(col.gameObject);
}

if(col.collider.name=="scoreset1")
{
fallcheck1=true;
Destroy(col.gameObject);
}

if(col.collider.name=="scoreset2")
{
fallcheck2=true;
Destroy(col.gameObject);
}
}
	
	public void Start () {
	
	// GetInt gives 0 when the key is missing, so a first run reads 0 and lifecount becomes 1. The
	// count is saved again only in the collapsing coroutines.
	lifecount=PlayerPrefs.GetInt("lifes");
		lifecount++;
		EnableMenuButton=false;
		// Example: after the third collapse, 3 is stored, the reload makes it 4, the key is reset
		// to 0 and scene 0 loads.
		if(lifecount>3)
	{
	
		showgameover=false;
		PlayerPrefs.SetInt("lifes",0);
		Application.LoadLevel(0);
	}
		else
			{
			

				if(lifecount==1)
					{
					enablelife1=true;
					// Time is frozen until the Start button in OnGUI sets timeScale back to 1.
					Time.timeScale=0;
					Vector3 vecx3 = rigidbody.constantForce.force;
					vecx3.x = 0; rigidbody.constantForce.force = vecx3; 

					Vector3 vec3 = rigidbody.constantForce.force;
					vec3.z = minforce; rigidbody.constantForce.force = vec3; 
					// With z velocity cleared, Update handles no input until the force builds the
					// speed past 1.
					Vector3 vecz3 = rigidbody.velocity;
					vecz3.z = 0; rigidbody.velocity = vecz3; 
					animation.Play("Runinunity");}
	else if(lifecount==2)
		{
					enablelife2=true;
					Time.timeScale=0;
		// Attempts 2 and 3 move the body to fixed points, set one coordinate at a time, and run it
		// along +x or -x instead of +z.
		Vector3 vecxx3 = rigidbody.position;
		vecxx3.x= 1794; rigidbody.position = vecxx3;
		Vector3 vecxxx3 = rigidbody.position;
		vecxxx3.y= 0.95f; rigidbody.position = vecxxx3;
		Vector3 vecyyy3 = rigidbody.position;
		vecyyy3.z= 3.02f; rigidbody.position = vecyyy3;
		
		Vector3 vecxxy3 = rigidbody.constantForce.force;
		vecxxy3.z = 0; rigidbody.constantForce.force = vecxxy3; 


		Vector3 vecyxx3 = rigidbody.constantForce.force;
		vecyxx3.x = minforce; rigidbody.constantForce.force = vecyxx3; 
		

		
		animation.Play("Runinunityx");

}
	else if(lifecount==3)
		{
					enablelife3=true;
					Time.timeScale=0;
				Vector3 vecxx3 = rigidbody.position;
		vecxx3.x= 1802; rigidbody.position = vecxx3;
		Vector3 vecxxx3 = rigidbody.position;
		vecxxx3.y= 0.95f; rigidbody.position = vecxxx3;
		Vector3 vecyyy3 = rigidbody.position;
		vecyyy3.z= -0.738f; rigidbody.position = vecyyy3;
		
		Vector3 vecxxy3 = rigidbody.constantForce.force;
		vecxxy3.z = 0; rigidbody.constantForce.force = vecxxy3; 


		Vector3 vecyxx3 = rigidbody.constantForce.force;
		vecyxx3.x = -minforce; rigidbody.constantForce.force = vecyxx3; 
		
		
		animation.Play("Runinunitynx");	

}

		}

// Run clips play at double speed and turn clips at a tenth of normal speed.
animation["Runinunity"].speed = 2;
	animation["Runinunitynz"].speed = 2;
	animation["Runinunityx"].speed = 2;
	animation["Runinunitynx"].speed = 2;
	animation["turnrightx"].speed = 0.1f;
	animation["turnrightnx"].speed = 0.1f;
	animation["turnrightz"].speed =0.1f;
	animation["turnrightnz"].speed = 0.1f;
	animation["turnleftx"].speed = 0.1f;
	animation["turnleftnx"].speed = 0.1f;
	animation["turnleftz"].speed = 0.1f;
	animation["turnleftnz"].speed = 0.1f;
	jumpable =true;
	canslide =true;
	}

 public void jump (){
	jumpable = false;
	// Moves the body straight up by 0.7 in world space, so the jump is a change of position, not
	// of velocity.
	rigidbody.transform.Translate(Vector3.up*0.7f ,Space.World );

	
	}

/// <summary>
/// Jumping is allowed only while the body is not rising or falling, at whatever height it runs. It
/// is checked every frame after input.
/// </summary>
public void onground (){
	if(Mathf.Abs(rigidbody.velocity.y)>0.1f)
	jumpable = false;
	else jumpable =true;
	
}

public IEnumerator  collapsing (){
	 // Floor of the squared speed is 0 only when the speed is below 1. For example, a squared
	 // speed of 0.81 gives 0, but 1.2 gives 1.
	 if(Mathf.Floor(rigidbody.velocity.sqrMagnitude)==0 && fallcheck)
		{
		
		animation.Play("collapse");
		yield return new WaitForSeconds(0.9f);
        // The saved value is this attempt's number. The next Start adds one to it.
        PlayerPrefs.SetInt("lifes",lifecount);
		Application.LoadLevel(1);
	}


}
public IEnumerator  collapsing1 (){
	 if(Mathf.Floor(rigidbody.velocity.sqrMagnitude)==0 && fallcheck1)
		{
		
		animation.Play("collapse");
		yield return new WaitForSeconds(0.9f);
        PlayerPrefs.SetInt("lifes",lifecount);
		Application.LoadLevel(1);
	}


}
public IEnumerator  collapsing2 (){
	 if(Mathf.Floor(rigidbody.velocity.sqrMagnitude)==0 && fallcheck2)
		{
		animation.Play("collapse");
		yield return new WaitForSeconds(0.9f);
     
        PlayerPrefs.SetInt("lifes",lifecount);
		Application.LoadLevel(1);
	}


}



public void Update () {
 // Components are checked in the order +z, -z, +x, -x, and only the first one beyond 1 is used.
 // Below 1 on every axis, input is ignored.
 if(rigidbody.velocity.z>1)
	{
	if(jumpable && Input.GetKeyDown(KeyCode.UpArrow)) jump();
	// Only the +z branch handles sliding.
	if(canslide && Input.GetKeyDown(KeyCode.DownArrow)) animation.Play("slide");
	// A turn clears the force on the current axis and pushes along the perpendicular one. Right
	// turns from +z, -z, +x and -x lead to +x, -x, -z and +z, which matches a clockwise turn seen
	// from above.
	if(Input.GetKeyDown(KeyCode.RightArrow))
	{
		Vector3 vecz = rigidbody.constantForce.force;
		vecz.z = 0; rigidbody.constantForce.force = vecz; 
		Vector3 vecx = rigidbody.constantForce.force;
		vecx.x = minforce; rigidbody.constantForce.force = vecx; 
		animation.Play("turnrightz");
		animation.CrossFade("Runinunityx", 0.5f,PlayMode.StopAll);
	}
	if(Input.GetKeyDown(KeyCode.LeftArrow))
	{ Vector3 vecz = rigidbody.constantForce.force;
		vecz.z = 0; rigidbody.constantForce.force = vecz; 
		Vector3 vecx = rigidbody.constantForce.force;
		vecx.x =-minforce; rigidbody.constantForce.force = vecx; 
		animation.Play("turnleftz");
		animation.CrossFade("Runinunitynx", 0.5f,PlayMode.StopAll);
	}
	// Clicks change sideways velocity by 1. The sign changes with the heading, so the right button
	// always shifts toward the runner's right and the left button toward its left.
	if(Input.GetMouseButtonDown(1))
	{
		Vector3 velx = rigidbody.velocity;
		velx.x = velx.x+1; rigidbody.velocity = velx;
	
	}
	if(Input.GetMouseButtonDown(0))
	{
		Vector3 velx = rigidbody.velocity;
		velx.x = velx.x-1; rigidbody.velocity = velx;
	
	}
	}
else if(rigidbody.velocity.z<-1)
{
	if(jumpable && Input.GetKeyDown(KeyCode.UpArrow)) jump();
	if(Input.GetKeyDown(KeyCode.RightArrow))
	{
		Vector3 vecz = rigidbody.constantForce.force;
		vecz.z = 0; rigidbody.constantForce.force = vecz; 
		animation.Play("turnrightnz");
		animation.CrossFade("Runinunitynx", 0.5f,PlayMode.StopAll);
		Vector3 vecx3 = rigidbody.constantForce.force;
		
		vecx3.x =-minforce; rigidbody.constantForce.force = vecx3;  
	}
	if(Input.GetKeyDown(KeyCode.LeftArrow))
	{ 
		Vector3 vecz = rigidbody.constantForce.force;
		vecz.z = 0; rigidbody.constantForce.force = vecz; 
		animation.Play("turnleftnz");
		animation.CrossFade("Runinunityx", 0.5f,PlayMode.StopAll);
		Vector3 vecx = rigidbody.constantForce.force;
		vecx.x = minforce; rigidbody.constantForce.force = vecx; 
	}
	if(Input.GetMouseButtonDown(1))
	{
		Vector3 velx = rigidbody.velocity;
		velx.x = velx.x-1; rigidbody.velocity = velx;

		}	
		if(Input.GetMouseButtonDown(0))
	{
		Vector3 velx = rigidbody.velocity;
		velx.x = velx.x+1; rigidbody.velocity = velx;
		
		}	

}
else if(rigidbody.velocity.x>1)
{
	if(jumpable && Input.GetKeyDown(KeyCode.UpArrow)) jump();
	if(Input.GetKeyDown(KeyCode.RightArrow))
	{
		Vector3 vecx = rigidbody.constantForce.force;
		vecx.x = 0; rigidbody.constantForce.force = vecx; 
		animation.Play("turnrightx");
		animation.CrossFade("Runinunitynz", 0.5f,PlayMode.StopAll);
		Vector3 vecz = rigidbody.constantForce.force;
		vecz.z = -minforce; rigidbody.constantForce.force = vecz; 
	}
	if(Input.GetKeyDown(KeyCode.LeftArrow))
	{ 
		Vector3 vecx = rigidbody.constantForce.force;
		vecx.x = 0; rigidbody.constantForce.force = vecx; 
		animation.Play("turnleftx");
		animation.CrossFade("Runinunity", 0.5f,PlayMode.StopAll);
		Vector3 vec = rigidbody.constantForce.force;
		vec.z = minforce; rigidbody.constantForce.force = vec; 
	}
	if(Input.GetMouseButtonDown(1))
	{
		Vector3 velz = rigidbody.velocity;
		velz.z = velz.z-1; rigidbody.velocity = velz;

		}
		if(Input.GetMouseButtonDown(0))
	{
		Vector3 velz = rigidbody.velocity;
		velz.z = velz.z+1; rigidbody.velocity = velz;

		}	

}

else if(rigidbody.velocity.x<-1)
{
	if(jumpable && Input.GetKeyDown(KeyCode.UpArrow)) jump();
	if(Input.GetKeyDown(KeyCode.RightArrow))
	{
		Vector3 vecx = rigidbody.constantForce.force;
		vecx.x = 0; rigidbody.constantForce.force = vecx; 
		animation.Play("turnrightnx");
		animation.CrossFade("Runinunity", 0.5f,PlayMode.StopAll);
		Vector3 vec = rigidbody.constantForce.force;
		vec.z = minforce; rigidbody.constantForce.force = vec; 
	}
	if(Input.GetKeyDown(KeyCode.LeftArrow))
	{ 
		Vector3 vecx = rigidbody.constantForce.force;
		vecx.x = 0; rigidbody.constantForce.force = vecx; 
		animation.Play("turnleftnx");
		animation.CrossFade("Runinunitynz", 0.5f,PlayMode.StopAll);
		Vector3 vec = rigidbody.constantForce.force;
		vec.z = -minforce; rigidbody.constantForce.force = vec; 
	}
	if(Input.GetMouseButtonDown(1))
	{
		Vector3 velz = rigidbody.velocity;
		velz.z = velz.z+1; rigidbody.velocity = velz;

		}
		if(Input.GetMouseButtonDown(0))
	{
		Vector3 velz = rigidbody.velocity;
		velz.z = velz.z-1; rigidbody.velocity = velz;

		}	

}

	// Runs after the input handling on every frame, whatever the heading.
	onground();
	// One of the three coroutines is started every frame, and each one exits at once unless the
	// body is nearly stopped and its marker flag is set.
	if(lifecount==1)
	StartCoroutine(collapsing());
	else
	if(lifecount==2)
	StartCoroutine(collapsing1());
	else
	if(lifecount==3)
	StartCoroutine(collapsing2());
	
}
public void OnGUI()
{
GUI.skin.label.fontSize=40;
lives=4-lifecount;
	if(lives>=0)
	GUI.Label (new Rect(50, 500, 1000,1000), "Lives remaining : " + lives, style);
	if(GUI.Button(new Rect(10,10,80,30),"Pause/Play",style)){
		enablelife3=false;
		enablelife2=false;
		enablelife1=false;

		// Any timeScale other than 1, including 0, becomes 1.
		if(Time.timeScale==1)
			Time.timeScale=0;
		else
			Time.timeScale=1;
	}
	// Only one of the three Start buttons can show in a load, because Start sets just one flag.
	// Pressing it unfreezes time and brings up the Menu button.
	if(enablelife3&&GUI.Button(new Rect(250,250,100,100),"Start..!",style))
	{
		enablelife3=false;
	EnableMenuButton=true;
		if(Time.timeScale==0)
		Time.timeScale=1;
}
	if(enablelife2&&GUI.Button(new Rect(250,250,100,100),"Start..!",style))
	{
		enablelife2=false;
	EnableMenuButton=true;
		if(Time.timeScale==0)
		Time.timeScale=1;
}
if(enablelife1&&GUI.Button(new Rect(250,250,100,100),"Start..!",style))
	{
		enablelife1=false;
	EnableMenuButton=true;
		if(Time.timeScale==0)
		Time.timeScale=1;
}
	if(EnableMenuButton&&GUI.Button(new Rect(600,10,80,30),"Menu",style))
{
EnableMenuButton=false;
		// The attempt count in PlayerPrefs is left as it is here.
		Application.LoadLevel(0);
	}

}

/// <summary>
/// Runs after Update in the same frame. Physics has not yet applied the new force, so the velocity
/// still lies on the old axis and the same branch is taken as in Update.
/// </summary>
public void LateUpdate () {
 if(rigidbody.velocity.z>1)
	{
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{minvelocity=rigidbody.velocity.z;
		Vector3 vecz = rigidbody.constantForce.force;
		vecz.z = 0; rigidbody.constantForce.force = vecz; 
		Vector3 vecz2 = rigidbody.velocity;
		vecz2.z = 0; rigidbody.velocity = vecz2; 
		
		Vector3 vec = rigidbody.velocity;
		vec.x = minvelocity; rigidbody.velocity = vec; 

		}
	if(Input.GetKeyDown(KeyCode.LeftArrow))
	{
		minvelocity=rigidbody.velocity.z;
		Vector3 vecz = rigidbody.constantForce.force;
		vecz.z = 0; rigidbody.constantForce.force = vecz; 
		Vector3 vecz2 = rigidbody.velocity;
		vecz2.z = 0; rigidbody.velocity = vecz2; 

		Vector3 vec = rigidbody.velocity;
		vec.x = -minvelocity; rigidbody.velocity = vec; 
	}
	}
 else
	if(rigidbody.velocity.z<-1)
	
	{
	if(Input.GetKeyDown(KeyCode.RightArrow))
		{
		// Here the stored speed is negative, so for Right, x takes that negative value, which
		// sends the runner along -x.
		minvelocity=rigidbody.velocity.z;
		Vector3 vec = rigidbody.constantForce.force;
		vec.z = 0; rigidbody.constantForce.force = vec; 
		Vector3 vec3 = rigidbody.velocity;
		vec3.z = 0; rigidbody.velocity = vec3; 
	
		Vector3 vecx = rigidbody.velocity;
		vecx.x = minvelocity; rigidbody.velocity = vecx; 
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
		minvelocity=rigidbody.velocity.z;
		Vector3 vec = rigidbody.constantForce.force;
		vec.z = 0; rigidbody.constantForce.force = vec; 
		Vector3 vec3 = rigidbody.velocity;
		vec3.z = 0; rigidbody.velocity = vec3; 

		Vector3 vecx = rigidbody.velocity;
		vecx.x = -minvelocity; rigidbody.velocity = vecx; 
		}
	}
else
		if(rigidbody.velocity.x>1)
	
	{
	if(Input.GetKeyDown(KeyCode.RightArrow))
		{
		// From +x, Right sets z to the negated speed, which is -z, and Left sets it to +z,
		// matching the force set in Update.
		minvelocity=rigidbody.velocity.x;
		Vector3 vec = rigidbody.constantForce.force;
		vec.x = 0; rigidbody.constantForce.force = vec; 
		Vector3 vec3 = rigidbody.velocity;
			vec3.x = 0; rigidbody.velocity = vec3;
	
		Vector3 vecz = rigidbody.velocity;
		vecz.z = -minvelocity; rigidbody.velocity = vecz; 
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
		minvelocity=rigidbody.velocity.x;
		Vector3 vec = rigidbody.constantForce.force;
		vec.x = 0; rigidbody.constantForce.force = vec; 
		Vector3 vec3 = rigidbody.velocity;
			vec3.x = 0; rigidbody.velocity = vec3;

		Vector3 vecz = rigidbody.velocity;
		vecz.z = minvelocity; rigidbody.velocity = vecz; 
		}
	}

else
		if(rigidbody.velocity.x<-1)
	
	{
	if(Input.GetKeyDown(KeyCode.RightArrow))
		{
		// The stored speed is negative, so negating it for Right gives +z, and Left keeps it
		// negative, which gives -z.
		minvelocity=rigidbody.velocity.x;
		Vector3 vec = rigidbody.constantForce.force;
		vec.x =0; rigidbody.constantForce.force = vec; 
		Vector3 vec3 = rigidbody.velocity;
			vec3.x = 0; rigidbody.velocity = vec3;
	
		Vector3 vecz = rigidbody.velocity;
		vecz.z = -minvelocity; rigidbody.velocity = vecz; 
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
		minvelocity=rigidbody.velocity.x;
		Vector3 vec = rigidbody.constantForce.force;
		vec.x =0; rigidbody.constantForce.force = vec; 
		Vector3 vec3 = rigidbody.velocity;
			vec3.x = 0; rigidbody.velocity = vec3;

		Vector3 vecz = rigidbody.velocity;
		vecz.z = minvelocity; rigidbody.velocity = vecz; 
		}
	}

}
}
