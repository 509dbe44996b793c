/*
 * Shows short arithmetic clues when this body enters named trigger objects. OnTriggerEnter runs as
 * a coroutine: a clue trigger raises its public flag, question triggers also pick a random
 * QuesVal, and after two seconds the flag is cleared and the trigger destroyed. OnGUI draws the
 * text for whichever flag is raised. The three gravity triggers only set PlayerPrefs flags.
 */
using UnityEngine;
using System.Collections;

public class Level3trg : MonoBehaviour {
	
	
	public 	GUIStyle label;
	public bool NotTrue;
	public bool ques1;
	public bool ques2;
	public bool ques3;
	public bool ques4;
	public bool ques5;
	public bool ques6;
	public bool TrueFalse;
	public int QuesVal;
	/// <summary>
	/// Question triggers index Right with Random.Range(0,5) and Left with Random.Range(0,3). The
	/// integer overload excludes its upper bound, giving 0 to 4 and 0 to 2, both inside these
	/// arrays.
	/// </summary>
	public string[] Right={"46 mod 7","52-36+12","5*6/15","(55/11)+5","(26*2)+6","(42/6)+(6/3)"};
	public string[] Left={"(87 mod 9)+3","(12*5)+3","(55/11)+6","(42/6)+(6/2)"};
	

	IEnumerator OnTriggerEnter (Collider col) {
	
		if(col.collider.name=="GrvTrg1")
			PlayerPrefs.SetInt("Lev3GrvTrg1",1);
		else if (col.collider.name=="GrvTrg2")
			PlayerPrefs.SetInt("Lev3GrvTrg2",1);
		else if (col.collider.name=="GrvTrg3")
			PlayerPrefs.SetInt("Lev3GrvTrg3",1);
		else{
			if(col.collider.name=="NotTrue")
				if(!(rigidbody.constantForce.force.z<=0)){
					NotTrue=true;
					yield return new WaitForSeconds(2);
					NotTrue=false;
					Destroy(col.gameObject);
					yield break;
				
				}
		////=======Question1==========//////
			if(col.collider.name=="ques1")
				if(!(rigidbody.constantForce.force.z<=0)){
					ques1=true;
					QuesVal=Random.Range(0,5);
					yield return new WaitForSeconds(2);
					ques1=false;
					Destroy(col.gameObject);
					yield break;
				
				}
			if(col.collider.name=="ques2")
				if(!(rigidbody.constantForce.force.z<=0)){
					ques2=true;
					
					QuesVal=Random.Range(0,5);
					yield return new WaitForSeconds(2);
					ques2=false;
					Destroy(col.gameObject);
					yield break;
				
				}
			if(col.collider.name=="ques3")
				if(!(rigidbody.constantForce.force.z>=0)){
					ques3=true;
					
					QuesVal=Random.Range(0,5);
					yield return new WaitForSeconds(2);
					ques3=false;
					Destroy(col.gameObject);
					yield break;
				
				}
		///////=========QUESTION2=========////
			if(col.collider.name=="ques4")
				if(!(rigidbody.constantForce.force.x<=0)){
					ques4=true;
					
					QuesVal=Random.Range(0,3);
					yield return new WaitForSeconds(2);
					ques4=false;
					Destroy(col.gameObject);
					yield break;
				
				}
			if(col.collider.name=="ques5")
				if(!(rigidbody.constantForce.force.x<=0)){
					ques5=true;
					
					QuesVal=Random.Range(0,5);
					yield return new WaitForSeconds(2);
					ques5=false;
					Destroy(col.gameObject);
					yield break;
				
				}
			if(col.collider.name=="ques6")
				if(!(rigidbody.constantForce.force.z>=0)){
					ques6=true;
					
					QuesVal=Random.Range(0,3);
					yield return new WaitForSeconds(2);
					ques6=false;
					Destroy(col.gameObject);
					yield break;
				
				}
			if(col.collider.name=="True/False"){
					TrueFalse=true;
				yield return new WaitForSeconds(2);
					TrueFalse=false;
					Destroy(col.gameObject);
				
				}
				}
	}
	void Start () {
	
	
	}
	void Update () {
	}
	
	void OnGUI(){
		// Integer division sizes the font to the screen: a 1080-pixel-high screen gives 1080/20 =
		// 54.
		label.fontSize=Screen.height/20;
			// The else-if chain draws at most one of NotTrue and ques1 to ques6 per frame, taking
			// the first raised flag in this order, and each question branch also logs QuesVal
			// every frame.
			if(NotTrue){
				// Every label uses this rect. On a 1920x1080 screen x ≈ 1454.5 and y ≈ 142.5,
				// while width ≈ -1090.9 and height ≈ -111.0 are negative, so xMax ≈ 363.6 lies
				// left of x and yMax ≈ 31.5 lies above y.
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"0",label);
				
					}
		else if (ques1){
		Debug.Log(QuesVal);
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),Right[QuesVal],label);
			
		}
		
		else if (ques2){
			Debug.Log(QuesVal);
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),Right[QuesVal],label);
				
		}
		else if (ques3){
			Debug.Log(QuesVal);
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),Right[QuesVal],label);
		}
		else if (ques4){
			Debug.Log(QuesVal);
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),Left[QuesVal],label);
				}
		else if (ques5){
			Debug.Log(QuesVal);
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),Right[QuesVal],label);
				}
		else if (ques6){
		Debug.Log(QuesVal);
				GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),Left[QuesVal],label);
				}
		// This check stands apart from the chain above, so the TrueFalse hint can draw over
		// another label in the same rect.
		if(TrueFalse)
		GUI.Label( new Rect(Screen.width/1.32f,(Screen.height/7.58f),(Screen.width/-1.76f),(Screen.height/-9.73f)),"Even is Right and odd is left",label);
	}
}
