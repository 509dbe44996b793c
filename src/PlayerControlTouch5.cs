/*
 * Player controller for the level5 scene of a touch runner. Swipes from FingerGestures raise
 * one-shot request flags (CanUp, CanDown, CanLeft, CanRight), and Update consumes them on the
 * branch for the axis the player is running along, driving a ConstantForce and the Rigidbody
 * velocity. Trigger callbacks raise flags for street labels, mission gates and bomb areas, and
 * OnGUI reads those flags to draw labels, hint pages, a bomb countdown and a wire-cutting puzzle.
 * Many of these steps freeze play with Time.timeScale 0 until a button restores it. Progress is
 * kept in PlayerPrefs: Start reads it to choose a spawn point, and every death path saves the
 * attempt count and reloads level5, so Start runs again one attempt later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerControlTouch5 : MonoBehaviour
{
	/// <summary>
	/// Start sets this to the stored "lifes" preference plus one, so it is the attempt number.
	/// Attempts 1, 2 and 3 run the level, and 4 or more sends the player to MainMenu. OnGUI shows 4
	/// minus this as lives left, so a stored 0 gives attempt 1 and "Lives: 3".
	/// </summary>
	public int lifecount;										// player restart count
	public int lives;											// player lifes
	/// <summary>
	/// Index i holds the area of bomb i+1, and a correct defuse destroys that entry. The array
	/// therefore needs at least six elements.
	/// </summary>
	public GameObject[] BombArea;								// bombarea object array
	public AudioClip JumpSound,DieSound,ButtonSound;			// player sound clips
	public AudioClip Yeah,Blast,Helicopter;						// player sound clips
	public GameObject flames;									// flame object for animation
	public GUIStyle style,pause,button,menus;					// game style design objects
	public GUIStyle play,label,streets,red,brown,LevIn;			// game style design objects
	public bool PlayButton,PauseButton;							// pause play buttons
	public GUIStyle BombTex,Dif_BombTex,help;					// bomb image textures
	public GUIStyle Clue1,Clue2,Clue3,Clue4,Clue5,Clue6;		// bomb clues images
	public float CurrTimeR,PreTimeR;							// player time fields
	public float CurrTimeL,PreTimeL;							// player time fields
	public float CurrTimeU,PreTimeU;							// player time fields
	/// <summary>
	/// PreTimeD is the time of the last down swipe. Sliding, the up-swipe JumpAnim test and the
	/// left/right cooldowns all measure from it. CurrTimeD is only a scratch copy of the current
	/// time.
	/// </summary>
	public float PreTimeD,CurrTimeD;							// player time fields
	public float diff;											// player time fields
	public float DownDiff;										// player time fields
	public float SlideTimeNow=1;								// player time fields
	public bool JumpingOver;									// jumping over player
	public bool JumpAnim;										// enable jump animation
	/// <summary>
	/// vel is the per-axis speed cap that Update enforces each frame.
	/// </summary>
	public int jumpSpeed,vel;									// speed of jump , player velocity
	public float maxspeed=7;									// max speed for player
	/// <summary>
	/// minforce is the push along the current running axis, applied through the ConstantForce.
	/// minvelocity briefly holds the old axis speed while a turn moves it onto the other axis.
	/// </summary>
	public float minforce,minvelocity;							// player min force and min velocity
	public bool LevelIntro;										// show level messages
	public bool Level5Ended;									// level5 end, last level
	public bool jumpable,canslide;								// if he is jumpable and canslide
	/// <summary>
	/// fallcheck is set by the "scoreset" trigger and consumed by collapsing().
	/// </summary>
	public bool fallcheck,fallcheck1,fallcheck2;				// if he falled down check
	public float maxtime=1.5f;									// maxtime to check for falling on ground
	public bool showgameover,enablelife2,enablelife1,enablelife3;//show gameover and enable life messages
	public bool EnableMenuButton;								// enable return to menu button
	public bool Wallhit;										// wall hit boolean
	public bool Blasted;										// player blasted in bomb
	public bool CanUp,CanDown,CanLeft,CanRight;					// controls to player
	public bool Clue2Playing,Clue2Play,Clue2Completed;			// clue2 continuation
	public bool Clue3Started,Clue3Playing,Clue2Visited;			// clue3 continuation
	/// <summary>
	/// Page of the hint sequence that OnGUI shows. NEXT advances it, and reaching 5 ends the hints
	/// and starts the bomb phase.
	/// </summary>
	public int Clue3HintNo;										// clue 3 hint number
	public bool Ent_WillsClub,Ent_StoneBridge,Ent_ShaunIndustries,Ent_BadsClub;//entering sub roads in level 5
	public bool Ent_LiveInClub,Ent_MiltryCamp,Ent_PoolBridge1,Ent_PoolBridge2;//entering sub roads in level 5
	public bool Bomb1,Bomb2,Bomb3,Bomb4,Bomb5,Bomb6;			//entering bomb areas in level 5
	public bool Diffusing_Bomb1,Diffusing_Bomb2,Diffusing_Bomb3;//diffusing bombs in level 5
	public bool Diffusing_Bomb4,Diffusing_Bomb5,Diffusing_Bomb6;//diffusing bombs in level 5

	public bool CantPasstoClue2,CantPasstoClue3;				//restricted paths
	/// <summary>
	/// All6Diffused is 0 when idle, -1 while the bridge gate blocks with bombs left, and 1 for two
	/// seconds after passing with all six. DiffusedBombs counts successful defuses and must reach
	/// 6.
	/// </summary>
	public int All6Diffused=0,DiffusedBombs=0;					// diffused status
	public bool CanHelp;										// bomb"help symbol"
	public int speed=10;				 //speed of the player
	public bool fallen;					//fallen -->when the player fall into the trap,we are setting the falling animation
	/// <summary>
	/// Whole seconds since the bomb timer started; OnGUI blasts the player when this reaches 150.
	/// </summary>
	public int CurrTimeBomb,StartTimeBomb;//To get the timer for the bomb

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable ties swipe input to the component's enabled
	/// state. The code also calls both methods directly to mute swipes during the clue scenes.
	/// Removing a freshly built delegate still works because C# delegates compare equal by target
	/// and method.
	/// </summary>
	public void OnEnable() { FingerGestures.OnFingerSwipe += new FingerGestures.FingerSwipeEventHandler(FingerGestures_OnFingerSwipe);}
	public void OnDisable() {FingerGestures.OnFingerSwipe -= new FingerGestures.FingerSwipeEventHandler(FingerGestures_OnFingerSwipe);}
public float beforespeed;
/// <summary>
/// CameraPlay and MainCameras swap for the 40-second shooting round in the Clue2 trigger.
/// </summary>
public GameObject CameraPlay;
public GameObject MainCameras;
		/// <summary>
		/// Both counts are reset to 0 after every Diffuse press, whether it passes or fails.
		/// </summary>
		public int RedCount,BrownCount;						//counting red and brown color wires in diffusing bomb
		public bool Clue1Visited;
		public float x,y,wid,hei;

/// <summary>
/// Unity runs this IEnumerator as a coroutine, so the waits clear each flag later without blocking.
/// WaitForSeconds counts scaled time, so it does not advance while Time.timeScale is 0. The first
/// check stands alone; all the others form one else-if chain keyed on the collider's name.
/// </summary>
public IEnumerator OnTriggerEnter(Collider trg)
{
	// Shows the ending line for one second, clears the flag, then loads the main menu.
	if(trg.collider.name=="Lev5End")
	{
		Level5Ended=true;
		yield return new WaitForSeconds(1);
		Level5Ended=false;
		Application.LoadLevel("MainMenu");
	}
	// Street triggers only raise a flag, which OnGUI turns into a street-name label for three
	// seconds.
	if(trg.collider.name=="WillsClub")
	{
		Ent_WillsClub=true;
		yield return new WaitForSeconds(3);
		Ent_WillsClub=false;
	}
	else if(trg.collider.name=="BadsClub")
	{
		Ent_BadsClub=true;
		yield return new WaitForSeconds(3);
		Ent_BadsClub=false;
	}
	else if(trg.collider.name=="WaytoStoneBridge")
	{
		Ent_StoneBridge=true;
		yield return new WaitForSeconds(3);
		Ent_StoneBridge=false;
	}																				
	else if(trg.collider.name=="LiveInClub")
	{
		Ent_LiveInClub=true;
		yield return new WaitForSeconds(3);
		Ent_LiveInClub=false;
	}
	else if(trg.collider.name=="MilitryCamp")
	{
		Ent_MiltryCamp=true;
		yield return new WaitForSeconds(3);
		Ent_MiltryCamp=false;
	}
	else if(trg.collider.name=="PoolBridge1")
	{
		// This bridge needs the Clue2Comp preference. Without it the player is frozen until
		// OnGUI's Go Back button clears CantPasstoClue3 and resumes time.
		if(PlayerPrefs.GetInt("Clue2Comp")==1)
		{
			Ent_PoolBridge1=true;
			yield return new WaitForSeconds(3);
			Ent_PoolBridge1=false;
		}
		else
		{
			CantPasstoClue3=true;				//restricting the path by checking whether Clue2 is completed or not
			Time.timeScale=0;
			SetForceX(0);
			SetForceZ(0);
			SetVelocityX(0);
		}

	}
	else if(trg.collider.name=="PoolBridge2")
	{
		// Same gate, keyed on BowlingCompleted and resolved by the CantPasstoClue2 message in
		// OnGUI.
		if(PlayerPrefs.GetInt("BowlingCompleted")==1)
		{
			Ent_PoolBridge2=true;
			yield return new WaitForSeconds(3);
			Ent_PoolBridge2=false;
		}
		else
		{
			CantPasstoClue2=true;					//restricting the path by checking whether bowling is completed or not
			Time.timeScale=0;
			SetForceX(0);
			SetForceZ(0);
			SetVelocityX(0);
		}
		
	}
	else if(trg.collider.name=="ShaunIndustries")
	{
		Ent_ShaunIndustries=true;
		yield return new WaitForSeconds(3);
		Ent_ShaunIndustries=false;
	}
	else if(trg.collider.name=="scoreset")
	{
		// Arms collapsing(), which ends the attempt once the player's speed drops below 1.
		// Destroying the trigger object keeps it from arming again during this load.
		fallcheck=true;
		Destroy(trg.gameObject);
	}
	else if(trg.collider.name=="Clue1")
	{
		// Wills club door: the bowling scene, until its strikes are done.
		if(PlayerPrefs.GetInt("BowlingCompleted")==1)
		{
			// Drives OnGUI's "Already visited" label for three seconds.
			Clue1Visited=true;
			yield return new WaitForSeconds(3);
			Clue1Visited=false;
		}
		else
			Application.LoadLevel("Level5_1");
	}
	else if(trg.collider.name=="Clue2")
	{
		// Live-In club door: one car shooting round through the sniper camera.
		if(PlayerPrefs.GetInt("Clue2Visited")==1)
		{
			Clue2Visited=true;
			yield return new WaitForSeconds(3);
			Clue2Visited=false;
		}
		else
		{
			// The visit is saved before the round starts. A later reload of level5 therefore shows
			// the visited label instead of replaying the round.
			PlayerPrefs.SetInt("Clue2Visited",1);
			// Swipes are muted, and Clue2Play makes Update zero the forces and velocities every
			// frame. Clue2Playing shows the instructions and the Start button.
			OnDisable();
			Clue2Play=true;
			Clue2Playing=true;
			Time.timeScale=0;
			MainCameras.SetActive(false);
			CameraPlay.SetActive(true);
			// Time stays stopped until the Start button, so the round lasts 40 seconds of play.
			yield return new WaitForSeconds(40);
			CameraPlay.SetActive(false);
			MainCameras.SetActive(true);
			Clue2Play=false;
			PlayerPrefs.SetInt("Clue2Comp",1);
			// After the round the player is placed at the spawn Start uses for Clue2Comp. They
			// stay frozen until OnGUI's Clue2Completed Start button, which also restores swipes.
			SetPositionX(2915.635f);
			SetPositionY(60.5128f);
			SetPositionZ(2180.669f);
			SetForceZ(minforce);
			SetForceX(0);
			SetVelocityX(0);
			animation.Play("Runinunity_1");
			Clue2Completed=true;
			Time.timeScale=0;
		}
	}
	else if(trg.collider.name=="Clue3")
	{
		// Bads club door: the bomb hints, unless Start already resumed the bombs of a visit.
		if(PlayerPrefs.GetInt("Clue3Visited")!=1)
		{
			// Clue3Started makes OnGUI step through the hints. At the end OnGUI saves
			// Clue3Visited, restores swipes and starts the bomb timer. Both pause and play buttons
			// are hidden meanwhile.
			Clue3Started=true;
			Time.timeScale=0;
			OnDisable();
			SetForceX(0);
			SetForceZ(0);
			SetVelocityX(0);
			SetVelocityZ(0);
			PauseButton=false;
			PlayButton=false;
		}
	}
	else if(trg.collider.name=="Bomb1")
		Bomb1=true;
	else if(trg.collider.name=="Bomb2")
		Bomb2=true;
	else if(trg.collider.name=="Bomb3")
		Bomb3=true;
	else if(trg.collider.name=="Bomb4")
		Bomb4=true;
	else if(trg.collider.name=="Bomb5")
		Bomb5=true;
	else if(trg.collider.name=="Bomb6")
		Bomb6=true;
	else if(trg.collider.name=="BridgeGate")
	{
		// With fewer than six defuses the player is frozen. OnGUI then shows Go Back, which pushes
		// along +x and resets All6Diffused to 0.
		if(DiffusedBombs!=6)
		{
			All6Diffused=-1;
			SetForceX(0);
			SetForceZ(0);
			SetVelocityX(0);
			Time.timeScale=0;
			
		}
		else
		{
			// Passing ends the bomb phase: the countdown is no longer drawn or checked, and
			// completion is saved.
			All6Diffused=1;
			Clue3Playing=false;
			PlayerPrefs.SetInt("Clue3Completed",1);
			yield return new  WaitForSeconds(2);
			All6Diffused=0;
		}
	}

}
/// <summary>
/// Only an object named "Cube" counts as a wall. The flag is consumed by the WallHit coroutine that
/// Update starts.
/// </summary>
public void OnCollisionEnter(Collision col)
{
	if(col.collider.name=="Cube")
		Wallhit=true;
}
/// <summary>
/// Mirrors the bomb cases of OnTriggerEnter, so a bomb button appears only while the player stands
/// in its area.
/// </summary>
public void OnTriggerExit(Collider bomb)
{
	if(bomb.collider.name=="Bomb1")
		Bomb1=false;
	else if(bomb.collider.name=="Bomb2")
		Bomb2=false;
	else if(bomb.collider.name=="Bomb3")
		Bomb3=false;
	else if(bomb.collider.name=="Bomb4")
		Bomb4=false;
	else if(bomb.collider.name=="Bomb5")
		Bomb5=false;
	else if(bomb.collider.name=="Bomb6")
		Bomb6=false;
	
}
/// <summary>
/// Runs once per load of the scene, and every death reloads it, so each attempt begins here.
/// </summary>
public void Start()
{	
	// GetInt returns 0 when the key is missing, so a fresh game starts at attempt 1.
	lifecount=PlayerPrefs.GetInt("lifes");
	lifecount+=1;
	Debug.Log(lifecount);
	EnableMenuButton=false;
	
	// A saved hint visit resumes the bomb phase at once; its timer restarts when the GO button is
	// pressed.
	if(PlayerPrefs.GetInt("Clue3Visited")==1)
		Clue3Playing=true;
	// After the third death the counter is reset to 0 and the game returns to the menu.
	if(lifecount>3)
	{
		showgameover=false;
		PlayerPrefs.SetInt("lifes",0);
		Application.LoadLevel("MainMenu");
	}
	else if(lifecount==1)
	{
		// Only the first attempt shows the level intro text.
		LevelIntro=true;
		enablelife1=true;
		Time.timeScale=0;
		if(PlayerPrefs.GetInt("Clue3Visited")==1)
		{
			SetPositionX(2861.932f);
			SetPositionY(60.5128f);
			SetPositionZ(2438.258f);
			SetForceZ(0);
			SetForceX(-minforce);
			SetVelocityZ(0);
			animation.Play("Runinunitynx_1");
		}
		else if(PlayerPrefs.GetInt("Clue2Comp")==1)
		{
			SetPositionX(2915.635f);
			SetPositionY(60.5128f);
			SetPositionZ(2180.669f);
			SetForceZ(minforce);
			SetForceX(0);
			SetVelocityX(0);
			animation.Play("Runinunity_1");
		}
		else if(PlayerPrefs.GetInt("BowlingCompleted")==1)
		{
			SetPositionX(2003.987f);
			SetPositionY(60.5128f);
			SetPositionZ(2916.251f);
			SetForceZ(0);
			SetForceX(minforce);
			SetVelocityZ(0);
			animation.Play("Runinunityx_1");
		}
		else
		{
			SetPositionX(1861.35f);
			SetPositionY(63.74103f);
			SetPositionZ(2359.455f);
			SetForceZ(0);
			SetForceX(minforce);
			SetVelocityZ(0);
			animation.Play("Runinunityx_1");
		}
	}
	else if(lifecount==2)
	{
		enablelife2=true;
		Time.timeScale=0;
		if(PlayerPrefs.GetInt("Clue3Visited")==1)
		{
			SetPositionX(2861.932f);
			SetPositionY(60.5128f);
			SetPositionZ(2438.258f);
			SetForceZ(0);
			SetForceX(-minforce);
			SetVelocityZ(0);
			animation.Play("Runinunitynx_1");
		}
		else if(PlayerPrefs.GetInt("Clue2Comp")==1)
		{
			SetPositionX(2915.635f);
			SetPositionY(60.5128f);
			SetPositionZ(2180.669f);
			SetForceZ(minforce);
			SetForceX(0);
			SetVelocityX(0);
			animation.Play("Runinunity_1");
		}
		else if(PlayerPrefs.GetInt("BowlingCompleted")==1)
		{
			SetPositionX(2003.987f);
			SetPositionY(60.5128f);
			SetPositionZ(2916.251f);
			SetForceZ(0);
			SetForceX(minforce);
			SetVelocityZ(0);
			animation.Play("Runinunityx_1");
		}
		else
		{
			SetPositionX(1896.869f);
			SetPositionY(63.74103f);
			SetPositionZ(2018.601f);
			SetForceX(0);
			SetForceZ(minforce);
			SetVelocityX(0);
			animation.Play("Runinunity_1");
		}
	}
	else if(lifecount==3)
	{
		enablelife3=true;
		Time.timeScale=0;
		if(PlayerPrefs.GetInt("Clue3Visited")==1)
		{
			SetPositionX(2861.932f);
			SetPositionY(60.5128f);
			SetPositionZ(2438.258f);
			SetForceZ(0);
			SetForceX(-minforce);
			SetVelocityZ(0);
			animation.Play("Runinunitynx_1");
		}
		else if(PlayerPrefs.GetInt("Clue2Comp")==1)
		{
			SetPositionX(2915.635f);
			SetPositionY(60.5128f);
			SetPositionZ(2180.669f);
			SetForceZ(minforce);
			SetForceX(0);
			SetVelocityX(0);
			animation.Play("Runinunity_1");
		}
		else if(PlayerPrefs.GetInt("BowlingCompleted")==1)
		{
			SetPositionX(2003.987f);
			SetPositionY(60.5128f);
			SetPositionZ(2916.251f);
			SetForceZ(0);
			SetForceX(minforce);
			SetVelocityZ(0);
			animation.Play("Runinunityx_1");
		}
		else
		{
			SetPositionX(2105.78f);
			SetPositionY(63.74103f);
			SetPositionZ(2174.323f);
			SetForceX(0);
			SetForceZ(minforce);
			animation.Play("Runinunity_1");
		}
	}
	// Running clips play at double speed and turn clips at one tenth. These names must match clips
	// on the Animation component.
	animation["Runinunity_1"].speed=2;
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
	animation["jump_1"].speed=0.6f;
	jumpable=true;
	canslide=true;
	
}

/// <summary>
/// Both paths add an upward impulse of 25 times the mass, which changes vertical speed by 25 units
/// per second whatever the mass. When JumpAnim is set (the up swipe came within 1 second of a down
/// swipe), the jump clip is queued after the running clips finish. Otherwise it cuts in at once.
/// </summary>
public void jump()

{
	if(JumpAnim)
	{
		audio.PlayOneShot(JumpSound);								// player jump sound
		animation.PlayQueued("jump_1",QueueMode.CompleteOthers);	// Play jump animation
		gameObject.rigidbody.AddForce(new Vector3(0,25*gameObject.rigidbody.mass,0),ForceMode.Impulse);	 // jump player by adding force 
		JumpAnim=false;
	}
	else
	{
		audio.PlayOneShot(JumpSound);
		animation.Play("jump_1",PlayMode.StopAll);
		gameObject.rigidbody.AddForce(new Vector3(0,25*gameObject.rigidbody.mass,0),ForceMode.Impulse);
	}
}
/// <summary>
/// Called every frame by Update and on each accepted down swipe. For 0.5 seconds after the last
/// down swipe the capsule is one tenth as tall with a lowered centre; after that the normal size is
/// restored. Example: a swipe at 10.0 keeps the small capsule at 10.3 and restores it from 10.5 on.
/// </summary>
public void Sliding()						// sliding
{
	if((SlideTimeNow-PreTimeD)>=0.5f)
	{
		SetColliderCenterY(0.008f);		//if sliding replace ground positon
		(rigidbody.GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).height=0.018f;
	}
	else
	{
		SetColliderCenterY(0.0008f);		//if sliding replace ground positon
		(rigidbody.GetComponent(typeof(CapsuleCollider)) as CapsuleCollider).height=0.0018f;
	}
}
/// <summary>
/// Update starts this every frame. The first run that sees fallen clears it, so only that run plays
/// the collapse, waits one scaled second and reloads level5. Saving lifecount as "lifes" lets
/// Start's +1 advance the attempt: dying on attempt 2 saves 2, and the reload runs attempt 3.
/// </summary>
public IEnumerator falling()
{
	if(fallen)
	{
		audio.PlayOneShot(DieSound);
		fallen=false;
		
		SetForceX(0);
		SetForceZ(0);
		SetVelocityX(0);
		SetVelocityZ(0);
		animation.Play("collapse");
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetInt("lifes", lifecount);
		Application.LoadLevel("level5");
	}
}
/// <summary>
/// Same death sequence as falling(), triggered by the Wallhit flag from OnCollisionEnter.
/// </summary>
public IEnumerator WallHit()
{
	if(Wallhit)
	{
		audio.PlayOneShot(DieSound);
		Wallhit=false;
		
		SetForceX(0);
		SetForceZ(0);
		SetVelocityX(0);
		SetVelocityZ(0);
		animation.Play("collapse");
		yield return new WaitForSeconds(1);
		PlayerPrefs.SetInt("lifes", lifecount);
		Application.LoadLevel("level5");
	}
}
/// <summary>
/// The floor of the squared speed is 0 only when speed is below 1. So this fires once the player
/// has nearly stopped after the scoreset trigger armed fallcheck. Its wait is 0.9 seconds instead
/// of 1.
/// </summary>
public IEnumerator collapsing()
{
	if((Mathf.Floor(rigidbody.velocity.sqrMagnitude))==0 && fallcheck )
	{
		audio.PlayOneShot(DieSound);
		fallcheck=false;
		animation.Play("collapse");
		yield return new WaitForSeconds(0.9f);
		PlayerPrefs.SetInt("lifes", lifecount);
		Application.LoadLevel("level5");
	}
}
/// <summary>
/// Swipes only raise one-shot request flags with cooldowns, and Update consumes them on the branch
/// for the current running axis. While a flag is still set, further swipes in that direction are
/// ignored.
/// </summary>
public void FingerGestures_OnFingerSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
{
	if(direction==FingerGestures.SwipeDirection.Up && !CanUp)
	{
		// CurrTimeU is updated even when the cooldown rejects the jump, so Update's downward-force
		// window still restarts.
		CurrTimeU=Time.time;
		CurrTimeD=Time.time;
		if((CurrTimeD-PreTimeD) < 1)
		JumpAnim=true;
	else
		JumpAnim=false;
		// Jumps need more than 1.5 seconds since the last accepted one; an accepted jump at 4.0
		// blocks up swipes until after 5.5.
		diff=CurrTimeU-PreTimeU;
		if(diff>1.5f)
		{
			CanUp=true;
			PreTimeU=CurrTimeU;
		}
		
	}
	if(direction==FingerGestures.SwipeDirection.Right && !CanRight)
	{
		CurrTimeR=Time.time;
		CurrTimeD=Time.time;
		// Turns need more than 1 second since the last accepted turn that way and more than 1
		// second since the last down swipe.
		diff=CurrTimeR-PreTimeR;
		DownDiff=CurrTimeD-PreTimeD;
		if(diff>1 && DownDiff>1)
		{
			CanRight=true;
			PreTimeR=CurrTimeR;
		}
	}
	if(direction==FingerGestures.SwipeDirection.Left && !CanLeft)
	{	
		CurrTimeL=Time.time;
		CurrTimeD=Time.time;
		diff=CurrTimeL-PreTimeL;
		DownDiff=CurrTimeD-PreTimeD;
		if(diff>1 && DownDiff>1)
		{
			CanLeft=true;
			PreTimeL=CurrTimeL;
			Debug.Log ("swiped Left");
		}
	}
	if(direction==FingerGestures.SwipeDirection.Down && !CanDown)
	{
		// Slides have no cooldown. Their time feeds Sliding's 0.5-second shrink and the other
		// swipes' checks.
		CanDown=true;
		PreTimeD=Time.time;
		Debug.Log ("swiped Down");
	}
}
/// <summary>
/// Each frame runs in this order: clamp speed, update the slide collider, hold still during the
/// shooting round, set the vertical force, start the death checks, then handle requests on the
/// branch for the current running axis.
/// </summary>
public void Update()
{
	// limit the player velocity to vel in each direction
	 if(rigidbody.velocity.x >vel)
	{
		SetVelocityX(vel);
	}
	else if(rigidbody.velocity.z > vel)
	{
		SetVelocityZ(vel);
	}
	else if(rigidbody.velocity.x < -vel)
	{
		SetVelocityX(-vel);
	}
	else if(rigidbody.velocity.z < -vel)
	{
		SetVelocityZ(-vel);
	}
	// Sliding is skipped during the first second of scaled time.
	if(Time.time>1)										// initial time
	{
		SlideTimeNow=Time.time;
		Sliding();
	}																									
	if(Clue2Play)										// If we are playing clue2 then we have to reset velocities to 0
	{
		SetForceZ(0);
		SetForceX(0);
		SetVelocityX(0);
		SetVelocityZ(0);
	}
//	 shortly after a jump a downward force brings the player back to the ground

	if((Time.time-CurrTimeU)<1 && Time.time>2)
	{
		SetForceY(-30);
		JumpingOver=false;
	}
		
	else
	{
		SetForceY(0);
		JumpingOver=true;
	}
	// Death checks run only on attempts 1 to 3. Each call starts a new coroutine that ends at once
	// unless its flag is set.
	if(lifecount==1)
	{
		StartCoroutine(collapsing());
		StartCoroutine(falling());
		StartCoroutine(WallHit());
	}
	else if(lifecount==2)
	{
		StartCoroutine(collapsing());
		StartCoroutine(falling());
		StartCoroutine(WallHit());
	}
	else if(lifecount==3)
	{	
		StartCoroutine(collapsing());
		StartCoroutine(falling());
		StartCoroutine(WallHit());
	}
	Vector3 dir=Vector3.zero;
	
	//to make the player move in a forward direction in all the 4 directions  
	//(in where there is -z,there we will making the player move in -z(not stopping in z!!!) similarly for other 3 sides)

	//PART1(player is moving in forward Z only towards positive Z)
	if(rigidbody.velocity.z >1)
	{
		if(JumpingOver)
		{
			SetForceZ(minforce);
		}
		else
		{
			SetForceZ(0);
			SetVelocityZ(30);
		}
		
		if(CanUp)							// if user makes it jump
		{
			CanUp=false;
			jump();
			animation.CrossFade("Runinunity_1",3,PlayMode.StopAll);
		}
		if(CanDown)							// if player want to slide
		{
			CanDown=false;	
			Sliding();
			transform.rotation=new Quaternion(0,transform.rotation.y,transform.rotation.z,transform.rotation.w);
			animation.Play("slide_1");
			animation.CrossFade("Runinunity_1",3,PlayMode.StopAll);
			Debug.Log("enabled");
			
		}								
		
		// A turn moves the current speed onto the other axis and swaps the push. Running +z at 7,
		// a right swipe leaves velocity x 7, z 0, with force along +x.
		if(CanRight)						// player wants to move in right
		{
			CanRight=false;
			SetForceZ(0);
			SetForceX(minforce);
			minvelocity=rigidbody.velocity.z;
			SetVelocityZ(0);
			SetVelocityX(minvelocity);
			animation.Play("turnrightz");
			animation.CrossFade("Runinunityx_1",0.5f,PlayMode.StopAll);
		}
		if(CanLeft)							// player wants to move in left
		{
			CanLeft=false;
			SetForceZ(0);
			SetForceX(-minforce);
			minvelocity=rigidbody.velocity.z;
			SetVelocityZ(0);
			SetVelocityX(-minvelocity);
			animation.Play("turnleftz");
			animation.CrossFade("Runinunitynx_1",0.5f,PlayMode.StopAll);
		}
		
		// Tilt steering takes the accelerometer's x reading, capped to length 1, scales it by
		// deltaTime and speed, and moves the player in its own space. Tilt 0.5 over a 0.02-second
		// frame at speed 10 moves it 0.1 units.
		dir.x = Input.acceleration.x;
	    	if (dir.sqrMagnitude > 1)
		dir.Normalize();
        	dir *= Time.deltaTime;
        	transform.Translate(dir * speed);					// moving accelaroter sensors for player direction change

	}

	//PART2 (Player is moving in backward Z towards negative Z)
	 else if(rigidbody.velocity.z <-1)
	{	
		if(JumpingOver)
		{
			SetForceZ(-minforce);
		}
		else
		{
			SetForceZ(0);
			SetVelocityZ(-30);
		}
		if(CanUp)							// if user makes it jump
		{
			
			CanUp=false;
			jump();
			animation.CrossFade("Runinunitynz_1",3,PlayMode.StopAll);
		}
		if(CanDown)							// if player want to slide
		{	
			CanDown=false;	
			Sliding();
			animation.Play("slide_1");
			animation.CrossFade("Runinunitynz_1",3,PlayMode.StopAll);
			Debug.Log("enabled");
		}								
		
		// Here the push is set after the animation calls. Right from -z goes to -x and left goes
		// to +x. minvelocity is negative, so the x velocity keeps the sign of the force.
		if(CanRight)						// player wants to move in right
		{
			CanRight=false;	
			SetForceZ(0);
			minvelocity=rigidbody.velocity.z;
			SetVelocityZ(0);
			SetVelocityX(minvelocity);
			animation.Play("turnrightnz");
			animation.CrossFade("Runinunitynx_1",0.5f,PlayMode.StopAll);
			SetForceX(-minforce);
		}
		if(CanLeft)							// player wants to move in left
		{
			CanLeft=false;
			SetForceZ(0);				
			minvelocity=rigidbody.velocity.z;
			SetVelocityZ(0);
			SetVelocityX(-minvelocity);
			animation.Play("turnleftnz");
			animation.CrossFade("Runinunityx_1",0.5f,PlayMode.StopAll);
			SetForceX(minforce);
		}
		
		dir.x = Input.acceleration.x;
	    	if (dir.sqrMagnitude > 1)
		dir.Normalize();
        	dir *= Time.deltaTime;
        	transform.Translate(dir * speed);					// moving accelaroter sensors for player direction change

	}
	
	// PART3 (Player is moving in X forward towards positive X)
 	else if(rigidbody.velocity.x >1)
	{
		if(JumpingOver)
		{
			SetForceX(minforce);
		}
		else
		{
			SetForceX(0);
			SetVelocityX(30);
		}
		if(CanUp)							// if user makes it jump
		{
			CanUp=false;
			jump();
			animation.CrossFade("Runinunityx_1",3,PlayMode.StopAll);
		}
		if(CanDown)							// if player want to slide
		{	
			CanDown=false;	
			Sliding();
			animation.Play("slidex_1");
			animation.CrossFade("Runinunityx_1",3,PlayMode.StopAll);
			Debug.Log("enabled");
			
		}								
		
		// Right from +x goes to -z by negating the x speed; left keeps it and goes to +z.
		if(CanRight)						// player wants to move in right
		{
			CanRight=false;
			SetForceX(0);
			minvelocity=rigidbody.velocity.x;
			SetVelocityX(0);
			SetVelocityZ(-minvelocity);
			animation.Play("turnrightx");
			animation.CrossFade("Runinunitynz_1",0.5f,PlayMode.StopAll);
			SetForceZ(-minforce);
		}
		if(CanLeft)							// player wants to move in left
		{
			CanLeft=false;	
			SetForceX(0);
			minvelocity=rigidbody.velocity.x;
			SetVelocityX(0);
			SetVelocityZ(minvelocity);
			animation.Play("turnleftx");
			animation.CrossFade("Runinunity_1",0.5f,PlayMode.StopAll);
			SetForceZ(minforce);
		}
		
		dir.x = Input.acceleration.x;
	    	if (dir.sqrMagnitude > 1)
		dir.Normalize();
        	dir *= Time.deltaTime;
        	transform.Translate(dir * speed);					// moving accelaroter sensors for player direction change
	}
	// PART4 (Player is moving in X-backward towards negative X)
	else if(rigidbody.velocity.x <-1)
	{
		if(JumpingOver)
		{
			SetForceX(-minforce);
		}
		else
		{
			SetForceX(0);
			SetVelocityX(-30);
		}
		if(CanUp)							// if user makes it jump
		{
			CanUp=false;
			jump();
			animation.CrossFade("Runinunitynx_1",3,PlayMode.StopAll);
		}
		if(CanDown)							// if player want to slide
		{	
			CanDown=false;
			Sliding();
			animation.Play("slidenx_1");
			animation.CrossFade("Runinunitynx_1",3,PlayMode.StopAll);
			Debug.Log("enabled");
		}								
		
		// Right from -x goes to +z: an x speed of -7 becomes a z speed of 7.
		if(CanRight)						// player wants to move in right
		{
			CanRight=false;	
			SetForceX(0);
			minvelocity=rigidbody.velocity.x;
			SetVelocityX(0);
			SetVelocityZ(-minvelocity);
			animation.Play("turnrightnx");
			animation.CrossFade("Runinunity_1",0.5f,PlayMode.StopAll);
			SetForceZ(minforce);
		}
		if(CanLeft)							// player wants to move in left
		{
			CanLeft=false;
			SetForceX(0);
			minvelocity=rigidbody.velocity.x;
			SetVelocityX(0);
			SetVelocityZ(minvelocity);
			animation.Play("turnleftnx");
			animation.CrossFade("Runinunitynz_1",0.5f,PlayMode.StopAll);
			SetForceZ(-minforce);
		}
		
		dir.x = Input.acceleration.x;
	    	if (dir.sqrMagnitude > 1)
		dir.Normalize();
        	dir *= Time.deltaTime;
        	transform.Translate(dir * speed);						// moving accelaroter sensors for player direction change
	}
}
/// <summary>
/// Unity's immediate-mode GUI can call this several times per frame. Everything here is drawn from
/// flags set by the triggers, swipes and buttons, and several buttons pause or resume play through
/// Time.timeScale.
/// </summary>
public void OnGUI()											// Intialise the gui
{
		// Font sizes follow screen width; a 1280-pixel screen gives 64 for the styles divided by
		// 20.
		button.fontSize=Screen.width/20;
		label.fontSize=Screen.width/20;
		style.fontSize=Screen.width/20;
		streets.fontSize=Screen.width/20;
		Dif_BombTex.fontSize=Screen.width/10;
		red.fontSize=Screen.width/25;
		brown.fontSize=Screen.width/30;
		GUI.skin.label.fontSize=40;

		// Lives left: attempt 1 shows 3 and attempt 3 shows 1.
		lives=4-lifecount;
	
	if(LevelIntro)
		GUI.Label(new Rect((float)(Screen.width/4.66),Screen.height/8.30f,Screen.width/1.43f,Screen.height/3.21f),"Visit WillsClub, LiveInClub, BadsClub \n and do missions there to \n find adress to home..!",LevIn);
	if(Level5Ended)
		GUI.Label(new Rect((float)(Screen.width/4.66),Screen.height/8.30f,Screen.width/1.43f,Screen.height/3.21f),"Haha..!!Finally reached home!",LevIn);
	if(lives>=0)
	GUI.Label(new Rect(Screen.width/29.41f,Screen.height/1.14f,Screen.width/4,Screen.height/4),"Lives: "+lives,style);
	if(Ent_WillsClub)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"WILLS CLUB STREET",streets);
	}
	if(Ent_StoneBridge)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"Old Stone Bridge Street",streets);
	}
	if(Ent_PoolBridge1)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"New Pool Bridge",streets);
	}
	if(Ent_PoolBridge2)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"Old Pool Bridge",streets);
	}
	if(Ent_ShaunIndustries)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"Industrial street",streets);
	}
	if(Ent_LiveInClub)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"LiveInClub street",streets);
	}
	if(Ent_BadsClub)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"Bads Club street",streets);
	}
	if(Ent_MiltryCamp)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"Military Street",streets);
	}
	if(Clue1Visited)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"Already visited this club",label);	
	}
	if(Clue2Visited)
	{
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,(float)(Screen.width/2.19),Screen.height/8.26f),"Already visited this club",label);	
	}
	if(Clue3Started)					// If clue3 is started intial giving hints
	{
		// Page 0 is tested apart from the else-if chain for pages 1 to 4, so exactly one page
		// shows for each value from 0 to 4.
		if(Clue3HintNo==0)
			GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"6 Bombs are placed here",label);
		if(Clue3HintNo==1)
			GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"Diffuse the bombs, go through old pool bridge \n and stonebridge to home",label);
		else if(Clue3HintNo==2)
			GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"You will get a bomb symbol \n when you reach bomb area",label);
			else if(Clue3HintNo==3)
			GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"Click on the bomb symbol \n and decide how to cut wire",label);
		else if(Clue3HintNo==4)
			GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"Find at what distance the wire to cut and click wires \n colour with that number and press diffuse",label);
		if(GUI.Button(new Rect(Screen.width/2,Screen.height/2,Screen.width/3.37f,Screen.height/5.90f),"NEXT",button))	// enabled next for clicking on that
		{
			audio.PlayOneShot(ButtonSound);
			Clue3HintNo+=1;															// increment it to go to next hint
		}
		// After the fifth NEXT the hints end: swipes are restored and time resumes along -x. The
		// visit is saved so later reloads skip the hints, and the bomb countdown starts with the
		// pause button shown.
		if(Clue3HintNo==5)
		{
			OnEnable();
			Time.timeScale=1;
			Clue3HintNo=0;
			Clue3Started=false;
			Clue3Playing=true;
			PlayerPrefs.SetInt("Clue3Visited",1);
			SetForceX(-minforce);
			animation.Play("Runinunitynx_1");
			StartTimeBomb=(int)Time.time;
			PauseButton=true;
			PlayButton=false;
		}
	}
	if(Clue3Playing)								// once the clue is started it pops diffusing
	{
		// Time.time is scaled, so paused time does not count. A start at 20 and a time of 95.7
		// gives 75, and 75 is shown as remaining. Blasted stops the blast from repeating on later
		// calls within the same second.
		CurrTimeBomb=(int)(Time.time-StartTimeBomb);
		if(CurrTimeBomb==150 && !Blasted)			// If we got blast given naturally this code is implemented
		{	
			fallen=true;							// fallen is made true
			Instantiate(flames,transform.position,Quaternion.identity);
			Blasted=true;
			CurrTimeBomb=0;
		}
		GUI.Label(new Rect((float)(Screen.width/1.20),(float)(Screen.height/1.16),(float)(Screen.width/7.93),(float)(Screen.height/8.88)),(150-CurrTimeBomb).ToString(),label);
		// All six bomb buttons share one rectangle. Pressing one clears its area flag, freezes
		// time and opens that bomb's puzzle.
		if(Bomb1 && GUI.Button(new Rect(Screen.width/8,Screen.height/2,Screen.width/8,Screen.height/8+(Screen.width-Screen.height)/8),"",BombTex))
		{
			audio.PlayOneShot(ButtonSound);
			Bomb1=false;
			Time.timeScale=0;
			Diffusing_Bomb1=true;
		}
		if(Bomb2 && GUI.Button(new Rect(Screen.width/8,Screen.height/2,Screen.width/8,Screen.height/8+(Screen.width-Screen.height)/8),"",BombTex))
		{
			audio.PlayOneShot(ButtonSound);
			Bomb2=false;
			Time.timeScale=0;
			Diffusing_Bomb2=true;
		}
		if(Bomb3 && GUI.Button(new Rect(Screen.width/8,Screen.height/2,Screen.width/8,Screen.height/8+(Screen.width-Screen.height)/8),"",BombTex))
		{
			audio.PlayOneShot(ButtonSound);
			Bomb3=false;
			Time.timeScale=0;
			Diffusing_Bomb3=true;
		}
		if(Bomb4 && GUI.Button(new Rect(Screen.width/8,Screen.height/2,Screen.width/8,Screen.height/8+(Screen.width-Screen.height)/8),"",BombTex))
		{
			audio.PlayOneShot(ButtonSound);
			Bomb4=false;
			Time.timeScale=0;
			Diffusing_Bomb4=true;
		}
		if(Bomb5 && GUI.Button(new Rect(Screen.width/8,Screen.height/2,Screen.width/8,Screen.height/8+(Screen.width-Screen.height)/8),"",BombTex))
		{
			audio.PlayOneShot(ButtonSound);
			Bomb5=false;
			Time.timeScale=0;
			Diffusing_Bomb5=true;
		}
		if(Bomb6 && GUI.Button(new Rect(Screen.width/8,Screen.height/2,Screen.width/8,Screen.height/8+(Screen.width-Screen.height)/8),"",BombTex))
		{
			audio.PlayOneShot(ButtonSound);
			Bomb6=false;
			Time.timeScale=0;
			Diffusing_Bomb6=true;
		}
		// While a puzzle is open, the prompt and help button are drawn. The help button reveals
		// the clue image and the wire buttons.
		if(Diffusing_Bomb1 || Diffusing_Bomb2 || Diffusing_Bomb3 || Diffusing_Bomb4 || Diffusing_Bomb5 || Diffusing_Bomb6)
		{
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),"Which wire to cut and where ?",Dif_BombTex);
			if(GUI.Button(new Rect(Screen.width/1.16f,Screen.height/2.63f,Screen.width/6.95f,Screen.width/6.95f),"",help))
			{
				audio.PlayOneShot(ButtonSound);
				CanHelp=true;
			}
		}
		if(CanHelp)								// if help enables once they kicked it will become disabled
		{
			// Each bomb counts RED and BROWN presses, in any order, and checks them on Diffuse
			// against its own pair. Bomb 1 needs 3 and 10, bomb 2 7 and 2, bomb 3 6 and 4, bomb 4
			// 10 and 4, bomb 5 11 and 3, and bomb 6 4 and 1. Either outcome resets the counts and
			// resumes time.
			if(Diffusing_Bomb1)						//design of bomb1 diffusing
			{
				GUI.Label(new Rect(0,0,Screen.width,Screen.height),"",Clue1);
				if(GUI.Button(new Rect(Screen.width/24.45f,Screen.height/1.28f,Screen.width/7.63f,Screen.width/7.63f),"RED",red))
				{
					audio.PlayOneShot(ButtonSound);
					Debug.Log("red");
					RedCount=RedCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/24.77f,Screen.height/1.90f,Screen.width/7.75f,Screen.width/7.75f),"BROWN",brown))
				{
					audio.PlayOneShot(ButtonSound);
					Debug.Log("brown");
					BrownCount=BrownCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/1.43f,Screen.height/1.15f,Screen.width/3.82f,Screen.height/8.39f),"Diffuse",button))
				{
					audio.PlayOneShot(ButtonSound);
					CanHelp=false;
					// Success counts the defuse and destroys BombArea[0]. A wrong count sets
					// fallen, so falling() ends the attempt and reloads.
					if(RedCount==3 && BrownCount==10)
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb1=false;
						DiffusedBombs=DiffusedBombs+1;
						Destroy(BombArea[0]);
						audio.PlayOneShot(Yeah);
						
					}
					else
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb1=false;
						fallen=true;
						audio.PlayOneShot(Blast);
						Instantiate(flames,transform.position,Quaternion.identity);
					}
				}
			}
			if(Diffusing_Bomb2)			// design of bomb2 diffusing
			{
				GUI.Label(new Rect(0,0,Screen.width,Screen.height),"",Clue2);
				if(GUI.Button(new Rect(Screen.width/24.45f,Screen.height/1.28f,Screen.width/7.63f,Screen.width/7.63f),"RED",red))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("red");
					RedCount=RedCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/3.56f,Screen.height/1.26f,Screen.width/7.75f,Screen.width/7.75f),"BROWN",brown))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("brown");
					BrownCount=BrownCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/2.06f,Screen.height/1.15f,Screen.width/3.82f,Screen.height/8.39f),"Diffuse",button))
				{
					audio.PlayOneShot(ButtonSound);	
					CanHelp=false;
					// Same flow for bomb 2, removing BombArea[1] on success.
					if(RedCount==7 && BrownCount==2)
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb2=false;
						DiffusedBombs=DiffusedBombs+1;
						Destroy(BombArea[1]);
						audio.PlayOneShot(Yeah);
						
					}
					else
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb2=false;
						fallen=true;		
						audio.PlayOneShot(Blast);
						Instantiate(flames,transform.position,Quaternion.identity);	
					}	
				}
			}
			if(Diffusing_Bomb3)			// design of bomb3 diffusing
			{
				GUI.Label(new Rect(0,0,Screen.width,Screen.height),"",Clue3);
				if(GUI.Button(new Rect(Screen.width/24.45f,Screen.height/1.28f,Screen.width/7.63f,Screen.width/7.63f),"RED",red))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("red");
					RedCount=RedCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/24.77f,Screen.height/1.90f,Screen.width/7.75f,Screen.width/7.75f),"BROWN",brown))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("brown");
					BrownCount=BrownCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/1.59f,Screen.height/2.16f,Screen.width/3.82f,Screen.height/8.39f),"Diffuse",button))
				{
					audio.PlayOneShot(ButtonSound);	
					CanHelp=false;
					if(RedCount==6 && BrownCount==4)
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb3=false;
						DiffusedBombs=DiffusedBombs+1;
						Destroy(BombArea[2]);
						audio.PlayOneShot(Yeah);
						
					}
					else
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb3=false;
						fallen=true;
						audio.PlayOneShot(Blast);
						Instantiate(flames,transform.position,Quaternion.identity);
					}
				}
			}
			if(Diffusing_Bomb4)			// design of bomb4 diffusing
			{
				GUI.Label(new Rect(0,0,Screen.width,Screen.height),"",Clue4);
				if(GUI.Button(new Rect(Screen.width/24.45f,Screen.height/1.28f,Screen.width/7.63f,Screen.width/7.63f),"RED",red))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("red");
					RedCount=RedCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/24.77f,Screen.height/1.90f,Screen.width/7.75f,Screen.width/7.75f),"BROWN",brown))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("brown");
					BrownCount=BrownCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/1.44f,Screen.height/1.15f,Screen.width/3.82f,Screen.height/8.39f),"Diffuse",button))
				{
					audio.PlayOneShot(ButtonSound);	
					CanHelp=false;
					if(RedCount==10 && BrownCount==4)
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb4=false;
						DiffusedBombs=DiffusedBombs+1;
						Destroy(BombArea[3]);
						audio.PlayOneShot(Yeah);
						
					}
					else
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb4=false;
						fallen=true;
						audio.PlayOneShot(Blast);
						Instantiate(flames,transform.position,Quaternion.identity);
					}
				}
			}
			if(Diffusing_Bomb5)			// design of bomb5 diffusing
			{
				GUI.Label(new Rect(0,0,Screen.width,Screen.height),"",Clue5);
				if(GUI.Button(new Rect(Screen.width/24.45f,Screen.height/1.28f,Screen.width/7.63f,Screen.width/7.63f),"RED",red))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("red");
					RedCount=RedCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/24.77f,Screen.height/1.90f,Screen.width/7.75f,Screen.width/7.75f),"BROWN",brown))
				{
					audio.PlayOneShot(ButtonSound);	
					Debug.Log("brown");
					BrownCount=BrownCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/1.44f,Screen.height/1.15f,Screen.width/3.82f,Screen.height/8.39f),"Diffuse",button))
				{
					audio.PlayOneShot(ButtonSound);	
					CanHelp=false;
					// Same flow for bomb 5, removing BombArea[4] on success.
					if(RedCount==11 && BrownCount==3)
					{ 
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb5=false;
						DiffusedBombs=DiffusedBombs+1;
						Destroy(BombArea[4]);
						audio.PlayOneShot(Yeah);
						
					}
					else
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb5=false;
						fallen=true;
						audio.PlayOneShot(Blast);
						Instantiate(flames,transform.position,Quaternion.identity);
					}
				}
			}
			if(Diffusing_Bomb6)		// design of bomb6 diffusing
			{
				GUI.Label(new Rect(0,0,Screen.width,Screen.height),"",Clue6);
				if(GUI.Button(new Rect(Screen.width/24.45f,Screen.height/1.28f,Screen.width/7.63f,Screen.width/7.63f),"RED",red))
				{
					audio.PlayOneShot(ButtonSound);
					Debug.Log("red");
					RedCount=RedCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/24.77f,Screen.height/1.90f,Screen.width/7.75f,Screen.width/7.75f),"BROWN",brown))
				{
					audio.PlayOneShot(ButtonSound);
					Debug.Log("brown");
					BrownCount=BrownCount+1;
				}
				if(GUI.Button(new Rect(Screen.width/2.06f,Screen.height/1.15f,Screen.width/3.82f,Screen.height/8.39f),"Diffuse",button))
				{
					audio.PlayOneShot(ButtonSound);
					CanHelp=false;
					if(RedCount==4 && BrownCount==1)
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb6=false;
						DiffusedBombs=DiffusedBombs+1;
						Destroy(BombArea[5]);
						audio.PlayOneShot(Yeah);
						
					}
					else
					{
						RedCount=0;
						BrownCount=0;
						Time.timeScale=1;
						Diffusing_Bomb6=false;
						fallen=true;
						audio.PlayOneShot(Blast);
						Instantiate(flames,transform.position,Quaternion.identity);
					}
				}
			}
		}	
	}
	if(Clue2Playing)
	{
		GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"Blast as many cars as possible \n to make way to Club 3\n Hold,Aim & Release to Fire!",label);
		// Start resumes time, which lets the trigger's 40-second wait run.
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/6.74f,Screen.height/2,Screen.width/3.37f,Screen.height/5.90f),"Start",button))
		{
			audio.PlayOneShot(ButtonSound);
			Clue2Playing=false;
			Time.timeScale=1;
		}
	}
	if(Clue2Completed)
	{
		// Shown after the round; this Start button also restores the swipes muted when the round
		// began.
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/6.74f,Screen.height/2,Screen.width/3.37f,Screen.height/5.90f),"Start",button))
		{
			audio.PlayOneShot(ButtonSound);
			Clue2Completed=false;
			Time.timeScale=1;
			OnEnable();
		}
	}
	// Pause and play share one spot and are hidden while a clue image is open. Pausing also clears
	// the intro text and the GO buttons.
	if(!CanHelp)
	{
		if(PauseButton)												// if help is not shown pause button appears
		{
			if(GUI.Button(new Rect(Screen.width/1.15f,Screen.height/33.84f,Screen.width/10.14f,Screen.width/10.14f),"",pause))
			{
				audio.PlayOneShot(ButtonSound);
				enablelife3=false;
				enablelife2=false;
				enablelife1=false;
				LevelIntro=false;
				if(Time.timeScale==1)
				{
					Time.timeScale=0;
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
		if(PlayButton)												// if in pause play button is enabled
		{
			if(GUI.Button(new Rect(Screen.width/1.15f,Screen.height/33.84f,Screen.width/10.14f,Screen.width/10.14f),"",play))
			{
				audio.PlayOneShot(ButtonSound);
				LevelIntro=false;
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
	}
	if(enablelife3)													// on the third attempt in 5th level, present intro message
	{															
		// GO buttons end the intro freeze: they reveal the menu and pause buttons and restart the
		// bomb countdown from now.
		if(GUI.Button(new Rect(Screen.width/2.50f,Screen.height/2.33f,Screen.width/3.37f,Screen.height/5.90f),"GO..!",button))
		{
			LevelIntro=false;
			audio.PlayOneShot(ButtonSound);
			enablelife3=false;
			EnableMenuButton=true;
			PauseButton=true;
			StartTimeBomb=(int)Time.time;
			if(Time.timeScale==0)
				Time.timeScale=1;
		}
	}
	if(enablelife2)													// on the second attempt in 5th level, present intro message
	{
		if(GUI.Button(new Rect(Screen.width/2.50f,Screen.height/2.33f,Screen.width/3.37f,Screen.height/5.90f),"GO..!",button))
		{
			LevelIntro=false;
			audio.PlayOneShot(ButtonSound);
			enablelife2=false;
			EnableMenuButton=true;
			PauseButton=true;
			StartTimeBomb=(int)Time.time;
			if(Time.timeScale==0)
				Time.timeScale=1;
		}
	}
	if(enablelife1)													// on the first attempt in 5th level, present intro message
	{
		if(GUI.Button(new Rect(Screen.width/2.50f,Screen.height/2.33f,Screen.width/3.37f,Screen.height/5.90f),"GO..!",button))
		{
			LevelIntro=false;
			audio.PlayOneShot(ButtonSound);
			enablelife1=false;
			PauseButton=true;
			EnableMenuButton=true;
			StartTimeBomb=(int)Time.time;
			if(Time.timeScale==0)
				Time.timeScale=1;
		}
	}
	if(EnableMenuButton)												// menu button takes the user back to the main menu
	{
		if(GUI.Button(new Rect(1,0,Screen.width/8,Screen.width/8),"",menus))
		{
			audio.PlayOneShot(ButtonSound);
			EnableMenuButton=false;
			Application.LoadLevel("MainMenu");
		}
	}
	if(All6Diffused==-1)															// if all six bombs are not diffused they stop player and press option to go back
	{
		GUI.Label(new Rect(1,Screen.height/5,Screen.width,Screen.height/2.48f),"All  six bombs are not diffused",label);
		// This Go Back button uses the default skin, unlike the styled ones below.
		if(GUI.Button(new Rect(Screen.width/2,3*Screen.height/4,Screen.width/3.37f,Screen.height/5.90f),"Go Back!"))
		{
			audio.PlayOneShot(ButtonSound);
			SetForceX(minforce);
			SetForceZ(0);
			animation.Play("Runinunityx_1");
			Time.timeScale=1;
			All6Diffused=0;
		}
	}
	if(All6Diffused==1)																// if all six bombs are diffused
		GUI.Label(new Rect(Screen.width/3.20f,Screen.height/1.23f,Screen.width/2.19f,Screen.height/8.26f),"Beware of slippery road",label); // shows this message
	if(CantPasstoClue2)																// if the player enter the old pool bridge
	{
		GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"Visit Wills club and get three strikes",label);				// shows a message as we have restricted the portion of code												
		if(GUI.Button(new Rect(Screen.width/2,3*Screen.height/4,Screen.width/3.37f,Screen.height/5.90f),"Go Back!",button))
		{
			audio.PlayOneShot(ButtonSound);
			// Go Back pushes along -x and resumes time. The trigger fires again if the player
			// re-enters it.
			SetForceX(-minforce);
			SetForceZ(0);
			animation.Play("Runinunitynx_1");
			Time.timeScale=1;
			CantPasstoClue2=false;
		}										
	}
	if(CantPasstoClue3)																// if the player enter the new pool bridge
	{
		GUI.Label(new Rect(0,Screen.height/4.9f,Screen.width,Screen.height/2.48f),"Visit Live-in club near Old Pool Bridge",label);														// shows a message as we have restricted the portion of code															
		if(GUI.Button(new Rect(Screen.width/2,3*Screen.height/4,Screen.width/3.37f,Screen.height/5.90f),"Go Back!",button))
		{
			audio.PlayOneShot(ButtonSound);
			SetForceX(-minforce);
		 	SetForceZ(0);
			animation.Play("Runinunitynx_1");
			Time.timeScale=1;
			CantPasstoClue3=false;
		}
	}
}

/// <summary>
/// Vector3 is a struct, so each setter copies the vector, changes one component and assigns it
/// back. The force setters write to the ConstantForce component on this object, which must exist.
/// </summary>
void SetForceX(float value)
{
	Vector3 force=rigidbody.constantForce.force;
	force.x=value;
	rigidbody.constantForce.force=force;
}
void SetForceY(float value)
{
	Vector3 force=rigidbody.constantForce.force;
	force.y=value;
	rigidbody.constantForce.force=force;
}
void SetForceZ(float value)
{
	Vector3 force=rigidbody.constantForce.force;
	force.z=value;
	rigidbody.constantForce.force=force;
}
void SetVelocityX(float value)
{
	Vector3 velocity=rigidbody.velocity;
	velocity.x=value;
	rigidbody.velocity=velocity;
}
void SetVelocityZ(float value)
{
	Vector3 velocity=rigidbody.velocity;
	velocity.z=value;
	rigidbody.velocity=velocity;
}
void SetPositionX(float value)
{
	Vector3 position=transform.position;
	position.x=value;
	transform.position=position;
}
void SetPositionY(float value)
{
	Vector3 position=transform.position;
	position.y=value;
	transform.position=position;
}
void SetPositionZ(float value)
{
	Vector3 position=transform.position;
	position.z=value;
	transform.position=position;
}
/// <summary>
/// Sets the capsule's vertical centre for Sliding, which sets the height separately.
/// </summary>
void SetColliderCenterY(float value)
{
	CapsuleCollider capsule=rigidbody.GetComponent(typeof(CapsuleCollider)) as CapsuleCollider;
	Vector3 center=capsule.center;
	center.y=value;
	capsule.center=center;
}
}
