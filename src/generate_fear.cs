/*
 * Sets the singleton's On_fear while a Player-tagged collider stays in this trigger, and clears it
 * when any collider leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class generate_fear : MonoBehaviour
{
	public virtual void OnTriggerStay(Collider col)
	{
		if( col.gameObject.tag == "Player" )
		{
    		MySingleton.Instance.On_fear = true;
   			Debug.Log("On Fear");
		}
	}
	public virtual void OnTriggerExit(Collider col)
	{
		MySingleton.Instance.On_fear = false;
		Debug.Log("Out of Fear");
	}
	public virtual void Main()
	{}
}
