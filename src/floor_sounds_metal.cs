/*
 * Sets Player_sounds.floor_type to 6 when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class floor_sounds_metal : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
			Player_sounds.floor_type = 6;
	}
	public virtual void Main()
	{}
}
