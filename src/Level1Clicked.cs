/*
 * While the Cube1 preference is 1, the cube falls under gravity; after it hits LevelTrg, the next
 * frame loads level1 and clears Cube1.
 */
using UnityEngine;

[System.Serializable]
public class Level1Clicked : MonoBehaviour
{
	public bool canLoad = false;

	void Start()
	{
			
	}
		
	void OnCollisionEnter(Collision col)
	{
		if (col.collider.name == "LevelTrg")
		    {
				canLoad = true;
				Destroy(col.gameObject);		
			}
	}
	
		void Update()
	{		
		if (PlayerPrefs.GetInt("Cube1") == 1)
		{
			rigidbody.useGravity = true;
				if (canLoad)
				{
				Application.LoadLevel("level1");	
				PlayerPrefs.SetInt("Cube1", 0);
				canLoad = false;
				}
		}	
	}
}
