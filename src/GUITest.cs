/*
 * Shows the first touch's screen coordinates next to that touch and again in a fixed box, and
 * records whether a touch began inside that box.
 */
using UnityEngine;

[System.Serializable]
public class GUITest : MonoBehaviour
{
	public int X1 = 0;
	public int Y1 = 0;
	
	public GameObject tester;
	public Rect rect;
	public GUIStyle style;
	public string state = "not touched";
	public float preTime;
	public float currTime;
	public float diff;
	public GUIStyle label;
	
	public Touch touch;
	public int i;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	void OnGUI()
	{
		// The box is rebuilt on every GUI pass so it follows the current screen size: a quarter of
		// the way in from the top-left, and one eighth of the screen wide and high.
		rect = new Rect((Screen.width/4), Screen.height/4, (Screen.width/8), Screen.height/8);
		
		if (Input.touchCount > 0) {
			X1 = (int)Input.GetTouch(0).position.x;
			Y1 = (int)Input.GetTouch(0).position.y;
		}
		
		// Touch positions count up from the bottom of the screen but GUI rects count down from the
		// top, so Y is flipped here.
		GUI.Label (new Rect (X1, (Screen.height-Y1), (Screen.width/4), (Screen.height/8)),(((X1) + " ") + (Y1)),style);
		
		GUI.Label (new Rect((Screen.width/4), Screen.height/4, (Screen.width/8), Screen.height/8),(((X1) + " ") + (Y1)),label);
		
		GUI.Label (new Rect(Screen.width/8, Screen.height/8, (Screen.width), (Screen.height/8)),state);
		
		currTime = Time.time;
		
		for (i = 0; i < Input.touchCount; i++)
		{	
			touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
			{
				if (rect.Contains (new Vector2 (touch.position.x, Screen.height - touch.position.y)))
				{
					state = "touched";
					preTime = Time.time;
					continue;
				}
			}
			state = "nottouched";
		}
		
	}
}
