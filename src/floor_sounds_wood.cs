/*
 * Sets Player_sounds.floor_type to 2 when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class floor_sounds_wood : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
			Player_sounds.floor_type = 2;
	}
	public virtual void Main()
	{}
}
