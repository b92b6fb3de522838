using UnityEngine;

public class setrotate : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // Each right-arrow press moves 13 units along -x and 3 along +z, in world space.
            transform.position = new Vector3(transform.position.x - 13, transform.position.y, transform.position.z + 3);
        }
    }
}
