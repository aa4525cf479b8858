/*
 * Plays the "alone" animation at reduced speed, and after 5 seconds swaps the suicide camera for
 * the dramatic one and starts the fade to "final_credits".
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class alone_control : MonoBehaviour
{
    public GameObject suicide;
    public GameObject cam_suicide;
    public GameObject dramatic_cam;

    public virtual IEnumerator Start()
    {
	    // 0.3 makes the clip play at under a third of normal speed.
	    suicide.animation["alone"].speed = 0.3f;
	    suicide.animation.CrossFade("alone");
	    yield return new WaitForSeconds(5);
	    cam_suicide.SetActive(false);
	    dramatic_cam.SetActive(true);
	    AutoFade.LoadLevel("final_credits", 11, 1, Color.black);
    }

    public virtual void Main()
    {
    }

}
