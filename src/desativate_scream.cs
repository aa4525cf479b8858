/*
 * Turns its own object off 61 seconds after it starts.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class desativate_scream : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
	    yield return new WaitForSeconds(61);
	    gameObject.SetActive(false);
    }

    public virtual void Main()
    {
    }

}
