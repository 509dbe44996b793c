using UnityEngine;

[System.Serializable]
public class animationtesting : MonoBehaviour
{
	// animation test
	public float spee;

	public void Start ()
	{
	// The jump speed is read once here, so changing spee later has no effect.
	animation["jump_1"].speed = spee;
	}
	
	public void Update ()
	{
		// The run clip starts only when nothing plays, so it does not cut off the jump.
		if (!animation.isPlaying)
			animation.Play ("Runinunity_1");
		if (Input.GetKeyDown (KeyCode.UpArrow))  
			animation.CrossFade ("jump_1", 0.1f, PlayMode.StopAll);
	}
}
