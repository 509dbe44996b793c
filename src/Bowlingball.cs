/*
 * Runs a bowling mini-game in which ChoiceCount steps each throw through a start prompt (0),
 * tapping the lane to place the ball (1), stopping a sweeping power pointer (2), stopping a
 * sweeping spin pointer (3) and launch (4). OnGUI draws the controls and advances the step on each
 * press. Update sweeps the pointers and, at step 4, writes power and spin into the z components of
 * the ball's ConstantForce. Trigger colliders the ball reaches set CanReplace and PinFallen after
 * a delay, and Update then counts fallen pins before it either resets for another ball or ends the
 * game. The remaining strike count persists in PlayerPrefs under StrikesRem across scene reloads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bowlingball : MonoBehaviour
{
	//bowling
	public GUIStyle style;
	public GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle style3;
	public GUIStyle style4;
	public AudioClip RollingSound;
	public AudioClip PinsTouch;
	public AudioClip Button;
	public AudioClip Yeah;
	
	public GUIStyle menu;
	public GUIStyle label;
	public GUIStyle button;
	public GUIStyle label2;
	public GUIStyle button2;
	
	public float x;
	public float y;
	public float wid;
	public float hei;
	public GameObject ball;
	
	//bowling

    public float rectx;
    public float recty;
    public float recwid;
    public float rechite;

    public float rectx_1;
    public float recty_1;
    public float recwid_1;
    public float rechite_1;

    public float pwry;
    public float spny;
    public float touchhint_x;
    public float touchhint_y;
    public float touchhint_wid;
    public float touchhint_hit;
    public float ptr1_x;
    public float ptr1_y;

    public float ptr2_x;
    public float ptr2_y;
    public float ptrwid;
    public float ptrhite;
    public float ptr1_val;
    public float ptr2_val;
    public float pbtnx;
    public float pbtny;
    public float spnbtnx;
    public float spnbtny;
    public bool touchhint;
    public bool reverse;
    public bool reverse_1;
    public bool ValRcvd;
    public bool ValRcvd_Spn;
    public bool ShowPwrBtn = true;
    public bool ShowSpnBtn = true;
    public bool CanReplace;
    public bool GameOver;
    public bool PinFallen;
    public bool Striken;
    public bool StrikeSound;
	
	// Starting Hint
	public bool StartHint;
	
	/// <summary>
	/// Held as object and read back through Convert.ToSingle, so it works with both the int 0
	/// stored on a reset and the float stored by a SET press.
	/// </summary>
	public object BallForce;
	public object BallSpin;
	public float MouseRatio;
	public float BallX;
	public float BallY;
	public float BallZ;
	public int ChoiceCount;
	public int BallNumber;
	public int StrikesRem;
	
	public GameObject[] pins;
	public int fallen;
	/// <summary>
	/// Compared against pin height times 1000, so a pin counts as fallen once its y drops below
	/// -0.11.
	/// </summary>
	public float threshold = -110;
	public float PrePos;
	
	public GameObject cam;
	
	private Ray ray;
	private RaycastHit hit;
		
	public void Start ()
	{
		// initialisation
        StartHint = true;
		// Both pointers start at the left edge of their bars.
		ptr1_x = Screen.width / rectx;
        ptr2_x = Screen.width / rectx_1;
        BallForce = 0;
        BallSpin = 0;
        ChoiceCount = 0;
		BallNumber = 1;
		fallen = 0;
		// An unset key reads 3, so a first launch asks for the three strikes.
		StrikesRem = PlayerPrefs.GetInt("StrikesRem", 3);
		Debug.Log (StrikesRem+"ss");
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so the waits delay only the flag setting and not the frame.
	/// Checker1 and Checker both end a throw, after 5 and 2 seconds. CheckerCam plays the camera
	/// animation and Checker2 plays the pin sound.
	/// </summary>
	public IEnumerator OnTriggerEnter ( Collider col)
	{
        if (col.collider.name == "Checker1")
        {
           Debug.Log("replaced");
           yield return new WaitForSeconds(5);
           CanReplace = true;
           PinFallen = true;
           StartHint = true;
           StrikeSound = true;

       }
		if(col.collider.name == "CheckerCam")
		{
			cam.animation.Play();
		}
        else if (col.collider.name == "Checker")
        {
              Debug.Log("replaced");
              yield return new WaitForSeconds(2);
              CanReplace = true;
              PinFallen = true;
              StartHint = true;
        }
		if(col.collider.name == "Checker2")
		{
			audio.PlayOneShot(PinsTouch);
		}
    }
	
	public void PinsFallen ()
	{
		// Runs every frame but does work only after a throw ends. Counted pins move to y = -2,
		// which still passes the threshold, so later checks count them again; fallen therefore
		// reaches 10 once ten pins are down, whichever ball knocked them over.
		if(PinFallen == true)
		{
			
		for (var i = 0; i < pins.Length; i++) 
		{
			PrePos = pins[i].transform.position.y;
            if ((pins[i].transform.position.y)*1000 < threshold)
            {
                fallen += 1;
				var position = pins[i].transform.position;
				position.y = -2;
				pins[i].transform.position = position;
				Debug.Log(fallen);
				if (fallen == 10)
				{
				audio.PlayOneShot(Yeah);
				Striken = true;
				}
            }
        }
        
        // Resetting the counter makes the next check start from zero.
        PinFallen = false;
        fallen = 0;
		}
    }
	
	
	public void Update ()
	{
        // Pins are counted before the replace step, so Striken is already set when the end of the
        // third throw is checked for game over.
        PinsFallen ();
		
		if(CanReplace)
		{
			// BallNumber starts at 1 and grows here after the first and second throws. The end of
			// the third throw therefore falls to the else branch, which sets GameOver if there was
			// no strike.
			if (BallNumber < 3)
			{
				audio.clip = RollingSound;
				audio.Stop();
				BallNumber ++;
				ChoiceCount = 0;
			// Clearing the z force and torque stops the constant push before the ball goes back to
			// its fixed start point and the camera z is reset.
			var force = ball.constantForce.force;
			force.z = 0;
            ball.constantForce.force = force;

			var torque = ball.constantForce.torque;
			torque.z = 0;
            ball.constantForce.torque = torque;
			
			CanReplace = false;

            ShowPwrBtn = true;
            ShowSpnBtn = true;
            BallForce = 0;
            BallSpin = 0;
            ValRcvd = false;
            ValRcvd_Spn = false;
            touchhint = true;

			//Setting the position of Ball and Cam again
			var positionX = ball.transform.position;
			positionX.x = 0.05839473f;
			ball.transform.position = positionX;
			
			var positionY = ball.transform.position;
			positionY.y = -0.1190466f;
			ball.transform.position = positionY;
			
			var positionZ = ball.transform.position;
			positionZ.z = -2.024748f;
			ball.transform.position = positionZ;
			
			var camPosition = cam.transform.position;
			camPosition.z = -3.398921f;
			cam.transform.position = camPosition;
			}
            else if (!Striken)
            {
                GameOver = true;
            }
		}
		
		// At most one of these moves a pointer on a given frame, because they need ChoiceCount 2
		// and 3 respectively.
		ForceValue ();
        SpinValue ();
        // Step 4 is reached after both SET presses. ChoiceCount returns to 0 here, so no meter
        // sweeps while the ball rolls.
        if (ChoiceCount == 4)
        {
            ChoiceCount = 0;
			var torque = ball.constantForce.torque;
			torque.z = System.Convert.ToSingle(BallSpin);
            ball.constantForce.torque = torque;
			var force = ball.constantForce.force;
			force.z = System.Convert.ToSingle(BallForce);
            ball.constantForce.force = force;
            audio.PlayOneShot(RollingSound);
        }
    }

    /// <summary>
    /// Sweeps ptr1_x across the power bar, between Screen.width / rectx and that value plus
    /// Screen.width / recwid, by one fortieth of the bar width each frame. For example, a width of
    /// 800 with rectx 4 and recwid 2 gives a bar from 200 to 600 and a 10-pixel step. Reaching the
    /// right end sets reverse, and reaching the left end clears it.
    /// </summary>
    public void ForceValue()
    {
        if (!ValRcvd && ChoiceCount == 2)
        {
            if (!(ptr1_x >= (Screen.width / rectx + (Screen.width / recwid))) && !reverse)
            {
                ptr1_x += ((Screen.width / recwid) / 40);
                reverse = false;
            }
            else if (!(ptr1_x <= Screen.width / rectx))
            {
                reverse = true;
                ptr1_x -= ((Screen.width / recwid) / 40);
            }
            else
                reverse = false;
        }
    }

    /// <summary>
    /// The same sweep as ForceValue, applied to ptr2_x over the spin bar and using reverse_1.
    /// </summary>
    public void SpinValue()
    {
        if (!ValRcvd_Spn && ChoiceCount == 3)
        {
            if (!(ptr2_x >= (Screen.width / rectx_1 + (Screen.width / recwid_1))) && !reverse_1)
            {
                ptr2_x += ((Screen.width / recwid_1) / 40);
                reverse_1 = false;
            }
            else if (!(ptr2_x <= (Screen.width / rectx_1)))
            {
                reverse_1 = true;
                ptr2_x -= ((Screen.width / recwid_1) / 40);
            }
            else
                reverse_1 = false;
        }
    }
	
	public void OnGUI ()
	{
		GUI.skin.label.fontSize = 40;
		// Screen.width / 20 is integer division, so an 800-pixel-wide screen gives size 40.
		label.fontSize = Screen.width/20;
		button.fontSize = Screen.width/20;
		button2.fontSize = Screen.width/20;
		style.fontSize = Screen.width/20;
		
		if(GUI.Button(new Rect(Screen.width/2.21f,Screen.height/79.58f,Screen.width/8.22f,Screen.width/8.22f),string.Empty,menu))
		{
			Application.LoadLevel("MainMenu");
			audio.PlayOneShot(Button);
		}
		
		if(StartHint && ChoiceCount == 0)
		{
			GUI.Label(new Rect(Screen.width/6.95f,Screen.height/3.28f,Screen.width/1.33f,Screen.height/5.77f), "Get "+StrikesRem+" more continous strikes to \n find address",label);
			
			if(GUI.Button(new Rect(Screen.width/2.59f,Screen.height/1.82f,Screen.width/4.8f,Screen.height/7.73f),"START",button))
			{
               touchhint = true;
               StartHint = false;
			   ChoiceCount ++;
			   audio.PlayOneShot(Button);
			}
		}
		
		if(touchhint == true && ChoiceCount == 1)
        {
			// The wide bottom button only catches the tap; the ball position comes from a ray
			// through the mouse point into the scene. If the ray hits nothing, the previous BallX
			// and BallY are reused.
			if(GUI.Button(new Rect(Screen.width/3.5f, Screen.height - (Screen.height/8), Screen.width/2.5f, Screen.height/10),string.Empty,style4 ))
			{
				audio.PlayOneShot(Button);
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
				if(Physics.Raycast(ray, out hit))
				{
					BallX = hit.point.x;
					BallY = hit.point.y;
					BallZ = -2;
				}
			
				// The placement is accepted only for x strictly between -0.63 and 0.8. Outside
				// that range the step stays at 1 and the player taps again.
				if(!(BallX <= -0.63f) && !(BallX >= 0.8f))
				{
					var positionX = ball.transform.position;
					positionX.x = BallX;
					ball.transform.position = positionX;
			
					var positionY = ball.transform.position;
					positionY.y = BallY;
					ball.transform.position = positionY;
					
					var positionZ = ball.transform.position;
					positionZ.z = BallZ;
					ball.transform.position = positionZ;
				
					// BallForce and BallSpin are still 0 at this step, so these writes leave the
					// ball unpushed at its new spot.
					var force = ball.constantForce.force;
					force.z = System.Convert.ToSingle(BallForce);
            		ball.constantForce.force = force;

					var torque = ball.constantForce.torque;
					torque.z = System.Convert.ToSingle(BallSpin);
            		ball.constantForce.torque = torque;
					
					touchhint = false;
                    ChoiceCount ++;
				}
					
			}
		}
		 
        if (GameOver == true)
        {
            touchhint = false;
			GUI.Label(new Rect(Screen.width/6.95f,Screen.height/3.28f,Screen.width/1.33f,Screen.height/5.77f), "GAME OVER..!",label);

			if(GUI.Button(new Rect(Screen.width/2.98f,Screen.height/1.88f,Screen.width/3.1f,Screen.height/5.61f),"REPLAY..!!",button))
			{
				// Losing resets the count to three and saves it before the reload, so Start reads
				// 3.
				StrikesRem = 3;
				audio.PlayOneShot(Button);
				PlayerPrefs.SetInt("StrikesRem",StrikesRem);
				Application.LoadLevel("Level5_1");
			}
        }
		
		if(Striken)
		{
			touchhint = false;
			GUI.Label(new Rect(Screen.width/6.95f,Screen.height/3.28f,Screen.width/1.33f,Screen.height/5.77f), "STRIKEEY..!",label);

			if(GUI.Button(new Rect(Screen.width/2.98f,Screen.height/1.88f,Screen.width/3.1f,Screen.height/5.61f),"REPLAY..!!",button))
			{
				// A strike lowers the saved count by one, and the reloaded scene reads it in
				// Start.
				StrikesRem --;
				audio.PlayOneShot(Button);
				PlayerPrefs.SetInt("StrikesRem",StrikesRem);
				Application.LoadLevel("Level5_1");
			}
		}
		
		// While the count is 0, this block clears the strike and hides the prompts on every GUI
		// pass. NEXT stores BowlingCompleted before loading the next scene.
		if(StrikesRem == 0)
		{
			Striken = false;
			ShowPwrBtn = false;
			ShowSpnBtn = false;
			StartHint = false;
			GUI.Label(new Rect(0,Screen.height/2,Screen.width,Screen.height/4), "Go through old pool bridge \n to LIVE-IN club",label);
			
			if(GUI.Button(new Rect(Screen.width/2,Screen.height/3.54f,Screen.width/4.49f,Screen.height/6.59f),"NEXT",button))
			{
				audio.PlayOneShot(Button);
				PlayerPrefs.SetInt("BowlingCompleted",1);
				Application.LoadLevel("Level5");
			}
		}

        // All sizes divide the screen size by the inspector values, so the bars scale with the
        // screen.
        GUI.Label(new Rect(Screen.width / rectx, Screen.height / recty, Screen.width / recwid, Screen.height / rechite),string.Empty, style1);
        GUI.Label(new Rect(Screen.width / rectx_1, Screen.height / recty_1, Screen.width / recwid_1, Screen.height / rechite_1), string.Empty, style2);

        GUI.Label(new Rect(Screen.width / rectx, Screen.height / pwry, Screen.width / recwid, Screen.height / rechite),"Power",style);
        GUI.Label(new Rect(Screen.width / rectx_1, Screen.height / spny, Screen.width / recwid_1, Screen.height / rechite_1),"Spin", style);

        GUI.Label(new Rect(ptr1_x, Screen.height / 5.11f, Screen.width / ptrwid, Screen.height / ptrhite), string.Empty, style3);
        GUI.Label(new Rect(ptr2_x, Screen.height / 5.11f, Screen.width / ptrwid, Screen.height / ptrhite), string.Empty, style3);

        if (ShowPwrBtn && ChoiceCount == 2)
        {
            if (GUI.Button(new Rect(Screen.width / 13.97f, Screen.height / 3.54f, Screen.width / 4.49f, Screen.height / 6.59f),"SET",button2))
            {
                audio.PlayOneShot(Button);
                // Power peaks near the middle of the bar. With a bar from 200 to 600, ptr1_x 400
                // gives (600 - 400) / 10 = 20, 390 gives 190 / 7.5 ≈ 25.3, 500 gives 10, and 300
                // gives about 13.3.
                if (ptr1_x >= (Screen.width / rectx + (Screen.width / recwid) / 2))
                {
                    BallForce = (Screen.width / rectx + (Screen.width / recwid) - ptr1_x) / 10;
                }
                else           
                {
                    BallForce = (ptr1_x - Screen.width / rectx) / 7.5f;
                }
				ChoiceCount++;
                ValRcvd = true;
                ShowPwrBtn = false;
            }
        }
        if (ShowSpnBtn && ChoiceCount == 3)
        {
            if (GUI.Button(new Rect(Screen.width / 1.45f, Screen.height / 3.54f, Screen.width / 4.49f, Screen.height / 6.59f),"SET",button2))
            {
                ValRcvd_Spn = true;
                audio.PlayOneShot(Button);
                // Spin is the pointer's offset from the bar centre, negated and divided by 500.
                // With a bar from 400 to 600 (centre 500), ptr2_x 550 gives -0.1 and 450 gives
                // 0.1.
                BallSpin = -(ptr2_x - (Screen.width / rectx_1 + (Screen.width / recwid_1) / 2)) / 500;
				ChoiceCount++;
                Debug.Log(Screen.width / rectx_1);
                Debug.Log(ptr2_x);
                Debug.Log(BallSpin);
                ShowSpnBtn = false;
            }
        }
    }
}
