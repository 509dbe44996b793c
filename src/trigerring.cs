/*
 * Destroys any object whose collider leaves this object's trigger.
 */
using UnityEngine;

public class trigerring : MonoBehaviour {

public void Start () {

}

public void OnTriggerExit(Collider other) {
Destroy(other.gameObject);
}

public void Update () {

}
}
