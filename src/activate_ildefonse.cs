/*
 * When the player enters, this lowers fear_factor.en by 70, shows ildefonse and a blocking object,
 * plays evil's sound, and removes the trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class activate_ildefonse : MonoBehaviour
{
    public GameObject ildefonse;
    public GameObject block;
    public GameObject evil;

    public virtual void OnTriggerEnter(Collider col)
    {
	    if (col.gameObject.tag == "Player")
	    {
		    fear_factor.en -= 70;
		    ildefonse.SetActive(true);
		    block.SetActive(true);
		    evil.audio.Play();
		    Destroy(gameObject);
	    }
    }

    public virtual void Main()
    {
    }

}
