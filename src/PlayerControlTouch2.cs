/*
 * Runs a touch-controlled runner character for one level. Swipe events from FingerGestures only
 * set one-shot request flags, and Update acts on them according to the axis the rigidbody is
 * moving along: it jumps, shrinks the collider to slide, or turns by moving the constant force and
 * the speed from one axis to the other. The attempt count is kept in PlayerPrefs under "lifes".
 * Start increments it, picks a spawn point and heading, and freezes time until a GO button in
 * OnGUI is pressed. Trigger zones arm fall flags that per-life coroutines check every frame; when
 * one fires, the count is saved and "level2" reloads, so the next Start moves on to the next life.
 */
using System;
using UnityEngine;
using System.Collections;
[System.Serializable]
public class PlayerControlTouch2 : MonoBehaviour {

/// <summary>
/// Attempt number for this load: the stored "lifes" value plus one. It picks the spawn in Start and
/// which collapse coroutine Update starts.
/// </summary>
public int lifecount;
/// <summary>
/// Recomputed each OnGUI as 4 minus lifecount, so attempt 1 shows 3.
/// </summary>
public int lives;

public AudioClip JumpSound;
public AudioClip ButtonSound;
public AudioClip DieSound;
public AudioClip KeySound;
//style은 목숨, label는 Key Found이라는 마루 쓰면 되
public GUIStyle style ;
public GUIStyle label ;
//pause, play버튼 스타일요..등록된 그림 pic보고 pause 아이템에 등록하시면 됩니다.
public GUIStyle pause ;
public GUIStyle play ;
public GUIStyle menu;
public GUIStyle button;

public float maxspeed = 7.0f;
/// <summary>
/// Size of the constant force along the current run axis; the sign used at each call sets the
/// direction.
/// </summary>
public float minforce;
/// <summary>
/// Scratch value that carries the speed along the old axis onto the new axis during a turn.
/// </summary>
public float minvelocity = 0.0f;
public bool jumpable;
public bool canslide;

/// <summary>
/// Each flag is armed by its matching scoreset trigger and read only by the collapse coroutine for
/// the matching life.
/// </summary>
public bool fallcheck = false;
public bool fallcheck1= false;
public bool fallcheck2 = false;

public float maxtime = 1.5f;

public bool showgameover;
/// <summary>
/// Each flag shows the GO button; Start sets the one matching lifecount while time is frozen.
/// </summary>
public bool enablelife2 = false;
public bool enablelife1 = false;
public bool enablelife3 = false;


public bool EnableMenuButton = false;

/// <summary>
/// One-shot requests: the swipe handler sets them and Update clears them when it acts. While one is
/// true, further swipes in that direction are ignored.
/// </summary>
public bool CanUp;
public bool CanDown;
public bool CanLeft;
public bool CanRight;
/// <summary>
/// Without this, the GateOpenTrg trigger does not open the gate.
/// </summary>
public bool KeyTaken = false;
public bool KeyTakenGUI = false;

/// <summary>
/// Selects which of the two toggle buttons OnGUI draws in the shared top-left spot.
/// </summary>
public bool PlayButton = false;
public bool PauseButton = false;

/// <summary>
/// Time since the last accepted swipe in the same direction, and time since the last down swipe.
/// </summary>
public float diff;
public float DownDiff;
public float SlideTimeNow = 1.0f;
/// <summary>
/// True when an up swipe comes within 1 s of the last down swipe. jump then queues its clip instead
/// of cutting the current one.
/// </summary>
public bool JumpAnim;

/// <summary>
/// Each Pre value is the time of the last accepted swipe in that direction. PreTimeD also starts
/// the slide window used by Sliding.
/// </summary>
public float CurrTimeR;
public float PreTimeR;

public float CurrTimeL;
public float PreTimeL;

public float CurrTimeU;
public float PreTimeU;
public float PreTimeD;

public float CurrTimeD;

public float SpeedLimiter;

public float PreSpeed;
public bool fallen;

/// <summary>
/// Scale for the sideways tilt translation in Update.
/// </summary>
public int speed = 10;

public GameObject gate;

	/// <summary>
	/// The handler is subscribed on enable and removed on disable, so the static event stops
	/// calling this component while it is disabled.
	/// </summary>
	public void OnEnable () {
		FingerGestures.OnFingerSwipe += FingerGestures_OnFingerSwipe;
	}

	public void OnDisable () {
		FingerGestures.OnFingerSwipe -= FingerGestures_OnFingerSwipe;
	}

/// <summary>
/// Returning IEnumerator lets the key branch wait. Zones are matched by collider name, and each
/// scoreset object is destroyed so it arms its flag only once.
/// </summary>
public IEnumerator OnTriggerEnter(Collider col){
		if (col.collider.name=="scoreset") {
			fallcheck=true;

			Destroy(col.gameObject);
				
		} else if(col.collider.name=="scoreset1"){
			fallcheck1 = true;
			Destroy(col.gameObject);
					
		} else if(col.collider.name=="scoreset2"){
			fallcheck2 = true;
			Destroy(col.gameObject);
		}else if(col.collider.name=="GateOpenTrg"){
			// The gate trigger is consumed even when KeyTaken is false, so reaching it without the
			// key leaves the gate closed for this run.
			Destroy(col.gameObject);

			if(KeyTaken){
			gate.animation.Play();
				gate.collider.enabled = false;
			}
		}
			else if(col.collider.name=="Level2End"){
				// Records the level as completed before loading Level3.
				PlayerPrefs.SetInt("Level2_Completed",1);				
					Application.LoadLevel("Level3");
			}//Key2Release
			else if(col.collider.name=="Key2Release"){
				KeyTaken=true;
				audio.PlayOneShot(KeySound);
				KeyTakenGUI=true;
				// WaitForSeconds uses scaled time, so the message stays on longer while the game
				// is paused; the key object is destroyed only afterwards.
				yield return new WaitForSeconds(2);
				KeyTakenGUI=false;
				Destroy(col.gameObject);
			}
		}

		/// <summary>
		/// Touching the object named FellInWater sets fallen; falling, started from Update, acts on
		/// it.
		/// </summary>
		public void OnCollisionEnter(Collision col)
		{if (col.collider.name=="FellInWater")
			fallen = true;
		}
public float beforespeed;
public int jumpSpeed;


	/// <summary>
	/// Read-modify-write of one component of the constant force, leaving the other components as
	/// they are. This needs a ConstantForce component on the object.
	/// </summary>
	void SetForceX (float value) {
		Vector3 force = rigidbody.constantForce.force;
		force.x = value;
		rigidbody.constantForce.force = force;
	}

	void SetForceZ (float value) {
		Vector3 force = rigidbody.constantForce.force;
		force.z = value;
		rigidbody.constantForce.force = force;
	}

	/// <summary>
	/// Same pattern for velocity, so the vertical speed and the other horizontal axis are kept.
	/// </summary>
	void SetVelocityX (float value) {
		Vector3 velocity = rigidbody.velocity;
		velocity.x = value;
		rigidbody.velocity = velocity;
	}

	void SetVelocityZ (float value) {
		Vector3 velocity = rigidbody.velocity;
		velocity.z = value;
		rigidbody.velocity = velocity;
	}

	/// <summary>
	/// Example: stored "lifes" 0 gives lifecount 1, the first spawn heading +z with force
	/// +minforce. Stored 3 gives 4, which is over 3, so the store resets to 0 and MainMenu loads.
	/// </summary>
	public void Start () { 
		
			lifecount = PlayerPrefs.GetInt("lifes");
		lifecount++;
		print (lifecount );
		EnableMenuButton = false;
		if (lifecount > 3) {
			showgameover = false;
			PlayerPrefs.SetInt("lifes", 0);
			Application.LoadLevel("MainMenu");
		} else {
			if (lifecount == 1) {
				enablelife1 = true;
				// Time.timeScale 0 holds the player until a GO button in OnGUI sets it back to 1.
				Time.timeScale = 0;
				transform.position = new Vector3(45.57008f, 1.155614f, 9.42546f);
				SetForceX(0);
				SetForceZ(minforce);
				SetVelocityZ(0);
				animation.CrossFade("Runinunity_1",1.0f,PlayMode.StopAll);
			}
			else if(lifecount == 2) {
				enablelife2 = true;
				Time.timeScale = 0;
				transform.position = new Vector3(10.37f, 1.155f, 32.46f);
				SetForceX(0);
				SetForceZ(-minforce);
				animation.Play ("Runinunitynz_1");
			}
			else if(lifecount == 3) {
				enablelife3 = true;
				Time.timeScale = 0;
				transform.position = new Vector3(36.56f, 1.155f, 24.22f);
				SetForceZ(0);
				SetForceX(-minforce);
				animation.Play("Runinunitynx_1");
			}
		}
			// Run clips play at double speed and turn clips at 0.1, so each turn clip plays only
			// briefly before the 0.5 s crossfade to a run clip takes over.
			animation["Runinunity_1"].speed = 2;
			animation["Runinunitynz_1"].speed=2;
			animation["Runinunityx_1"].speed=2;
			animation["Runinunitynx_1"].speed=2;
			animation["turnrightx"].speed=0.1f;
			animation["turnrightnx"].speed=0.1f;
			animation["turnrightz"].speed=0.1f;
			animation["turnrightnz"].speed=0.1f;
			animation["turnleftx"].speed=0.1f;
			animation["turnleftnx"].speed=0.1f;
			animation["turnleftz"].speed=0.1f;
			animation["turnleftnz"].speed=0.1f;
			animation["jump_1"].speed = 0.7f;
			animation["slide_1"].speed = 0.5f;
			
		jumpable = true;
		canslide = true;
	}
	
	/// <summary>
	/// Adds jumpSpeed to the vertical velocity and keeps the horizontal motion. The queued path
	/// resets JumpAnim; the other path stops all clips.
	/// </summary>
	public void jump () {
		if (JumpAnim == true) {
			audio.PlayOneShot (JumpSound);
			animation.PlayQueued ("jump_1", QueueMode.CompleteOthers);
			gameObject.rigidbody.velocity = gameObject.rigidbody.velocity + new Vector3 (0, jumpSpeed, 0);
			JumpAnim = false;
		} else {
			audio.PlayOneShot(JumpSound);
			animation.Play ("jump_1", PlayMode.StopAll);
			gameObject.rigidbody.velocity = gameObject.rigidbody.velocity + new Vector3 (0, jumpSpeed, 0);
		}
	}

	/// <summary>
	/// Within 0.5 s after the last down swipe, the capsule center y and height drop to a tenth;
	/// otherwise they are restored. Update calls this every frame after the first second. Example:
	/// a down swipe at t=10 keeps the low collider until t=10.5.
	/// </summary>
	public void Sliding () {

		if (SlideTimeNow - PreTimeD < 0.5f) {
			//Do Sliding
			Vector3 center = ((CapsuleCollider)rigidbody.GetComponent (typeof(CapsuleCollider))).center;
			center.y = 0.0008f;
			((CapsuleCollider)rigidbody.GetComponent (typeof(CapsuleCollider))).center = center;
			((CapsuleCollider)rigidbody.GetComponent (typeof(CapsuleCollider))).height = 0.0018f;
		} else {
			Vector3 center = ((CapsuleCollider)rigidbody.GetComponent (typeof(CapsuleCollider))).center;
			center.y = 0.008f;
			((CapsuleCollider)rigidbody.GetComponent (typeof(CapsuleCollider))).center = center;
			((CapsuleCollider)rigidbody.GetComponent (typeof(CapsuleCollider))).height = 0.018f;
		}
	}

	/// <summary>
	/// Started every frame and does nothing unless fallen is set. Clearing fallen before the wait
	/// stops later frames from repeating the death. After 1 s the count is saved and the level
	/// reloads, where Start adds one.
	/// </summary>
	public IEnumerator falling(){
		if (fallen == true) {

			Debug.Log ("fallen");
			audio.PlayOneShot (DieSound);
			fallen = false;
			SetForceX(0);
			SetForceZ(0);
			SetVelocityX(0);
			SetVelocityZ(0);
			animation.Play ("collapse");
			yield return new WaitForSeconds (1);
			PlayerPrefs.SetInt ("lifes", lifecount);
			Application.LoadLevel ("level2");
		}
		}

				
	//여러번실행됨. 
	public IEnumerator collapsing(){

		// The floor of the squared speed is 0 only below speed 1, so this fires once the player
		// has nearly stopped after crossing the trigger. Example: velocity (0.5,0,0.6) gives 0.61,
		// which floors to 0.
		if(Mathf.Floor(rigidbody.velocity.sqrMagnitude) == 0 && fallcheck == true){
			
			audio.PlayOneShot(DieSound);
			fallcheck = false;
			animation.Play ("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt ("lifes", lifecount);
			Application.LoadLevel ("level2");
		}
	}
	
		
	/// <summary>
	/// Same check for life 2, using fallcheck1.
	/// </summary>
	public IEnumerator collapsing1(){
		
		if(Mathf.Floor(rigidbody.velocity.sqrMagnitude) == 0 && fallcheck1 == true){
			audio.PlayOneShot(DieSound);
			fallcheck1 = false;
			animation.Play ("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt ("lifes", lifecount);
			Application.LoadLevel ("level2");
		}
	}
	
	/// <summary>
	/// Same check for life 3, using fallcheck2.
	/// </summary>
	public IEnumerator collapsing2(){
	
		if(Mathf.Floor(rigidbody.velocity.sqrMagnitude) == 0 && fallcheck2 == true){
			audio.PlayOneShot(DieSound);
			fallcheck2 = false;
			animation.Play ("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt ("lifes", lifecount);
			Application.LoadLevel ("level2");
		}
	}




	/// <summary>
	/// Only records requests and timestamps; Update carries out the actions. An up swipe is
	/// accepted only if more than 0.5 s has passed since the last accepted up swipe.
	/// </summary>
	public	void FingerGestures_OnFingerSwipe( int  fingerIndex ,   Vector2  startPos ,   FingerGestures.SwipeDirection  direction ,   float  velocity  ) { 
			
			if (direction == ( FingerGestures.SwipeDirection.Up) && CanUp == false) {
				
				CurrTimeU = Time.time;
				CurrTimeD = Time.time;
				if (CurrTimeD - PreTimeD < 1) {
					JumpAnim = true;
				} else {
					JumpAnim = false;}
				
				
				diff = CurrTimeU - PreTimeU;
				// A dropped swipe leaves PreTimeU unchanged, so the 0.5 s window counts from the
				// last accepted swipe.
				if (diff <= 0.5f) {
					
				} else {
					CanUp = true;
					PreTimeU = CurrTimeU;
				}
			}
			
			
			if (direction == ( FingerGestures.SwipeDirection.Right) && CanRight == false) {
				
				CurrTimeR = Time.time ;
				CurrTimeD = Time.time;
				diff = CurrTimeR - PreTimeR;
				DownDiff= CurrTimeD - PreTimeD;
				// A right swipe is rejected within 1 s of the previous accepted right swipe or of
				// any down swipe. Example: down at 5.0 and right at 5.8 give DownDiff 0.8, so the
				// right swipe is dropped.
				if (diff <= 1 || DownDiff <= 1) {
					
				} else {
					CanRight = true;
					PreTimeR = CurrTimeR;
				}
				
			}
			if (direction == (FingerGestures.SwipeDirection.Left) && CanLeft == false) {
				
				CurrTimeL = Time.time;
				CurrTimeD = Time.time;
				diff = CurrTimeL - PreTimeL;
				DownDiff= CurrTimeD - PreTimeD;
				if (diff <= 1 || DownDiff <= 1) {
					
				} else {
					CanLeft = true;
					PreTimeL = CurrTimeL;
					Debug.Log("swiped Left");
				}
				
			}
			// Down swipes have no debounce; each one restarts the slide window through PreTimeD.
			if (direction == ( FingerGestures.SwipeDirection.Down) && CanDown == false) {
				CanDown = true;
				PreTimeD = Time.time;
				Debug.Log("swiped Down");
			}
			
		}
	
	public void Update () {
		Debug.Log (rigidbody.velocity);

		// The else-if chain clamps at most one axis to ±5 per frame.
		if(rigidbody.velocity.x > 5 ){
			SetVelocityX(5);
		}else if(rigidbody.velocity.z > 5 ){
			SetVelocityZ(5);
		}else if(rigidbody.velocity.x < -5 ){
			SetVelocityX(-5);
		}else if(rigidbody.velocity.z < -5 ){
			SetVelocityZ(-5);
		}

	if (Time.time > 1) {
				SlideTimeNow = Time.time;
				Sliding();
		}
		// Starts the collapse coroutine for this life plus falling every frame; they end at once
		// unless their flag is set.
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
		var direction = Vector3.zero;
		// The heading is chosen in order: +z, -z, +x, -x, each at a speed above 1. When slower
		// than that on every axis, pending swipe flags wait.
		if (rigidbody.velocity.z > 1) { 
			if(CanUp){
				CanUp = false;
				jump();
				animation.CrossFade("Runinunity_1",3.0f,PlayMode.StopAll);
			}
			if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slide_1");
				animation.CrossFade("Runinunity_1",3.0f,PlayMode.StopAll);
				Debug.Log("enabled");
			}
			// Moves the force to +x and carries the z speed onto x. Example: z speed 5 becomes x
			// speed 5, z speed 0.
			if(CanRight){
				CanRight = false;
				SetForceZ(0);
				SetForceX(minforce);
				minvelocity = rigidbody.velocity.z;	
				SetVelocityZ(0);
				SetVelocityX(minvelocity);

				animation.Play("turnrightz");
				animation.CrossFade("Runinunityx_1",0.5f,PlayMode.StopAll);
			}
			// From +z, a left turn heads to -x with the same speed.
			if(CanLeft){
				CanLeft = false;
				SetForceZ(0);
				SetForceX(-minforce);
				minvelocity = rigidbody.velocity.z;
				SetVelocityZ(0);
				SetVelocityX(-minvelocity);
				animation.Play("turnleftz");
				animation.CrossFade("Runinunitynx_1",0.5f,PlayMode.StopAll);
			}
			// Tilt steering: the device x acceleration, limited to length 1, is scaled by
			// deltaTime and speed and applied as a local translation.
			direction.x = Input.acceleration.x; 
			if(direction.sqrMagnitude > 1) 
				direction.Normalize(); 
			direction *= Time.deltaTime; 
			transform.Translate( direction*speed);
		} 
		else if(rigidbody.velocity.z < -1) { 
			if(CanUp){
				CanUp = false;
				jump();
				animation.CrossFade("Runinunitynz_1",1.0f,PlayMode.StopAll);
			}
			if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slidenz_1");
				animation.CrossFade("Runinunitynz_1",3.0f,PlayMode.StopAll);
			}
			// Here minvelocity is negative, so x takes the same negative speed, matching the
			// -minforce pull. Example: z -5 becomes x -5.
			if(CanRight){
				CanRight = false;
				SetForceZ(0);
				minvelocity = rigidbody.velocity.z;
				SetVelocityZ(0);
				SetVelocityX(minvelocity);
				animation.Play("turnrightnz");
				animation.CrossFade("Runinunitynx_1",0.5f,PlayMode.StopAll);
				SetForceX(-minforce);
			}
			if(CanLeft){
				CanLeft = false;
				SetForceZ(0);
				minvelocity = rigidbody.velocity.z;
				SetVelocityZ(0);
				SetVelocityX(-minvelocity);
				animation.Play("turnleftnz");
				animation.CrossFade("Runinunityx_1",0.5f,PlayMode.StopAll);
				SetForceX(minforce);
			}
			direction.x = Input.acceleration.x; 
			if(direction.sqrMagnitude > 1) 
				direction.Normalize(); 
			direction *= Time.deltaTime; 
			transform.Translate( direction*speed);

		} else if (rigidbody.velocity.x > 1) {
			if(CanUp){
				CanUp = false;
				jump();
				animation.CrossFade("Runinunityx_1",1.0f,PlayMode.StopAll);
			}
			if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slidex_1");
				animation.CrossFade("Runinunityx_1",3.0f,PlayMode.StopAll);
				Debug.Log("enabled");
			}
			// Heading +x, a right turn sends the x speed to -z.
			if(CanRight){
				CanRight = false;
				SetForceX(0);
				minvelocity = rigidbody.velocity.x;
				SetVelocityX(0);
				SetVelocityZ(-minvelocity);
				animation.Play("turnrightx");
				animation.CrossFade("Runinunitynz_1",0.5f,PlayMode.StopAll);
				SetForceZ(-minforce);
			}
			if(CanLeft){
				CanLeft = false;
				SetForceX(0);
				minvelocity = rigidbody.velocity.x;
				SetVelocityX(0);
				SetVelocityZ(minvelocity);
				animation.Play("turnleftx");
				animation.CrossFade("Runinunity_1",0.5f,PlayMode.StopAll);
				SetForceZ(minforce);
			}
			direction.x = Input.acceleration.x; 
			if(direction.sqrMagnitude > 1) 
				direction.Normalize(); 
			direction *= Time.deltaTime; 
			transform.Translate( direction*speed);
		}
		else if (rigidbody.velocity.x < -1) {
			if(CanUp){
				CanUp = false;
				jump();
				animation.CrossFade("Runinunitynx_1",1.0f,PlayMode.StopAll);
			}
			if(CanDown){
				CanDown = false;
				Sliding();
				animation.Play("slidenx_1");
				animation.CrossFade("Runinunitynx_1",3.0f,PlayMode.StopAll);
				Debug.Log("enabled");
			}
			// Heading -x, minvelocity is negative, so -minvelocity gives a positive z speed.
			if(CanRight){
				CanRight = false;
				SetForceX(0);
				minvelocity = rigidbody.velocity.x;
				SetVelocityX(0);
				SetVelocityZ(-minvelocity);
				animation.Play("turnrightnx");
				animation.CrossFade("Runinunity_1",0.5f,PlayMode.StopAll);
				SetForceZ(minforce);
			}
			if(CanLeft){
				CanLeft = false;
				SetForceX(0);
				minvelocity = rigidbody.velocity.x;
				SetVelocityX(0);
				SetVelocityZ(minvelocity);
				animation.Play("turnleftnx");
				animation.CrossFade("Runinunitynz_1",0.5f,PlayMode.StopAll);
				SetForceZ(-minforce);
			}

			
			direction.x = Input.acceleration.x; 
			if(direction.sqrMagnitude > 1) 
				direction.Normalize(); 
			direction *= Time.deltaTime; 
			transform.Translate( direction*speed);
		}
	}
	
	public void OnGUI() {
		// Font sizes follow the screen, so text scales with the resolution.
		label.fontSize = Screen.height/10;
		style.fontSize = Screen.height/10;
		button.fontSize = (Screen.width*Screen.height)/13000;
		lives = (4 - lifecount);
		if(lives >= 0)
			GUI.Label(new Rect(Screen.width/29.41f,Screen.height/1.14f,Screen.width/4,Screen.height/4),"Lives: " + lives.ToString(), style);
		if (KeyTakenGUI == true)
			GUI.Label(new Rect(Screen.width/1.32f,Screen.height/7.58f,Screen.width / -1.76f , Screen.height / -9.73f),"Yeah!!Key Found",label);
		
		
		// Pressing pause first hides any GO button. Both branches swap to the play button, and
		// time freezes only if it was running.
		if(PauseButton == true) {
			if(GUI.Button(new Rect(Screen.width/41.37f,Screen.height/71.30f,Screen.width/10.14f, Screen.width/10.14f), string.Empty, pause)) {
			enablelife3 = false;
			enablelife2 = false;
			enablelife1 = false;
				audio.PlayOneShot(ButtonSound);
				if(Time.timeScale == 1) {
					Time.timeScale = 0;
					PauseButton = false;
					PlayButton = true;
				}else {
					PlayButton = true;
					PauseButton = false;
				} } }
		// Resumes time only if it was frozen, then swaps back to the pause button.
		if(PlayButton == true){
			if(GUI.Button(new Rect(Screen.width/41.37f,Screen.height/71.30f,Screen.width/10.14f, Screen.width/10.14f), string.Empty, play)) {
				audio.PlayOneShot(ButtonSound);
				if(Time.timeScale == 0) {
					Time.timeScale = 1;
					PlayButton = false;
					PauseButton = true;
				}else {
					PlayButton = false;
					PauseButton = true;
				}
			}
		}
		
		// Each GO button resumes time and reveals the pause and menu buttons.
		if(enablelife3 == true) {
			if(GUI.Button(new Rect(Screen.width/2.50f,Screen.height/2.33f,Screen.width/7.11f,Screen.height/12.53f),"GO..!",button)) {
				audio.PlayOneShot(ButtonSound);
				enablelife3 = false;
				EnableMenuButton = true;
				PauseButton = true;
				if(Time.timeScale == 0)
					Time.timeScale = 1;
				
			}
		}
		
		if(enablelife2 == true) {
			if(GUI.Button(new Rect(Screen.width/2.50f,Screen.height/2.33f,Screen.width/7.11f,Screen.height/12.53f),"GO..!",button)) {
				audio.PlayOneShot(ButtonSound);
				enablelife2 = false;
				EnableMenuButton = true;
				PauseButton = true;
				if(Time.timeScale == 0)
					Time.timeScale = 1;
				
			}
		}
		
		
		if(enablelife1 == true) {
			if(GUI.Button(new Rect(Screen.width/2.50f,Screen.height/2.33f,Screen.width/7.11f,Screen.height/12.53f),"GO..!",button)) {
				audio.PlayOneShot(ButtonSound);
				enablelife1 = false;
				PauseButton = true;
				EnableMenuButton = true;
				if(Time.timeScale == 0)
					Time.timeScale = 1;
				
			}
		}
		
		
		// Leaves the stored "lifes" count unchanged when returning to MainMenu.
		if(EnableMenuButton){
			if(GUI.Button(new Rect(Screen.width/1.17f,Screen.height/79.58f,Screen.width/8.22f,Screen.width/8.22f),string.Empty,menu)) {
				audio.PlayOneShot(ButtonSound);
				EnableMenuButton = false;
				Application.LoadLevel("MainMenu");
			}
		} }
}
