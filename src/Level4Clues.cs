/*
 * Drives a key-and-door puzzle with timed on-screen hints. OnTriggerEnter, run as a coroutine,
 * matches the touched trigger's name. Animation triggers and door openings write PlayerPrefs
 * flags. Clue triggers raise a public flag for two seconds before destroying the trigger. Key
 * pickups play a sound, save progress and advance the stage that gates later clues. OnGUI draws a
 * message for each raised flag, and Start rebuilds key flags from the saved value when the scene
 * loads.
 */
using UnityEngine;
using System.Collections;

public class Level4Clues : MonoBehaviour {
	public AudioClip KeySound,DoorSound;
	public int StartTime,MaxTime;
	/// <summary>
	/// foundkeyN means key N is held for its door, foundkey_Coll_1, foundkey_coll_2 and
	/// foundkey_coll_3 mark the current stage that unlocks that stage's clues, and foundkeyguiN
	/// show the pickup message.
	/// </summary>
	public bool KeysForDoors,EvnRtOdLt,NoLeft,Take25,Take22,Take306,prev45,WrongTurn,afterwrong,foundkey1,foundkey_Coll_1,foundkey_coll_2,foundkey_coll_3,foundkeygui,foundkeygui2,foundkeygui3,nokeyfound,foundkey2,foundkey3;
	public GUIStyle label;

	/// <summary>
	/// Unlike Level3trg only keys 2 and 3, already destroyed by then, end with yield break, so after
	/// another clue's wait the remaining name checks still run, each against the same name.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col) {
		// The animation triggers only write PlayerPrefs flags and are not destroyed.
		if(col.collider.name=="AnimTrg1")
		{
			PlayerPrefs.SetInt("PlayAnim1",1);
			
		}
		if(col.collider.name=="AnimTrg2")
		{
			PlayerPrefs.SetInt("PlayAnim2",1);
			
		}
		if(col.collider.name=="AnimTrg3")
		{
			PlayerPrefs.SetInt("PlayAnim3",1);
			
		}
		if(col.collider.name=="AnimTrg4")
		{
			PlayerPrefs.SetInt("PlayAnim4",1);
			
		}
		if(col.collider.name=="3keys43Doors")
				if(!(rigidbody.constantForce.force.x>=0)){
					KeysForDoors=true;
					yield return new WaitForSeconds(2);
					KeysForDoors=false;
					Destroy(col.gameObject);
	}
		if(col.collider.name=="EvnRtOdLt"){
					EvnRtOdLt=true;
					yield return new WaitForSeconds(2);
					EvnRtOdLt=false;
					Destroy(col.gameObject);
				
				}	
		if(col.collider.name=="DontTakeLeft")	
				if(foundkey_Coll_1){
				NoLeft=true;
				yield return new WaitForSeconds(2);
				NoLeft=false;
				Destroy(col.gameObject);
				
				
			}	
		if(col.collider.name=="Take25")	
		if(foundkey_coll_2)				
				if(!(rigidbody.constantForce.force.z>=0)){
				Take25=true;
				yield return new WaitForSeconds(2);
				Take25=false;
				Destroy(col.gameObject);
				
				
			}
		if(col.collider.name=="Take2&2")
		if(foundkey_coll_2)
				if(!(rigidbody.constantForce.force.x<=0)){
				Take22=true;
				yield return new WaitForSeconds(2);
				Take22=false;
				Destroy(col.gameObject);	
				
			}	
		if(col.collider.name=="Take30/6")		
				if(!(rigidbody.constantForce.force.z>=0)){
					Take306=true;
					yield return new WaitForSeconds(2);
					Take306=false;
					Destroy(col.gameObject);
				
				}
		if(col.collider.name=="Prev*4/5")		
				if(!(rigidbody.constantForce.force.z<=0)){
					prev45=true;
					yield return new WaitForSeconds(2);
					prev45=false;
					Destroy(col.gameObject);
				
				}
		if(col.collider.name=="WrongTurn")
		if(foundkey_coll_3)	
				if(!(rigidbody.constantForce.force.x>=0)){
					WrongTurn=true;
					yield return new WaitForSeconds(2);
					WrongTurn=false;
					Destroy(col.gameObject);
				
				}
		if(col.collider.name=="2&5&1&3&4")
		if(foundkey_coll_3)	
				if(!(rigidbody.constantForce.force.x<=0)){
					afterwrong=true;
					yield return new WaitForSeconds(2);
					afterwrong=false;
					Destroy(col.gameObject);
				
				}		
	
	
	
		if(col.collider.name=="Doorkey1")
		{
			audio.PlayOneShot(KeySound);
			foundkey1=true;
			// PlayerPrefs keeps the number of the last key picked up, which Start reads back when
			// the scene loads.
			PlayerPrefs.SetInt("foundkey",1);
			foundkey_Coll_1=true;
			PlayerPrefs.SetInt("foundkeycoll",1);
			foundkeygui=true;
			yield return new WaitForSeconds(2);
			foundkeygui=false;
			Destroy(col.gameObject);
		}
		if(col.collider.name=="Doorkey2")
		{
			audio.PlayOneShot(KeySound);
			foundkey2=true;
			PlayerPrefs.SetInt("foundkey",2);
			foundkey_coll_2=true;
			PlayerPrefs.SetInt("foundkeycoll",2);
			// Picking up key 2 ends the first stage, so DontTakeLeft no longer fires; key 3 does
			// the same to the second stage below.
			foundkey_Coll_1=false;
			Debug.Log("collided");
			// This key object is destroyed before the two-second wait, unlike key 1, which stays
			// until its message ends.
			Destroy(col.gameObject);
			foundkeygui2=true;
			yield return new WaitForSeconds(2);
			foundkeygui2=false;
			yield break;
		}
		if(col.collider.name=="Doorkey3")
		{
			audio.PlayOneShot(KeySound);
			foundkey3=true;
			PlayerPrefs.SetInt("foundkey",3);
			Debug.Log("collided");
			foundkey_coll_3=true;
			PlayerPrefs.SetInt("foundkeycoll",3);
			foundkey_coll_2=false;
			Destroy(col.gameObject);
			foundkeygui3=true;
			yield return new WaitForSeconds(2);
			foundkeygui3=false;
			yield break;
		}
		// The else binds to the inner if, so it runs only for this door's trigger when the key is
		// not held. An opened door clears its key flag, so touching the trigger again shows the
		// missing-key message.
		if(col.collider.name=="DoorTrigger1")	
				if(foundkey1){
					audio.PlayOneShot(DoorSound);
					// Opening is recorded only as this PlayerPrefs flag; the trigger object is not
					// destroyed.
					PlayerPrefs.SetInt("1keyfound",1);
					foundkey1=false;
					
				
				}
				else {
					nokeyfound=true;
					yield return new WaitForSeconds(2);
					Debug.Log("not tiggered");
					nokeyfound=false;
					
					
					
					}
		if(col.collider.name=="DoorTrigger2")	
				if(foundkey2){
					audio.PlayOneShot(DoorSound);
					PlayerPrefs.SetInt("2keyfound",1);
					foundkey2=false;
					
				
				}	
		
				else {
					nokeyfound=true;
					yield return new WaitForSeconds(2);
					Debug.Log("not tiggered");
					nokeyfound=false;
					
					
					
					}
		if(col.collider.name=="DoorTrigger3")	
				if(foundkey3){
					audio.PlayOneShot(DoorSound);
					PlayerPrefs.SetInt("3keyfound",1);
					foundkey3=false;
					
				
				}
				else {
					nokeyfound=true;
					yield return new WaitForSeconds(2);
					Debug.Log("not tiggered");
					nokeyfound=false;
					
					
					
					}
		// Reaching the end trigger loads Level5 with no check on keys or doors.
		if(col.collider.name=="Level4End")	
				
			Application.LoadLevel("Level5");
	}
	
	
	void Start () {
	
	
		// Held keys are restored cumulatively. A saved value of 2 marks keys 1 and 2 as held and
		// enters the second stage, and 3 marks all three and the third stage. Any other value
		// leaves the flags as they are.
		if(PlayerPrefs.GetInt("foundkey") == 1)
		{
			foundkey1=true;
			foundkey_Coll_1=true;
		}
		else if(PlayerPrefs.GetInt("foundkey") == 2)
		{
			foundkey2=true;
			foundkey1=true;
			foundkey_coll_2=true;
		
		}
		else if(PlayerPrefs.GetInt("foundkey") == 3)
		{
			foundkey3=true;
			foundkey2=true;
			foundkey1=true;
			foundkey_coll_3=true;
		
		}
	}
	void Update () {
	}
	
	void OnGUI(){
		

		// This sets the shared default skin's label size, while every message below is drawn with
		// the label style sized to screen height/20.
		GUI.skin.label.fontSize=50;
		label.fontSize=Screen.height/20;
			// Each message has its own if, so messages active at once are drawn over each other in
			// the same rect.
			if(KeysForDoors)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Find 3 keys for 3 Doors",label);
					
			if(EvnRtOdLt)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Even is Right&Odd is Left",label);
			
			if(NoLeft)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Dont Go Left",label);
			
			if(Take25)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Take 25",label);
			
			if(Take22)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Go 2&2",label);
			
			if(Take306)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Go 30/6 for door1",label);
			if(WrongTurn)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"OOPS!!You Took WrongTurn",label);
			if(afterwrong)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"GO 2,5,1,3,4 to escape..!!",label);
			
			if(foundkeygui)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Yahoo!! First key found",label);
	
			if(foundkeygui2)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Yahoo!!Second key found",label);
			
			if(foundkeygui3)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Yahoo!!Final key found",label);
			
			if(nokeyfound)
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Don't have key for door",label);
		}
}
