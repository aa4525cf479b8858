/*
 * Sets Player_sounds.floor_type to 1 when a Player-tagged collider enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class floor_sounds_carpet : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
	   		Player_sounds.floor_type = 1;
	}
	public virtual void Main()
	{}
}
