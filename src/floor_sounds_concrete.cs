/*
 * Sets Player_sounds.floor_type to 3 when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class floor_sounds_concrete : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
			Player_sounds.floor_type = 3;
	}
	public virtual void Main()
	{}
}
