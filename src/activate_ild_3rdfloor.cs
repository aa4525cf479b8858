/*
 * The first time the player enters, this sets Ild_third_floor, lowers fear_factor.en by 55, shows
 * ildefonse and destroys the trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class activate_ild_3rdfloor : MonoBehaviour
{
    public GameObject ildefonse;

    public virtual void OnTriggerEnter(Collider col)
    {
	    if (col.gameObject.tag == "Player")
	    {
		    // The singleton flag keeps the event from repeating even if another copy of this
		    // trigger exists.
		    if (!MySingleton.Instance.Ild_third_floor)
		    {
			    MySingleton.Instance.Ild_third_floor = true;
			    fear_factor.en -= 55;
			    ildefonse.SetActive(true);
			    Destroy(gameObject);
		    }
	    }
    }

    public virtual void Main()
    {
    }

}
