/*
 * Destroys any object named key that enters this object's trigger volume.
 */
using UnityEngine;

[System.Serializable]
public class CollisionDetection : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // Matches on the entering object's name, so every object called key is removed on contact.
        if (col.collider.name == "key")
        {
            Destroy(col.gameObject);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
