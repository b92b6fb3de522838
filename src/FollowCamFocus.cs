/*
 * Moves this object onto the "CameraFocus" object on the first LateUpdate, then eases toward it on
 * each later frame; its own AudioSource is muted in Awake.
 */
using UnityEngine;

public class FollowCamFocus : MonoBehaviour
{
   

     public Transform target;

     public float speed;

     Transform focus;
     bool startfollow;

     void Awake()
     {

         gameObject.GetComponent<AudioSource>().mute = true;
     }
     // Use this for initialization
     void Start()
     {
         startfollow = false;
         focus = GameObject.Find("CameraFocus").transform;
         target = GameObject.Find("CameraFocus").transform;
        
     }
 
     // Update is called once per frame
     void LateUpdate()
     {
         if (!startfollow) 
         {
             transform.position = new Vector3(focus.transform.position.x, focus.transform.position.y, focus.transform.position.z);
             startfollow = true;
         }
         else
         {
             // speed is the fraction of the remaining gap closed per frame, so 0.1 covers 10% each
             // frame, and the motion depends on frame rate.
             transform.position = Vector3.Lerp(transform.position, target.position, speed);
         }
     }
}
