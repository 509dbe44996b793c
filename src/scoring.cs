/*
 * Shows the seconds since this object started, rounded up, as a large label.
 */
using UnityEngine;

public class scoring : MonoBehaviour {
 
 private int score;
 public GUIStyle style;
 public int starttime;
 public object elapsedtime;
 private bool showlabel = true;
 
public void Start()
{

	style.normal.textColor = Color.black;
	
	starttime=(int)Time.time;
	

}

public void Update()

{
	 // The start time is truncated, so a start at 2.7 read at 5.1 shows 4.
	 elapsedtime=Mathf.Ceil(Time.time-starttime);
}

 public void OnGUI() {
 
 	GUI.skin.label.fontSize=40;
 
 	GUI.Label(new Rect(50,500,1000,1000),"Time : " + elapsedtime,style);

}
}
