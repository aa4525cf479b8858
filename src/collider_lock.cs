/*
 * While the player is in the trigger, pressing E sets Door_lock and fades to the "lock" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class collider_lock : MonoBehaviour
{
    public virtual void OnTriggerStay(Collider col)
    {
	    // GetKeyDown is true only on the frame of the press, so holding E does not reload
	    // repeatedly.
	    if (col.gameObject.tag == "Player" && Input.GetKeyDown(KeyCode.E))
	    {
		    MySingleton.Instance.Door_lock = true;
		    AutoFade.LoadLevel("lock", 0.5f, 0.5f, Color.black);
	    }
    }

    public virtual void Main()
    {
    }

}
