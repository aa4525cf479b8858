/*
 * Plays a random clip from sounds on this object's AudioSource, waiting 50 to 99 seconds before
 * and after each one, and ends for good once On_fear is set.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Player_natural_sounds : MonoBehaviour
{
    public AudioClip[] sounds;

    public virtual IEnumerator Start()
    {
	    while (true)
	    {
		    if (!MySingleton.Instance.On_fear)
		    {
			    yield return new WaitForSeconds(UnityEngine.Random.Range(50, 100));
			    audio.clip = sounds[UnityEngine.Random.Range(0, sounds.Length)];
			    audio.Play();
			    yield return new WaitForSeconds(UnityEngine.Random.Range(50, 100));
		    }
		    else
		    {
			    // Ending the coroutine means these clips do not resume if On_fear is cleared
			    // later.
			    yield break;
		    }
	    }
    }

    public virtual void Main()
    {
    }

}
