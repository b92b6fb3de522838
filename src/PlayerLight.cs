using UnityEngine;

public class PlayerLight : MonoBehaviour
{
    public coillisiontest playerinfo;
    public float timer;
  
    void Start()
    { 
        // Caches HandCube's coillisiontest so Update can read its isBat and isDeadPin flags.
        playerinfo = GameObject.Find("HandCube").GetComponent<coillisiontest>();
    }

    void Update()
    {
        if (PlayerController.player.GetComponent<Rigidbody>().useGravity == true)
        {
            // Any one condition, such as escape_timer above 0.8, is enough to detach.
            if (coillisiontest.escape_timer > 0.8f || Enemy.isSnake == true || playerinfo.isBat == true || playerinfo.isDeadPin == true || Fire.isfire == true)
            {
                // Unparenting keeps the world position, so the light stops following its former
                // parent.
                transform.parent = null;
            }
        }
    }
}
