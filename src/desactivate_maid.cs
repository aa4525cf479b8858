/*
 * When the player enters, hides the maid and destroys this trigger, so it fires only once.
 */
using System;
using UnityEngine;

[Serializable]
public class desactivate_maid : MonoBehaviour
{
    public GameObject maid;

    public virtual void OnTriggerEnter(Collider col)
    {
	    if (col.gameObject.tag == "Player")
	    {
		    maid.gameObject.SetActive(false);
		    Destroy(gameObject);
	    }
    }

    public virtual void Main()
    {
    }

}
