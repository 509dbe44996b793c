/*
 * Runs a sniper scope view. OnGUI draws the scope image where the mouse is held; on release it
 * fires a ray from the main camera and leaves a particle at the hit point. Hitting an object named
 * "CarCollider" raises the saved "Carsno" count, marks which of four cars was hit under keys Car0
 * to Car3, and destroys that car. Start reloads the saved count so it carries over from earlier
 * play, and Update keeps the camera's far clip plane at 500.
 */
using UnityEngine;

public class Clue2_L5_Cntrllr : MonoBehaviour
{
    public GUIStyle Scope;
    public GUIStyle fire;
    public Clue2_L5_Cntrllr()
    {
        speed = 10;
    }

    public float diff;
    // Use this for initialization
    public virtual void Start()
    {
        CarsBlasted = PlayerPrefs.GetInt("Carsno");
    }

    public int i;
    public GameObject particle;
    public AudioClip Sniper;
    public int CarsBlasted;
    public int speed;
    public int DirX;
    public int DirY;
    public int Acc_PosX;
    public int Acc_PosY;
    public int x1;
    public int y1;
    public Touch touch;
    public int j;
    public Rect FireRect;
    private Ray ray;
    private RaycastHit hit;
    // Update is called once per frame
    public virtual void Update()
    {
        camera.farClipPlane = 500;
    }

    public virtual void OnGUI()
    {
        FireRect = new Rect(6 * Screen.width / 8, Screen.height / 2, Screen.width / 8, Screen.width / 8);
        fire.fontSize = Screen.width / 30;
        // Screen.width and Screen.height are ints, so this is integer division: 1280x720 gives
        // 140.
        diff = (Screen.width - Screen.height) / 4;
        if (Input.GetMouseButton(0))
        {
            DirX = (int)Input.mousePosition.x;
            DirY = (int)Input.mousePosition.y;
        }
        Acc_PosX = DirX;
        // GUI rects measure y from the top and mouse positions from the bottom; on a
        // 720-pixel-high screen, a mouse y of 100 becomes 620.
        Acc_PosY = Screen.height - DirY;
        diff = (Screen.width - Screen.height) / 4;
        // The scope is a square a quarter of the screen width wide. Past the right or bottom edge
        // it is pinned to stay on screen, and a negative coordinate is pinned to 0.
        if (Acc_PosX > Screen.width - Screen.width / 4)
            GUI.Label(new Rect(Screen.width - Screen.width / 4, Acc_PosY, Screen.width / 4, Screen.width / 4), " ", Scope);
        else if (Acc_PosX < 0)
            GUI.Label(new Rect(0, Acc_PosY, Screen.width / 4, Screen.width / 4), " ", Scope);
        else if (Acc_PosY > Screen.height - Screen.width / 4)
            GUI.Label(new Rect(Acc_PosX, Screen.height - Screen.width / 4, Screen.width / 4, Screen.width / 4), " ", Scope);
        else if (Acc_PosY < 0)
            GUI.Label(new Rect(Acc_PosX, 0, Screen.width / 4, Screen.width / 4), " ", Scope);
        else
            GUI.Label(new Rect(Acc_PosX, Acc_PosY, Screen.width / 4, Screen.width / 4), " ", Scope);
        if (Input.GetMouseButtonUp(0))
        {
            audio.PlayOneShot(Sniper);
            // Aims at the scope's centre instead of its corner, with the scope held inside the right
            // and bottom edges as drawn. The y offset (h/4 + diff)/2 equals about w/8; for 1280x720
            // that is (180+140)/2 = 160 = 1280/8.
            ray = Camera.main.ScreenPointToRay(new Vector3(Mathf.Min(Input.mousePosition.x, Screen.width - Screen.width / 4) + (Screen.width / 8), Mathf.Max(Input.mousePosition.y, Screen.width / 4) - ((Screen.height / 4 + diff) / 2), 0));
            if (Physics.Raycast(ray, out hit))
            {
                GameObject.Instantiate(particle, new Vector3(hit.point.x, hit.point.y, hit.point.z), transform.rotation);
                if (hit.transform.name == "CarCollider")
                {
                    GameObject.Instantiate(particle, new Vector3(hit.point.x, hit.point.y, hit.point.z), transform.rotation);
                    CarsBlasted++;
                    PlayerPrefs.SetInt("Carsno", CarsBlasted);
                    // cars needs at least four entries and the collider needs a parent, since that
                    // parent is matched against cars and then destroyed.
                    for (i = 0; i < 4; i++)
                    {
                        if (hit.transform.parent.gameObject == cars[i])
                        {
                            if (i == 0)
                                PlayerPrefs.SetInt("Car0", 1);
                            if (i == 1)
                                PlayerPrefs.SetInt("Car1", 1);
                            if (i == 2)
                                PlayerPrefs.SetInt("Car2", 1);
                            if (i == 3)
                                PlayerPrefs.SetInt("Car3", 1);
                        }
                    }
                    // Destroying the parent removes the whole car along with the collider that was
                    // hit.
                    Destroy(hit.transform.parent.gameObject);
                }
            }
        }
    }

    public GameObject[] cars;
  }
