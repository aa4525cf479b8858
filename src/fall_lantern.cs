/*
 * Destroys its own game object three seconds after it starts.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class fall_lantern : MonoBehaviour
{
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}

	public virtual void Main()
	{}
}
