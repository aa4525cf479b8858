/*
 * The first time the player enters the trigger, this subtracts 85 from fear_factor.en, and only
 * once. Any object leaving the trigger clears the singleton's On_fear flag.
 */
using System;

[Serializable]
public class jumpscare_fear : UnityEngine.MonoBehaviour
{



    public bool once;

    public UnityEngine.Transform target;

    public jumpscare_fear()
    {



    }

    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Player" && !once)
        {
            once = true;

            fear_factor.en -= 85;
        }
    }

    public virtual void OnTriggerExit(UnityEngine.Collider col)
    {

        MySingleton.Instance.On_fear = false;


    }

    public virtual void Main()
    {
    }
}
