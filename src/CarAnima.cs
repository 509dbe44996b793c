/*
 * Spawns copies of Car at one fixed point, one every five seconds, 8 minus the saved "Carsno"
 * count in all. It first disables this script on Car so the copies do not spawn more.
 */
using UnityEngine;
using System.Collections;

public class CarAnima : MonoBehaviour
{

    public GameObject Car;
    public int i;
    public int j;
    // Use this for initialization
    public virtual IEnumerator Start()
    {
        j = 8 - PlayerPrefs.GetInt("Carsno");
        (Car.GetComponent(typeof(CarAnima)) as CarAnima).enabled = false;
        // Counts of 8 or more spawn nothing.
        for (i = 0; i < j; i++)
        {
            yield return new WaitForSeconds(5f);
            Instantiate(Car, new Vector3(2931.26f, 50.00916f, 2802.458f), Quaternion.identity);
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
