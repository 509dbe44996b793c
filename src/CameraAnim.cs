using UnityEngine;

public class CameraAnim : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Plays Level12 on every frame while CanAnimate stays 1.
        if (PlayerPrefs.GetInt("CanAnimate") == 1)
            animation.Play("Level12");
    }
}
