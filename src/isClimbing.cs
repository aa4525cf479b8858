using System;
using UnityEngine;

[Serializable]
public class isClimbing : MonoBehaviour
{
	public float cenas;

	/// <summary>
	/// Onstairs is set only when the Player-tagged collider enters, and cleared when it leaves.
	/// </summary>
	public virtual void OnTriggerEnter(Collider col)
	{
		if( col.gameObject.tag == "Player" )
		{
			Debug.Log("is climbing");
    		MySingleton.Instance.Onstairs = true;
		}
	}
	public virtual void OnTriggerExit(Collider col)
	{
		if( col.gameObject.tag == "Player" )
			MySingleton.Instance.Onstairs = false;
	}
	public virtual void Main()
	{}
}
