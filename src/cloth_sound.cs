/*
 * Plays this object's AudioSource each time the player enters the trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class cloth_sound : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
	    if (other.gameObject.tag == "Player") audio.Play();
    }

    public virtual void Main()
    {
    }

}
