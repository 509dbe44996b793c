/*
 * Drives a touch-controlled runner that moves along one of four horizontal directions under a
 * constant force. Swipe events from FingerGestures only set pending flags and timestamps. Update
 * consumes those flags according to the axis the body is currently moving along, applying jumps,
 * slides and 90-degree turns, and adds sideways tilt steering from the accelerometer. A counter
 * kept in PlayerPrefs under "lifes" picks the spawn pose in Start, and each death writes it back
 * and reloads scene 1, so the counter goes up by one per attempt. Trigger volumes arm a
 * per-attempt fall flag that the collapse coroutines use to detect that the runner has stopped,
 * and OnGUI shows the lives left plus GO, pause, play and menu buttons that switch Time.timeScale
 * between 0 and 1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class PlayerControlTouch : MonoBehaviour
{
	/// <summary>
	/// Attempt number for this scene load, 1 to 3 while playing. It selects the spawn pose in Start
	/// and the collapse coroutine Update runs, and the lives shown are 4 minus it.
	/// </summary>
	public int lifecount;
	/// <summary>
	/// Recomputed from lifecount in every OnGUI call, so any other value written here is
	/// overwritten.
	/// </summary>
	public int lives;
	public GameObject StartingDoor;
	public AudioClip JumpSound;
	public AudioClip ButtonSound;
	public AudioClip DieSound;
	public GUIStyle button;
	public GUIStyle pause;
	public GUIStyle menu;
	public GUIStyle play;
	public GUIStyle style;
	public float x;
	public float y;
	public float wid;
	public float hei;
	public float fon;
	public float PreVel;
	public float maxspeed;
	/// <summary>
	/// Size of the constant driving force. Turns move it from one horizontal axis to the other,
	/// with the sign of the new heading.
	/// </summary>
	public float minforce;
	/// <summary>
	/// Scratch value that holds the speed along the old axis during a turn, so that speed can be
	/// reapplied along the new axis.
	/// </summary>
	public float minvelocity;
	public bool jumpable;
	public bool canslide;
	/// <summary>
	/// Armed by the scoreset trigger and read by collapsing. fallcheck1 and fallcheck2 do the same
	/// for scoreset1 with collapsing1 and scoreset2 with collapsing2, one pair per attempt number.
	/// </summary>
	public bool fallcheck;
	public bool fallcheck1;
	public bool fallcheck2;
	public float maxtime;
	public bool showgameover;
	public bool enablelife2;
	public bool enablelife1;
	public bool enablelife3;
	public bool EnableMenuButton;
	/// <summary>
	/// PlayButton and PauseButton choose which of the two overlapping top-left buttons OnGUI draws,
	/// and each click swaps them.
	/// </summary>
	public bool PlayButton;
	public bool PauseButton;
	/// <summary>
	/// Pending swipe requests, set by the swipe handler and cleared by Update when it applies them.
	/// While a flag is set, further swipes in that direction are ignored.
	/// </summary>
	public bool CanUp;
	public bool CanDown;
	public bool CanLeft;
	public bool CanRight;
	public int speed;
	/// <summary>
	/// Time.time stamps per swipe direction: Pre* holds the last accepted swipe and Curr* the
	/// latest one. The swipe handler uses them for its cooldowns.
	/// </summary>
	public float CurrTimeR;
	public float PreTimeR;
	public float CurrTimeL;
	public float PreTimeL;
	public float CurrTimeU;
	public float PreTimeU;
	public float CurrTimeD;
	public float PreTimeD;
	/// <summary>
	/// Scratch gaps in seconds: diff is the time since the previous accepted swipe of the same
	/// kind, and DownDiff is the time since the last down swipe.
	/// </summary>
	public float diff;
	public float DownDiff;
	/// <summary>
	/// Update copies the current time here each frame after the first second, and Sliding compares
	/// it with PreTimeD to choose the collider size.
	/// </summary>
	public float SlideTimeNow;
	/// <summary>
	/// True when an up swipe came within one second of the last down swipe. This makes jump queue
	/// its animation behind the slide instead of cutting it off.
	/// </summary>
	public bool JumpAnim;
	public int jumpSpeed;

	/// <summary>
	/// Defaults assigned before Unity applies any serialized Inspector values to the public fields.
	/// </summary>
	public PlayerControlTouch()
	{
		this.maxspeed = 7f;
		this.maxtime = 1.5f;
		this.speed = 10;
		this.SlideTimeNow = 1f;
	}

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps the static event from calling into a
	/// disabled or destroyed component.
	/// </summary>
	public virtual void OnEnable()
	{
		FingerGestures.OnFingerSwipe += this.FingerGestures_OnFingerSwipe;
	}

	public virtual void OnDisable()
	{
		FingerGestures.OnFingerSwipe -= this.FingerGestures_OnFingerSwipe;
	}

	/// <summary>
	/// Runs as a coroutine so the scoreset and scoreset2 cases can wait a second before starting
	/// the door animation. The fall flag is set at once, so the collapse check is armed
	/// immediately, and each trigger object is destroyed after use so it fires only once.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.collider.name == "scoreset")
		{
			this.fallcheck = true;
			yield return new WaitForSeconds(1f);
			((UnityEngine.Animation)this.StartingDoor.GetComponent(typeof(UnityEngine.Animation))).enabled = true;
			UnityEngine.Object.Destroy(col.gameObject);
		}
		else if (col.collider.name == "scoreset1")
		{
			this.fallcheck1 = true;
			((UnityEngine.Animation)this.StartingDoor.GetComponent(typeof(UnityEngine.Animation))).enabled = true;
			UnityEngine.Object.Destroy(col.gameObject);
		}
		else if (col.collider.name == "scoreset2")
		{
			this.fallcheck2 = true;
			yield return new WaitForSeconds(1f);
			((UnityEngine.Animation)this.StartingDoor.GetComponent(typeof(UnityEngine.Animation))).enabled = true;
			UnityEngine.Object.Destroy(col.gameObject);
		}
		else if (col.collider.name == "LevelComplete")
		{
			// Calling OnDisable directly only unsubscribes from swipes. The component stays
			// enabled, so Update keeps running and any flag already pending is still applied.
			this.OnDisable();
		}
	}

	public virtual void Start()
	{
		// GetInt returns 0 when the key is absent, so a fresh game starts at attempt 1. Example:
		// after two deaths the stored value is 2, giving lifecount 3. After a third death it is 3,
		// giving 4, which resets the key and loads scene 0.
		this.lifecount = PlayerPrefs.GetInt("lifes");
		this.lifecount++;
		this.EnableMenuButton = false;
		if (this.lifecount > 3)
		{
			this.showgameover = false;
			PlayerPrefs.SetInt("lifes", 0);
			Application.LoadLevel(0);
		}
		else
		{
			// Each attempt places the runner at its own fixed start point and aims the constant
			// force along one axis, with the matching run clip: attempt 1 along +z, attempt 2
			// along +x, attempt 3 along -x. Time stays frozen until the GO button in OnGUI is
			// pressed.
			if (this.lifecount == 1)
			{
				this.enablelife1 = true;
				Time.timeScale = 0f;
				Vector3 position = this.transform.position;
				position.x = 1797.934f;
				this.transform.position = position;
				Vector3 position2 = this.transform.position;
				position2.y = 0.55f;
				this.transform.position = position2;
				Vector3 position3 = this.transform.position;
				position3.z = -20.71f;
				this.transform.position = position3;
				// Vector3 is a struct, so each component change is made on a copy and written back
				// through the property.
				Vector3 force = this.rigidbody.constantForce.force;
				force.x = 0f;
				this.rigidbody.constantForce.force = force;
				Vector3 force2 = this.rigidbody.constantForce.force;
				force2.z = this.minforce;
				this.rigidbody.constantForce.force = force2;
				Vector3 velocity = this.rigidbody.velocity;
				velocity.z = 0f;
				this.rigidbody.velocity = velocity;
				this.animation.Play("Runinunity_1");
			}
			else if (this.lifecount == 2)
			{
				this.enablelife2 = true;
				Time.timeScale = 0f;
				Vector3 position4 = this.transform.position;
				position4.x = 1794f;
				this.transform.position = position4;
				Vector3 position5 = this.transform.position;
				position5.y = 0.95f;
				this.transform.position = position5;
				Vector3 position6 = this.transform.position;
				position6.z = 3.02f;
				this.transform.position = position6;
				Vector3 force3 = this.rigidbody.constantForce.force;
				force3.z = 0f;
				this.rigidbody.constantForce.force = force3;
				Vector3 force4 = this.rigidbody.constantForce.force;
				force4.x = this.minforce;
				this.rigidbody.constantForce.force = force4;
				this.animation.Play("Runinunityx_1");
			}
			else if (this.lifecount == 3)
			{
				this.enablelife3 = true;
				Time.timeScale = 0f;
				Vector3 position7 = this.transform.position;
				position7.x = 1802f;
				this.transform.position = position7;
				Vector3 position8 = this.transform.position;
				position8.y = 0.95f;
				this.transform.position = position8;
				Vector3 position9 = this.transform.position;
				position9.z = -0.738f;
				this.transform.position = position9;
				Vector3 force5 = this.rigidbody.constantForce.force;
				force5.z = 0f;
				this.rigidbody.constantForce.force = force5;
				Vector3 force6 = this.rigidbody.constantForce.force;
				force6.x = -this.minforce;
				this.rigidbody.constantForce.force = force6;
				this.animation.Play("Runinunitynx_1");
			}
		}
		// Clip speeds are set by name after whichever branch ran: turns play slowly at 0.1 and run
		// cycles faster at 1.8.
		this.animation["Runinunity_1"].speed = 1.8f;
		this.animation["Runinunitynz_1"].speed = 1.8f;
		this.animation["Runinunityx_1"].speed = 1.8f;
		this.animation["Runinunitynx_1"].speed = 1.8f;
		this.animation["turnrightx"].speed = 0.1f;
		this.animation["turnrightnx"].speed = 0.1f;
		this.animation["turnrightz"].speed = 0.1f;
		this.animation["turnrightnz"].speed = 0.1f;
		this.animation["turnleftx"].speed = 0.1f;
		this.animation["turnleftnx"].speed = 0.1f;
		this.animation["turnleftz"].speed = 0.1f;
		this.animation["turnleftnz"].speed = 0.1f;
		this.animation["jump_1"].speed = 0.7f;
		this.animation["slide_1"].speed = 1f;
		this.jumpable = true;
		this.canslide = true;
	}

	/// <summary>
	/// Adds jumpSpeed to the vertical velocity rather than replacing it. With JumpAnim set, the
	/// jump clip is queued to start after the clips now playing finish, so a slide started just
	/// before is not cut off, and JumpAnim is then cleared. Otherwise the jump clip starts at once
	/// and stops every other clip.
	/// </summary>
	public virtual void jump()
	{
		if (this.JumpAnim)
		{
			this.animation.PlayQueued("jump_1", QueueMode.CompleteOthers);
			this.gameObject.rigidbody.velocity += new Vector3(0f, this.jumpSpeed, 0f);
			this.JumpAnim = false;
			this.audio.PlayOneShot(this.JumpSound);
		}
		else
		{
			this.animation.Play("jump_1", PlayMode.StopAll);
			this.gameObject.rigidbody.velocity += new Vector3(0f, this.jumpSpeed, 0f);
			this.audio.PlayOneShot(this.JumpSound);
		}
	}

	/// <summary>
	/// Shrinks the capsule collider to a tenth of its normal height and centre for half a second
	/// after the last down swipe, then restores it. Update calls this every frame after the first
	/// second, so the restore happens on its own. Example: after a down swipe at 10.0 s, the gap at
	/// 10.3 s is 0.3 and the collider is small; at 10.6 s it is back to 0.018 high.
	/// </summary>
	public virtual void Sliding()
	{
		CapsuleCollider capsuleCollider = (CapsuleCollider)this.rigidbody.GetComponent(typeof(CapsuleCollider));
		if (this.SlideTimeNow - this.PreTimeD < 0.5f)
		{
			Vector3 center = capsuleCollider.center;
			center.y = 0.0008f;
			capsuleCollider.center = center;
			capsuleCollider.height = 0.0018f;
		}
		else
		{
			Vector3 center2 = capsuleCollider.center;
			center2.y = 0.008f;
			capsuleCollider.center = center2;
			capsuleCollider.height = 0.018f;
		}
	}

	/// <summary>
	/// Update starts this every frame while lifecount is 1. The floored squared speed is 0 only
	/// when the speed is below 1; for example velocity (0.5, 0, 0.7) gives 0.74, which floors to 0.
	/// Clearing fallcheck before the wait stops coroutines started on later frames from repeating
	/// the death. After 0.9 s the attempt number is saved and scene 1 reloads, where Start adds one
	/// to it.
	/// </summary>
	public virtual IEnumerator collapsing()
	{
		if (Mathf.Floor(this.rigidbody.velocity.sqrMagnitude) == 0f && this.fallcheck)
		{
			this.audio.PlayOneShot(this.DieSound);
			this.fallcheck = false;
			this.animation.Play("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt("lifes", this.lifecount);
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// Same death check as collapsing, for attempt 2 and the flag armed by scoreset1.
	/// </summary>
	public virtual IEnumerator collapsing1()
	{
		if (Mathf.Floor(this.rigidbody.velocity.sqrMagnitude) == 0f && this.fallcheck1)
		{
			this.audio.PlayOneShot(this.DieSound);
			this.fallcheck1 = false;
			this.animation.Play("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt("lifes", this.lifecount);
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// Same death check as collapsing, for attempt 3 and the flag armed by scoreset2.
	/// </summary>
	public virtual IEnumerator collapsing2()
	{
		if (Mathf.Floor(this.rigidbody.velocity.sqrMagnitude) == 0f && this.fallcheck2)
		{
			this.audio.PlayOneShot(this.DieSound);
			this.fallcheck2 = false;
			this.animation.Play("collapse");
			yield return new WaitForSeconds(0.9f);
			PlayerPrefs.SetInt("lifes", this.lifecount);
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// Only records intent and moves nothing, because a turn depends on the heading, which Update
	/// reads from the velocity. Several directions can be pending at once, and Update applies them
	/// in the order up, down, right, left.
	/// </summary>
	public virtual void FingerGestures_OnFingerSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
	{
		if (direction == FingerGestures.SwipeDirection.Up && !this.CanUp)
		{
			// CurrTimeD is overwritten with the current time only to measure the gap since the
			// last down swipe. An up swipe is accepted only if more than 0.5 s have passed since
			// the previous accepted one, but a rejected swipe still updates JumpAnim.
			this.CurrTimeU = Time.time;
			this.CurrTimeD = Time.time;
			if (!(this.CurrTimeD - this.PreTimeD >= 1f))
			{
				this.JumpAnim = true;
			}
			else
			{
				this.JumpAnim = false;
			}
			this.diff = this.CurrTimeU - this.PreTimeU;
			if (this.diff > 0.5f)
			{
				this.CanUp = true;
				this.PreTimeU = this.CurrTimeU;
			}
		}
		if (direction == FingerGestures.SwipeDirection.Right && !this.CanRight)
		{
			// A turn needs more than one second since the last accepted turn in the same direction
			// and since the last down swipe. Example: after a down swipe at 5.0 s, a right swipe
			// at 5.8 s is dropped because DownDiff is 0.8.
			this.CurrTimeR = Time.time;
			this.CurrTimeD = Time.time;
			this.diff = this.CurrTimeR - this.PreTimeR;
			this.DownDiff = this.CurrTimeD - this.PreTimeD;
			if (this.diff > 1f && this.DownDiff > 1f)
			{
				this.CanRight = true;
				this.PreTimeR = this.CurrTimeR;
			}
		}
		if (direction == FingerGestures.SwipeDirection.Left && !this.CanLeft)
		{
			this.CurrTimeL = Time.time;
			this.CurrTimeD = Time.time;
			this.diff = this.CurrTimeL - this.PreTimeL;
			this.DownDiff = this.CurrTimeD - this.PreTimeD;
			if (this.diff > 1f && this.DownDiff > 1f)
			{
				this.CanLeft = true;
				this.PreTimeL = this.CurrTimeL;
				Debug.Log("swiped Left");
			}
		}
		// Down swipes have no cooldown. PreTimeD is the reference for the slide collider and for
		// the turn and jump timing above.
		if (direction == FingerGestures.SwipeDirection.Down && !this.CanDown)
		{
			this.CanDown = true;
			this.PreTimeD = Time.time;
			Debug.Log("swiped Down");
		}
	}

	public virtual void Update()
	{
		// A new collapse coroutine is started each frame for the current attempt. It ends at once
		// unless its fall flag is set and the runner has nearly stopped.
		if (this.lifecount == 1)
		{
			this.StartCoroutine_Auto(this.collapsing());
		}
		else if (this.lifecount == 2)
		{
			this.StartCoroutine_Auto(this.collapsing1());
		}
		else if (this.lifecount == 3)
		{
			this.StartCoroutine_Auto(this.collapsing2());
		}
		// Caps horizontal speed at 5, but for only one component per frame. The first of the four
		// tests that matches wins, so in a frame where x and z both exceed the cap only x is
		// clamped.
		if (this.rigidbody.velocity.x > 5f)
		{
			Vector3 velocity = this.rigidbody.velocity;
			velocity.x = 5f;
			this.rigidbody.velocity = velocity;
		}
		else if (this.rigidbody.velocity.z > 5f)
		{
			Vector3 velocity2 = this.rigidbody.velocity;
			velocity2.z = 5f;
			this.rigidbody.velocity = velocity2;
		}
		else if (this.rigidbody.velocity.x < -5f)
		{
			Vector3 velocity3 = this.rigidbody.velocity;
			velocity3.x = -5f;
			this.rigidbody.velocity = velocity3;
		}
		else if (this.rigidbody.velocity.z < -5f)
		{
			Vector3 velocity4 = this.rigidbody.velocity;
			velocity4.z = -5f;
			this.rigidbody.velocity = velocity4;
		}
		Vector3 dir = Vector3.zero;
		// SlideTimeNow stays at its initial 1 until the first second has passed, so Sliding is not
		// run from here before then.
		if (Time.time > 1f)
		{
			this.SlideTimeNow = Time.time;
			this.Sliding();
		}
		// The heading comes from the velocity, testing +z, -z, +x and -x in that order, and each
		// needs more than 1 unit per second. While the runner is slower than that on both axes,
		// pending swipe flags stay set and are applied once it speeds up.
		if (this.rigidbody.velocity.z > 1f)
		{
			if (this.CanUp)
			{
				this.CanUp = false;
				this.jump();
				this.animation.CrossFade("Runinunity_1", 1.5f, PlayMode.StopAll);
			}
			if (this.CanDown)
			{
				this.CanDown = false;
				this.Sliding();
				this.animation.Play("slide_1");
				this.animation.CrossFade("Runinunity_1", 3f, PlayMode.StopAll);
			}
			// A right turn from +z moves both the driving force and the speed from z to x.
			// Example: a z velocity of 4 becomes an x velocity of 4 with z at 0, and the force
			// becomes minforce along x.
			if (this.CanRight)
			{
				this.CanRight = false;
				Vector3 force = this.rigidbody.constantForce.force;
				force.z = 0f;
				this.rigidbody.constantForce.force = force;
				Vector3 force2 = this.rigidbody.constantForce.force;
				force2.x = this.minforce;
				this.rigidbody.constantForce.force = force2;
				this.minvelocity = this.rigidbody.velocity.z;
				Vector3 velocity5 = this.rigidbody.velocity;
				velocity5.z = 0f;
				this.rigidbody.velocity = velocity5;
				Vector3 velocity6 = this.rigidbody.velocity;
				velocity6.x = this.minvelocity;
				this.rigidbody.velocity = velocity6;
				this.animation.Play("turnrightz");
				this.animation.CrossFade("Runinunityx_1", 0.5f, PlayMode.StopAll);
			}
			if (this.CanLeft)
			{
				this.CanLeft = false;
				Vector3 force3 = this.rigidbody.constantForce.force;
				force3.z = 0f;
				this.rigidbody.constantForce.force = force3;
				Vector3 force4 = this.rigidbody.constantForce.force;
				force4.x = -this.minforce;
				this.rigidbody.constantForce.force = force4;
				this.minvelocity = this.rigidbody.velocity.z;
				Vector3 velocity7 = this.rigidbody.velocity;
				velocity7.z = 0f;
				this.rigidbody.velocity = velocity7;
				Vector3 velocity8 = this.rigidbody.velocity;
				velocity8.x = -this.minvelocity;
				this.rigidbody.velocity = velocity8;
				this.animation.Play("turnleftz");
				this.animation.CrossFade("Runinunitynx_1", 0.5f, PlayMode.StopAll);
			}
			// Tilt steering: the device's x acceleration is capped to unit length, scaled by frame
			// time and speed, and applied as a local-space translation. Example: 0.4 × 0.02 s × 10
			// moves the runner 0.08 units sideways.
			dir.x = Input.acceleration.x;
			if (dir.sqrMagnitude > 1f)
			{
				dir.Normalize();
			}
			dir *= Time.deltaTime;
			this.transform.Translate(dir * this.speed);
		}
		else if (this.rigidbody.velocity.z < -1f)
		{
			if (this.CanUp)
			{
				this.CanUp = false;
				this.jump();
				this.animation.CrossFade("Runinunitynz_1", 1.5f, PlayMode.StopAll);
			}
			if (this.CanDown)
			{
				this.CanDown = false;
				this.Sliding();
				this.animation.Play("slidenz_1");
				this.animation.CrossFade("Runinunitynz_1", 3f, PlayMode.StopAll);
			}
			if (this.CanRight)
			{
				this.CanRight = false;
				Vector3 force5 = this.rigidbody.constantForce.force;
				force5.z = 0f;
				this.rigidbody.constantForce.force = force5;
				// When moving along -z, minvelocity is negative, so writing it to x keeps the
				// speed while heading along -x. The force is then set along -x to match.
				this.minvelocity = this.rigidbody.velocity.z;
				Vector3 velocity9 = this.rigidbody.velocity;
				velocity9.z = 0f;
				this.rigidbody.velocity = velocity9;
				Vector3 velocity10 = this.rigidbody.velocity;
				velocity10.x = this.minvelocity;
				this.rigidbody.velocity = velocity10;
				this.animation.Play("turnrightnz");
				this.animation.CrossFade("Runinunitynx_1", 0.5f, PlayMode.StopAll);
				Vector3 force6 = this.rigidbody.constantForce.force;
				force6.x = -this.minforce;
				this.rigidbody.constantForce.force = force6;
			}
			if (this.CanLeft)
			{
				this.CanLeft = false;
				Vector3 force7 = this.rigidbody.constantForce.force;
				force7.z = 0f;
				this.rigidbody.constantForce.force = force7;
				this.minvelocity = this.rigidbody.velocity.z;
				Vector3 velocity11 = this.rigidbody.velocity;
				velocity11.z = 0f;
				this.rigidbody.velocity = velocity11;
				Vector3 velocity12 = this.rigidbody.velocity;
				velocity12.x = -this.minvelocity;
				this.rigidbody.velocity = velocity12;
				this.animation.Play("turnleftnz");
				this.animation.CrossFade("Runinunityx_1", 0.5f, PlayMode.StopAll);
				Vector3 force8 = this.rigidbody.constantForce.force;
				force8.x = this.minforce;
				this.rigidbody.constantForce.force = force8;
			}
			dir.x = Input.acceleration.x;
			if (dir.sqrMagnitude > 1f)
			{
				dir.Normalize();
			}
			dir *= Time.deltaTime;
			this.transform.Translate(dir * this.speed);
		}
		else if (this.rigidbody.velocity.x > 1f)
		{
			if (this.CanUp)
			{
				this.CanUp = false;
				this.jump();
				this.animation.CrossFade("Runinunityx_1", 1.5f, PlayMode.StopAll);
			}
			if (this.CanDown)
			{
				this.CanDown = false;
				this.Sliding();
				this.animation.Play("slidex_1");
				this.animation.CrossFade("Runinunityx_1", 3f, PlayMode.StopAll);
			}
			if (this.CanRight)
			{
				this.CanRight = false;
				Vector3 force9 = this.rigidbody.constantForce.force;
				force9.x = 0f;
				this.rigidbody.constantForce.force = force9;
				// From +x the speed is negated onto z, so a right turn heads along -z and a left
				// turn along +z, with the force following.
				this.minvelocity = this.rigidbody.velocity.x;
				Vector3 velocity13 = this.rigidbody.velocity;
				velocity13.x = 0f;
				this.rigidbody.velocity = velocity13;
				Vector3 velocity14 = this.rigidbody.velocity;
				velocity14.z = -this.minvelocity;
				this.rigidbody.velocity = velocity14;
				this.animation.Play("turnrightx");
				this.animation.CrossFade("Runinunitynz_1", 0.5f, PlayMode.StopAll);
				Vector3 force10 = this.rigidbody.constantForce.force;
				force10.z = -this.minforce;
				this.rigidbody.constantForce.force = force10;
			}
			if (this.CanLeft)
			{
				this.CanLeft = false;
				Vector3 force11 = this.rigidbody.constantForce.force;
				force11.x = 0f;
				this.rigidbody.constantForce.force = force11;
				this.minvelocity = this.rigidbody.velocity.x;
				Vector3 velocity15 = this.rigidbody.velocity;
				velocity15.x = 0f;
				this.rigidbody.velocity = velocity15;
				Vector3 velocity16 = this.rigidbody.velocity;
				velocity16.z = this.minvelocity;
				this.rigidbody.velocity = velocity16;
				this.animation.Play("turnleftx");
				this.animation.CrossFade("Runinunity_1", 0.5f, PlayMode.StopAll);
				Vector3 force12 = this.rigidbody.constantForce.force;
				force12.z = this.minforce;
				this.rigidbody.constantForce.force = force12;
			}
			dir.x = Input.acceleration.x;
			if (dir.sqrMagnitude > 1f)
			{
				dir.Normalize();
			}
			dir *= Time.deltaTime;
			this.transform.Translate(dir * this.speed);
		}
		else if (this.rigidbody.velocity.x < -1f)
		{
			if (this.CanUp)
			{
				this.CanUp = false;
				this.jump();
				this.animation.CrossFade("Runinunitynx_1", 1.5f, PlayMode.StopAll);
			}
			if (this.CanDown)
			{
				this.CanDown = false;
				this.Sliding();
				this.animation.Play("slidenx_1");
				this.animation.CrossFade("Runinunitynx_1", 3f, PlayMode.StopAll);
			}
			if (this.CanRight)
			{
				this.CanRight = false;
				Vector3 force13 = this.rigidbody.constantForce.force;
				force13.x = 0f;
				this.rigidbody.constantForce.force = force13;
				// From -x, minvelocity is negative and negating it gives a positive z speed, so a
				// right turn heads along +z and a left turn along -z.
				this.minvelocity = this.rigidbody.velocity.x;
				Vector3 velocity17 = this.rigidbody.velocity;
				velocity17.x = 0f;
				this.rigidbody.velocity = velocity17;
				Vector3 velocity18 = this.rigidbody.velocity;
				velocity18.z = -this.minvelocity;
				this.rigidbody.velocity = velocity18;
				this.animation.Play("turnrightnx");
				this.animation.CrossFade("Runinunity_1", 0.5f, PlayMode.StopAll);
				Vector3 force14 = this.rigidbody.constantForce.force;
				force14.z = this.minforce;
				this.rigidbody.constantForce.force = force14;
			}
			if (this.CanLeft)
			{
				this.CanLeft = false;
				Vector3 force15 = this.rigidbody.constantForce.force;
				force15.x = 0f;
				this.rigidbody.constantForce.force = force15;
				this.minvelocity = this.rigidbody.velocity.x;
				Vector3 velocity19 = this.rigidbody.velocity;
				velocity19.x = 0f;
				this.rigidbody.velocity = velocity19;
				Vector3 velocity20 = this.rigidbody.velocity;
				velocity20.z = this.minvelocity;
				this.rigidbody.velocity = velocity20;
				this.animation.Play("turnleftnx");
				this.animation.CrossFade("Runinunitynz_1", 0.5f, PlayMode.StopAll);
				Vector3 force16 = this.rigidbody.constantForce.force;
				force16.z = -this.minforce;
				this.rigidbody.constantForce.force = force16;
			}
			dir.x = Input.acceleration.x;
			if (dir.sqrMagnitude > 1f)
			{
				dir.Normalize();
			}
			dir *= Time.deltaTime;
			this.transform.Translate(dir * this.speed);
		}
	}

	public virtual void OnGUI()
	{
		// With lifecount 1 to 3 this shows 3, 2 or 1 lives. The label is hidden only once
		// lifecount exceeds 4.
		this.lives = 4 - this.lifecount;
		// Font sizes and button rectangles are derived from the screen size so the layout scales
		// with resolution. For example, a 1280-wide screen gives a label font size of 64.
		this.style.fontSize = Screen.width / 20;
		this.button.fontSize = Screen.width * Screen.height / 13000;
		if (this.lives >= 0)
		{
			GUI.Label(new Rect(Screen.width / 29.41f, Screen.height / 1.14f, Screen.width / 4, Screen.height / 4), "Lives: " + this.lives, this.style);
		}
		// The pause and play buttons share one rectangle, and only one is drawn at a time. Pausing
		// also clears the three GO prompt flags.
		if (this.PauseButton && GUI.Button(new Rect(Screen.width / 41.37f, Screen.height / 71.3f, Screen.width / 10.14f, Screen.width / 10.14f), string.Empty, this.pause))
		{
			this.enablelife3 = false;
			this.enablelife2 = false;
			this.enablelife1 = false;
			if (Time.timeScale == 1f)
			{
				Time.timeScale = 0f;
				this.PauseButton = false;
				this.PlayButton = true;
			}
			else
			{
				this.PlayButton = true;
				this.PauseButton = false;
			}
			this.audio.PlayOneShot(this.ButtonSound);
		}
		if (this.PlayButton && GUI.Button(new Rect(Screen.width / 41.37f, Screen.height / 71.3f, Screen.width / 10.14f, Screen.width / 10.14f), string.Empty, this.play))
		{
			if (Time.timeScale == 0f)
			{
				Time.timeScale = 1f;
				this.PlayButton = false;
				this.PauseButton = true;
			}
			else
			{
				this.PlayButton = false;
				this.PauseButton = true;
			}
			this.audio.PlayOneShot(this.ButtonSound);
		}
		// Each GO button is shown only for its own attempt number, as set in Start. Pressing it
		// unfreezes time and shows the pause and menu buttons.
		if (this.enablelife3 && GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.33f, Screen.width / 7.11f, Screen.height / 12.53f), "GO..!", this.button))
		{
			this.enablelife3 = false;
			this.EnableMenuButton = true;
			this.PauseButton = true;
			this.audio.PlayOneShot(this.ButtonSound);
			if (Time.timeScale == 0f)
			{
				Time.timeScale = 1f;
			}
		}
		if (this.enablelife2 && GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.33f, Screen.width / 7.11f, Screen.height / 12.53f), "GO..!", this.button))
		{
			this.enablelife2 = false;
			this.EnableMenuButton = true;
			this.PauseButton = true;
			this.audio.PlayOneShot(this.ButtonSound);
			if (Time.timeScale == 0f)
			{
				Time.timeScale = 1f;
			}
		}
		if (this.enablelife1 && GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.33f, Screen.width / 7.11f, Screen.height / 12.53f), "GO..!", this.button))
		{
			this.enablelife1 = false;
			this.PauseButton = true;
			this.audio.PlayOneShot(this.ButtonSound);
			this.EnableMenuButton = true;
			if (Time.timeScale == 0f)
			{
				Time.timeScale = 1f;
			}
		}
		// Time.timeScale persists across scene loads, so it is reset to 1 before returning to
		// scene 0; otherwise the menu would start frozen.
		if (this.EnableMenuButton && GUI.Button(new Rect(Screen.width / 1.17f, Screen.height / 79.58f, Screen.width / 8.22f, Screen.width / 8.22f), string.Empty, this.menu))
		{
			this.EnableMenuButton = false;
			Time.timeScale = 1f;
			Application.LoadLevel(0);
			this.audio.PlayOneShot(this.ButtonSound);
		}
	}
}
