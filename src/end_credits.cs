/*
 * Waits 2 seconds, plays the credits animation, and 5 seconds after it ends fades to the main
 * menu.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class end_credits : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
	    yield return new WaitForSeconds(2);
	    animation.Play();
	    yield return new WaitForSeconds(animation["credits"].length + 5);
	    AutoFade.LoadLevel("main_menu", 2, 2, Color.black);
    }

    public virtual void Main()
    {
    }

}
