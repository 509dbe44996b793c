/*
 * Drives a touch-controlled runner for one level: swipes only record requests, and Update turns
 * them into jumps, slides and 90-degree turns according to which axis the rigidbody is moving
 * along. The attempt number is kept in PlayerPrefs under "lifes". Start increments it and uses it
 * to choose a start position, a force direction and a run animation, then freezes time until the
 * "GO..!" button drawn by OnGUI resumes play. Trigger contacts set fallcheck flags or fallen, and
 * the coroutines that Update starts every frame act on those flags: they play the collapse, store
 * the attempt count and reload "level3". Touching the end trigger records completion and loads
 * "Level4".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class PlayerControlTouch3 : MonoBehaviour
{
	/// <summary>
	/// Attempt number for this scene load: the stored "lifes" value plus one. Values 1 to 3 choose
	/// the start setup, and anything above 3 returns the player to the main menu.
	/// </summary>
	public int lifecount;
	/// <summary>
	/// Recomputed on every OnGUI call as 4 minus lifecount, so attempt 1 shows 3 lives.
	/// </summary>
	public int lives;
	public GUIStyle style;
	
	public AudioClip JumpSound;
	public AudioClip DieSound;
	public AudioClip ButtonSound;
	
	public GUIStyle pause;
	public GUIStyle play;
	public GUIStyle menu;
	public GUIStyle button;
	
	/// <summary>
	/// Chooses which of the two toggle buttons OnGUI draws in the top-left corner. After any click
	/// on one of them, exactly one of the two is true.
	/// </summary>
	public bool PlayButton = false;
	public bool PauseButton = false;
	
	public float maxspeed=7;
	/// <summary>
	/// Size of the constant force along the running axis. A turn moves it to the new axis with the
	/// sign of the new direction.
	/// </summary>
	public float minforce;
	/// <summary>
	/// Scratch value that holds the old axis speed during a turn, so that speed is carried over to
	/// the new axis.
	/// </summary>
	public float minvelocity;
	/// <summary>
	/// Set true in Start, and Update checks it before it applies a jump request.
	/// </summary>
	public bool jumpable;
	public bool canslide;
	/// <summary>
	/// Set by the scoreset, scoreset1 and scoreset2 triggers. The collapsing coroutine that matches
	/// the current attempt consumes its flag once the body has almost stopped.
	/// </summary>
	public bool fallcheck;
	public bool fallcheck1;
	public bool fallcheck2;
	public float maxtime=1.5f;
	public bool showgameover;
	/// <summary>
	/// Each of these shows the GO button for its attempt while time is frozen. Pressing pause
	/// clears all three.
	/// </summary>
	public bool enablelife2;
	public bool enablelife1;
	public bool enablelife3;
	public bool EnableMenuButton;
	/// <summary>
	/// One-shot requests set by the swipe handler and cleared by Update when it acts on them. While
	/// a flag is set, further swipes in that direction are ignored.
	/// </summary>
	public bool CanUp;
	public bool CanDown;
	public bool CanLeft;
	public bool CanRight;
	/// <summary>
	/// Time.time stamps for each direction. Curr is the latest swipe, and Pre is the last accepted
	/// swipe, or the last down swipe for PreTimeD.
	/// </summary>
	public float CurrTimeR;
	public float PreTimeR;
	public float CurrTimeL;
	public float PreTimeL;
	public float CurrTimeU;
	public float PreTimeU;
	public float CurrTimeD;
	public float PreTimeD;
	public float diff;
	public float DownDiff;
	/// <summary>
	/// Refreshed from Time.time by Update after the first second; Sliding compares it with
	/// PreTimeD.
	/// </summary>
	public float SlideTimeNow=1.0f;
	
	/// <summary>
	/// True when an up swipe comes within 1 s of the last down swipe. jump then queues its clip
	/// behind the slide instead of cutting the slide off.
	/// </summary>
	public bool JumpAnim=false;
	public int jumpSpeed;
	
	public void OnEnable(){

		// Subscribing here and unsubscribing in OnDisable means a disabled player stops receiving
		// swipes.
		FingerGestures.OnFingerSwipe += FingerGestures_OnFingerSwipe;
	}
	
	public void OnDisable(){
		FingerGestures.OnFingerSwipe -= FingerGestures_OnFingerSwipe;	
	}
	
	/// <summary>
	/// Set by the water and wall triggers or by rising above the height limit in Update, and
	/// consumed by falling.
	/// </summary>
	public bool fallen=false;
	/// <summary>
	/// Multiplier on the tilt-driven sideways movement in Update.
	/// </summary>
	public int speed=10;
	public float beforespeed;
	
	/// <summary>
	/// Dispatches on the name of the touched collider. The score and water triggers are destroyed
	/// so each fires only once, but WallObject stays in place, so every contact with it sets fallen
	/// again.
	/// </summary>
	public  void OnTriggerEnter(Collider col)
	{
		if (col.collider.name == "scoreset") {
			fallcheck=true;
			Destroy(col.gameObject);
		} else if (col.collider.name== "FellInWater") {
			fallen=true;
			Destroy (col.gameObject);
		} else if (col.collider.name == "WallObject") {
			fallen=true;
		} else if (col.collider.name == "scoreset1") {
			fallcheck1=true;
			Destroy (col.gameObject);
		} else if (col.collider.name == "scoreset2") {
			fallcheck2=true;
			Destroy (col.gameObject);
		} else if(col.collider.name=="Level3End"){
				PlayerPrefs.SetInt("Level3_Completed",1);
				Application.LoadLevel("Level4");
				
		} 
	}

	public void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for an absent key, so a fresh game starts at attempt 1.
		lifecount = PlayerPrefs.GetInt ("lifes");
		lifecount = lifecount + 1;
		Debug.Log(lifecount);
		EnableMenuButton = false;
		// On the fourth load the counter is reset to 0 before the main menu loads, so the next
		// game begins at attempt 1.
		if(lifecount>3)
		{
			showgameover=false;
			PlayerPrefs.SetInt("lifes",0);
			Application.LoadLevel("MainMenu");
		}
		else
		{
			if(lifecount==1)
				{
					enablelife1=true;
					// Time stays frozen until the GO button in OnGUI sets timeScale back to 1.
					Time.timeScale=0.0f;
					Vector3 position = transform.position;
					position.x=8.622335f;
					position.y=41.08096f;
					position.z=32.14246f;
					transform.position = position;
					// The force points along +z for attempts 1 and 2 and along -z for attempt 3,
					// matching the run clip chosen. Update picks its branch from the sign of the
					// velocity on each axis.
					Vector3 force = rigidbody.constantForce.force;
					force.x=0;
					force.z=minforce;
					rigidbody.constantForce.force = force;
					Vector3 velocity = rigidbody.velocity;
					velocity.z=0;
					rigidbody.velocity = velocity;
					animation.CrossFade("Runinunity_1",1.0f,PlayMode.StopAll);
				}
				else if(lifecount==2)
				{
					enablelife2=true;
					Time.timeScale=0.0f;
					Vector3 position = transform.position;
					position.x=18.31f;
					position.y=41.08096f;
					position.z=14.28f;
					transform.position = position;
					Vector3 force = rigidbody.constantForce.force;
					force.x=0;
					force.z=minforce;
					rigidbody.constantForce.force = force;
					animation.Play("Runinunity_1");
				}
				else if(lifecount==3)
				{
					enablelife3=true;
					Time.timeScale=0.0f;
					Vector3 position = transform.position;
					position.x=60.88573f;
					position.y=41.08096f;
					position.z=87.11082f;
					transform.position = position;
					Vector3 force = rigidbody.constantForce.force;
					force.x=0;
					force.z=-minforce;
					rigidbody.constantForce.force = force;
					animation.Play("Runinunitynz_1");
				}
		}
		
		// Run clips play at double speed, turns at 0.1 and the jump at 0.7. Every clip named here
		// must exist on the Animation component.
		animation["Runinunity_1"].speed = 2.0f;
		animation["Runinunitynz_1"].speed = 2.0f;
		animation["Runinunityx_1"].speed = 2.0f;
		animation["Runinunitynx_1"].speed = 2.0f;
		animation["turnrightx"].speed = 0.1f;
		animation["turnrightnx"].speed = 0.1f;
		animation["turnrightz"].speed = 0.1f;
		animation["turnrightnz"].speed = 0.1f;
		animation["turnleftx"].speed = 0.1f;
		animation["turnleftnx"].speed = 0.1f;
		animation["turnleftz"].speed = 0.1f;
		animation["turnleftnz"].speed = 0.1f;
		animation["jump_1"].speed = 0.7f;
		
		jumpable = true;
		canslide = true;
	}
	
	/// <summary>
	/// Both branches play the sound and add jumpSpeed to the vertical velocity; they differ only in
	/// how the clip starts. When JumpAnim is set, PlayQueued waits for the current clip to finish,
	/// and otherwise StopAll cuts it off. JumpAnim is then reset so that only one jump is queued.
	/// </summary>
	public void jump()
	{
		if(JumpAnim){
			audio.PlayOneShot(JumpSound);
			animation.PlayQueued("jump_1", QueueMode.CompleteOthers);
			gameObject.rigidbody.velocity += new Vector3(0, jumpSpeed, 0);
			JumpAnim = false;
		}
		else{
			audio.PlayOneShot(JumpSound);	
			animation.Play("jump_1", PlayMode.StopAll);		
			gameObject.rigidbody.velocity += new Vector3(0, jumpSpeed, 0);
		}
	}
	
	/// <summary>
	/// Shrinks the capsule to a tenth of its size for 0.5 s after the last down swipe. Update calls
	/// this every frame, so the normal size comes back without extra code. Example: a down swipe at
	/// 10.0 gives height 0.0018 at 10.3, and height 0.018 again at 10.6.
	/// </summary>
	public void Sliding()
	{
		CapsuleCollider capsule = (CapsuleCollider)rigidbody.GetComponent(typeof(CapsuleCollider));
		Vector3 center = capsule.center;
		if((SlideTimeNow-PreTimeD)<0.5f)
		{
			center.y=0.0008f;
			capsule.center = center;
			capsule.height=0.0018f;
		}
		else
		{
			center.y=0.008f;
			capsule.center = center;
			capsule.height=0.018f;
		}
	}
	/// <summary>
	/// Exits at once unless fallen is set. The flag is cleared before the yield, so the copies
	/// Update starts on later frames do nothing. Horizontal force and velocity are zeroed while y
	/// is kept, and after 1 s of scaled time the current attempt number is saved so the next Start
	/// increments it.
	/// </summary>
	public IEnumerator falling()
	{
		if (fallen){
			audio.PlayOneShot(DieSound);
			fallen=false;
			Vector3 force = rigidbody.constantForce.force;
			force.x = 0;
			force.z = 0;
			rigidbody.constantForce.force = force;
			Vector3 velocity = rigidbody.velocity;
			velocity.x = 0;
			velocity.z = 0;
			rigidbody.velocity = velocity;
			animation.Play("collapse");
			yield return new WaitForSeconds (1.0f);
			PlayerPrefs.SetInt("lifes", lifecount);
			Application.LoadLevel("level3");
				
		}
		
	}
	
	/// <summary>
	/// Fires only after the score trigger was crossed and the squared speed floors to 0, which
	/// means a speed under 1. Example: velocity (0.6, 0, 0.5) gives 0.61, which floors to 0 and
	/// triggers a collapse, while (1, 0, 0.2) gives 1.04 and does not.
	/// </summary>
	public IEnumerator collapsing()
	{
	 if (Mathf.Floor(rigidbody.velocity.sqrMagnitude) ==0 && fallcheck)
		{
			audio.PlayOneShot(DieSound);
			fallcheck=false;
			animation.Play("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt("lifes", lifecount);
			Application.LoadLevel("level3");
			
		}
	}
	
	/// <summary>
	/// Same as collapsing but driven by fallcheck1, which Update uses on attempt 2.
	/// </summary>
	public IEnumerator collapsing1()
	{
	 if (Mathf.Floor(rigidbody.velocity.sqrMagnitude) ==0 && fallcheck1)
		{
			audio.PlayOneShot(DieSound);
			fallcheck1=false;
			animation.Play("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt("lifes", lifecount);
			Application.LoadLevel("level3");
			
		}
	}
	
	/// <summary>
	/// Same as collapsing but driven by fallcheck2, which Update uses on attempt 3.
	/// </summary>
	public IEnumerator collapsing2()
	{
	 if (Mathf.Floor(rigidbody.velocity.sqrMagnitude) ==0 && fallcheck2)
		{
			audio.PlayOneShot(DieSound);
			fallcheck2=false;
			animation.Play("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt("lifes", lifecount);
			Application.LoadLevel("level3");

		}
	}
		
	/// <summary>
	/// Only records requests here; Update applies them. Up is accepted after more than 0.5 s since
	/// the last accepted up. Right and left each need more than 1 s since their own last acceptance
	/// and since the last down swipe. Down is accepted at once and stamps PreTimeD.
	/// </summary>
	public void FingerGestures_OnFingerSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
	{
				if (direction == FingerGestures.SwipeDirection.Up && !CanUp){
				CurrTimeU=Time.time;
				CurrTimeD=Time.time;
				// JumpAnim is set before the debounce check, so even a rejected up swipe updates
				// it.
				if((CurrTimeD-PreTimeD)<1)
						JumpAnim=true;
				else 
						JumpAnim=false;
				
				
				diff =CurrTimeU - PreTimeU;
				if (diff > 0.5f){
					CanUp = true;
					PreTimeU = CurrTimeU;
				}
			}
				else if (direction == FingerGestures.SwipeDirection.Right && !CanRight){
				
				CurrTimeR=Time.time;
				CurrTimeD=Time.time;
				
				
					diff = CurrTimeR - PreTimeR;
					DownDiff= CurrTimeD-PreTimeD;
					
					// Example: a down swipe at 5.0 and a right swipe at 5.8 give DownDiff 0.8, so
					// the right swipe is rejected. The same swipe at 6.2 is accepted if the last
					// accepted right was over 1 s earlier.
					if(diff > 1 && DownDiff > 1){
							CanRight = true;
							PreTimeR = CurrTimeR;
					}
			}
				else if (direction == FingerGestures.SwipeDirection.Left && !CanLeft){
				CurrTimeL=Time.time;
				CurrTimeD=Time.time;
				
				
				diff = CurrTimeL - PreTimeL;
				DownDiff = CurrTimeD - PreTimeD;
				
				if(diff > 1 && DownDiff > 1){
					CanLeft = true;
					PreTimeL = CurrTimeL;
					Debug.Log("swiped Left");
				}
			}
			else if (direction == FingerGestures.SwipeDirection.Down && !CanDown){
				CanDown = true;
				PreTimeD =  Time.time;
				
					Debug.Log("swiped Down");
			}
	}
	
	public void Update ()
	{
		
		// Passing this height counts as a fall.
		if(rigidbody.transform.position.y > 43.49731f){
			fallen=true;
		}
		
		// Clamps horizontal speed to 5. Because of the else-if chain, only the first matching
		// check in the order x > 5, z > 5, x < -5, z < -5 is applied in each frame.
		if(rigidbody.velocity.x > 5)
		{
			Vector3 velocity = rigidbody.velocity;
			velocity.x=5;
			rigidbody.velocity = velocity;
		}
		else if(rigidbody.velocity.z > 5 ){
		Vector3 velocity = rigidbody.velocity;
		velocity.z=5;
		rigidbody.velocity = velocity;
			
		} else if (rigidbody.velocity.x < -5)
		{
			Vector3 velocity = rigidbody.velocity;
			velocity.x=-5;
			rigidbody.velocity = velocity;
		}
		else if(rigidbody.velocity.z < -5 ){
		Vector3 velocity = rigidbody.velocity;
		velocity.z=-5;
		rigidbody.velocity = velocity;
			
		}
		if(Time.time>1){
			SlideTimeNow=Time.time;
			Sliding();
		}
		
		// Starts a collapse coroutine and falling every frame. Each one exits at once unless its
		// flag is set.
		if (lifecount == 1) {
			StartCoroutine(collapsing ());
			StartCoroutine(falling ());
				
		} else if (lifecount == 2) {
			StartCoroutine(collapsing1 ());
			StartCoroutine(falling ());
			
		} else if (lifecount == 3) {
			StartCoroutine(collapsing2 ());
			StartCoroutine(falling ());
			
		}
		
		
		Vector3 dir = Vector3.zero;
		// Branches on the moving direction, tested as z > 1, then z < -1, x > 1 and x < -1. When
		// no axis exceeds 1 in size, pending swipe requests are not applied and stay set.
		if(rigidbody.velocity.z > 1){
			if(jumpable && CanUp){
				CanUp =false;
				jump ();
				animation.CrossFade("Runinunity_1", 1.5f, PlayMode.StopAll);
			}
			if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slide_1");
				animation.CrossFade("Runinunity_1", 3f, PlayMode.StopAll);
				Debug.Log("enabled");
			}
			if(CanRight){
				CanRight = false;
					// A right turn from +z moves force and velocity to +x with the same size; a z
					// speed of 4 becomes an x speed of 4.
					Vector3 force = rigidbody.constantForce.force;
					force.z =0;
						force.x = minforce;
						rigidbody.constantForce.force = force;
						minvelocity = rigidbody.velocity.z;
						Vector3 velocity = rigidbody.velocity;
						velocity.z = 0 ;
						velocity.x = minvelocity;
						rigidbody.velocity = velocity;
						animation.Play("turnrightz");
						animation.CrossFade("Runinunityx_1", 0.5f, PlayMode.StopAll);
					
				}
				// A left turn from +z heads to -x.
				if(CanLeft){
					CanLeft =false;
						Vector3 force = rigidbody.constantForce.force;
						force.z = 0;
						force.x = -minforce;
						rigidbody.constantForce.force = force;
						minvelocity = rigidbody.velocity.z;
						Vector3 velocity = rigidbody.velocity;
						velocity.z = 0;
						velocity.x = -minvelocity;
						rigidbody.velocity = velocity;
						
						animation.Play("turnleftz");
						animation.CrossFade("Runinunitynx_1", 0.5f, PlayMode.StopAll);
					
				}
			// Tilt steering uses the accelerometer x value, clamped to unit length, scaled by
			// frame time and speed, and applied in local space. Example: 0.3 × 0.02 s × 10 moves
			// the player 0.06 units.
			dir.x = Input.acceleration.x;
			if(dir.sqrMagnitude > 1)
			dir.Normalize();
		
			dir *= Time.deltaTime;
			transform.Translate(dir * speed);
				
		}
		else if(rigidbody.velocity.z < -1){
			if(jumpable && CanUp){
				CanUp =false;
				jump();
				animation.CrossFade("Runinunitynz_1", 1.5f, PlayMode.StopAll);
			}
			if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slidenz_1");
				animation.CrossFade("Runinunitynz_1", 3f, PlayMode.StopAll);
				Debug.Log("enabled");
			}
			// Here minvelocity is negative, so x = minvelocity heads -x. Example: a z speed of -4
			// becomes an x speed of -4, and the force is then set to -minforce.
			if(CanRight){
				CanRight = false;
				Vector3 force = rigidbody.constantForce.force;
				force.z =0;
				rigidbody.constantForce.force = force;
				minvelocity = rigidbody.velocity.z;
						Vector3 velocity = rigidbody.velocity;
						velocity.z = 0 ;
						velocity.x = minvelocity;
						rigidbody.velocity = velocity;
						animation.Play("turnrightnz");
						animation.CrossFade("Runinunitynx_1", 0.5f, PlayMode.StopAll);
				force = rigidbody.constantForce.force;
				force.x = -minforce;
				rigidbody.constantForce.force = force;
					
				}
				// Here -minvelocity is positive, so the turn heads +x with force +minforce.
				if(CanLeft){
					CanLeft = false;
						Vector3 force = rigidbody.constantForce.force;
						force.z = 0;
						rigidbody.constantForce.force = force;
						minvelocity = rigidbody.velocity.z;
						Vector3 velocity = rigidbody.velocity;
						velocity.z = 0;
						velocity.x = -minvelocity;
						rigidbody.velocity = velocity;
						
						animation.Play("turnleftnz");
						animation.CrossFade("Runinunityx_1", 0.5f, PlayMode.StopAll);
						force = rigidbody.constantForce.force;
						force.x =minforce;
						rigidbody.constantForce.force = force;
				}
			dir.x = Input.acceleration.x;
			if(dir.sqrMagnitude > 1)
			dir.Normalize();
		
			dir *= Time.deltaTime;
			transform.Translate(dir * speed);
		}
		else if(rigidbody.velocity.x > 1){
						
					if(jumpable && CanUp){
						CanUp =false;
				jump ();
				animation.CrossFade("Runinunityx_1", 1.5f, PlayMode.StopAll);
			}
				if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slidex_1");
				animation.CrossFade("Runinunityx_1", 1f, PlayMode.StopAll);
				Debug.Log("enabled");
			}
			// A right turn from +x sets z = -minvelocity, which heads -z, with force -minforce.
			if(CanRight){
				CanRight =false;
					Vector3 force = rigidbody.constantForce.force;
					force.x =0;
					rigidbody.constantForce.force = force;
						minvelocity = rigidbody.velocity.x;
						Vector3 velocity = rigidbody.velocity;
						velocity.x = 0 ;
						velocity.z = -minvelocity;
						rigidbody.velocity = velocity;
						animation.Play("turnrightx");
						animation.CrossFade("Runinunitynz_1", 0.5f, PlayMode.StopAll);
						force = rigidbody.constantForce.force;
						force.z = -minforce;
						rigidbody.constantForce.force = force;

					
				}
				// A left turn from +x carries the speed over to +z.
				if(CanLeft){
					CanLeft = false;
						
						Vector3 force = rigidbody.constantForce.force;
						force.x = 0 ;
						rigidbody.constantForce.force = force;
						minvelocity = rigidbody.velocity.x;
						Vector3 velocity = rigidbody.velocity;
						velocity.x = 0 ;
						velocity.z = minvelocity;
						rigidbody.velocity = velocity;
						animation.Play("turnleftx");
						animation.CrossFade("Runinunity_1", 0.5f, PlayMode.StopAll);
						force = rigidbody.constantForce.force;
						force.z = minforce;
						rigidbody.constantForce.force = force;

				}
			
			dir.x = Input.acceleration.x;
			if(dir.sqrMagnitude > 1)
			dir.Normalize();
		
			dir *= Time.deltaTime;
			transform.Translate(dir * speed);
				
		}
		else if(rigidbody.velocity.x < -1){
			if(jumpable && CanUp){
				CanUp =false;
				jump();
				animation.CrossFade("Runinunitynx_1", 1f, PlayMode.StopAll);
			}
			if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slidenx_1");
				animation.CrossFade("Runinunitynx_1", 3f, PlayMode.StopAll);
				Debug.Log("enabled");
			}
			// minvelocity is negative here, so z = -minvelocity heads +z.
			if(CanRight){
				CanRight = false;
				Vector3 force = rigidbody.constantForce.force;
				force.x =0;
				rigidbody.constantForce.force = force;
				minvelocity = rigidbody.velocity.x;
						Vector3 velocity = rigidbody.velocity;
						velocity.x = 0 ;
						velocity.z = -minvelocity;
						rigidbody.velocity = velocity;
						animation.Play("turnrightnx");
						animation.CrossFade("Runinunity_1", 0.5f, PlayMode.StopAll);
						force = rigidbody.constantForce.force;
						force.z = minforce;
						rigidbody.constantForce.force = force;
			}
				// A left turn from -x heads -z with force -minforce.
				if(CanLeft){
					CanLeft = false;
						Vector3 force = rigidbody.constantForce.force;
						force.x = 0 ;
						rigidbody.constantForce.force = force;
						minvelocity = rigidbody.velocity.x;
						Vector3 velocity = rigidbody.velocity;
						velocity.x = 0 ;
						velocity.z = minvelocity;
						rigidbody.velocity = velocity;
						animation.Play("turnleftnx");
						animation.CrossFade("Runinunitynz_1", 0.5f, PlayMode.StopAll);
						force = rigidbody.constantForce.force;
						force.z = -minforce;
						rigidbody.constantForce.force = force;
				}
			dir.x = Input.acceleration.x;
			if(dir.sqrMagnitude > 1)
			dir.Normalize();
		
			dir *= Time.deltaTime;
			transform.Translate(dir * speed);
				
		}
			
		
    }	
		
	
	
	public void OnGUI()
	{
		// Sizes are fractions of the screen, so the layout scales with resolution.
		style.fontSize = Screen.height/20;
		// Integer division scales the font with screen area: 1920×1080 gives 2073600 / 13000 =
		// 159.
		button.fontSize=Screen.width*Screen.height/13000;
		lives=4-lifecount;
		// The label is hidden when lifecount exceeds 4.
		if(lives>=0)
			GUI.Label (new Rect (Screen.width/29.41f, Screen.height/1.14f, Screen.width/4,Screen.height/4),"Lives: " + lives,style);
		if(PauseButton)
		{
			// Freezes time only if it is running at 1, and always switches to the play button. It
			// also clears the GO flags, so from then on only the play button resumes play.
			if(GUI.Button(new Rect(Screen.width/41.37f, Screen.height/71.3f, Screen.width/10.14f, Screen.width/10.14f),"",pause))
			{
				audio.PlayOneShot(ButtonSound);
				enablelife3=false;
				enablelife2=false;
				enablelife1=false;
				if(Time.timeScale==1)
				{
					Time.timeScale=0f;
					PauseButton=false;
					PlayButton=true;
				}
				else
				{
					PlayButton=true;
					PauseButton=false;
				}
			}
		}
		if(PlayButton)
		{
			if(GUI.Button(new Rect(Screen.width/41.37f, Screen.height/71.3f, Screen.width/10.14f, Screen.width/10.14f),"",play))
			{
				audio.PlayOneShot(ButtonSound);
				if(Time.timeScale==0)
				{
					Time.timeScale=1;
					PlayButton=false;
					PauseButton=true;
				}
				else
				{
				PlayButton=false;
				PauseButton=true;
				}
			}
		}
		// The GO buttons resume play and show the pause and menu buttons.
		if(enablelife3){
			if(GUI.Button(new Rect(Screen.width/2.5f, Screen.height/2.33f, Screen.width/7.11f, Screen.height/12.53f), "GO..!",button )){
				audio.PlayOneShot(ButtonSound);
				enablelife3=false;
					EnableMenuButton = true;
				PauseButton=true;
				if(Time.timeScale==0)
					Time.timeScale=1;
				
			}
		}
		
		if(enablelife2){
			if(GUI.Button(new Rect(Screen.width/2.5f, Screen.height/2.33f, Screen.width/7.11f, Screen.height/12.53f), "GO..!",button )){
				audio.PlayOneShot(ButtonSound);
				enablelife2=false;
					EnableMenuButton = true;
				PauseButton=true;
				if(Time.timeScale==0)
					Time.timeScale=1;
				
			}
		}
		
		if(enablelife1){
			if(GUI.Button(new Rect(Screen.width/2.5f, Screen.height/2.33f, Screen.width/7.11f, Screen.height/12.53f), "GO..!",button )){
				audio.PlayOneShot(ButtonSound);
				enablelife1=false;
				PauseButton=true;
				EnableMenuButton = true;
				if(Time.timeScale==0)
					Time.timeScale=1;
				
			}
		}
		if (EnableMenuButton)
		{
			if(GUI.Button(new Rect(Screen.width/1.17f, Screen.height/79.58f, Screen.width/8.22f, Screen.width/8.22f),"",menu))
			{
				audio.PlayOneShot(ButtonSound);
				EnableMenuButton = false;
				// Time.timeScale is global, so it is restored before scene 0 loads.
				Time.timeScale = 1;
				Application.LoadLevel(0);
			}
		}
	}

	public void Main ()
	{
	}
}
