/*
 * While the player stays in the trigger and On_fear is unset, the saved scene name becomes dummy.
 * Leaving sets it to sewers, whichever object leaves.
 */
using System;

[Serializable]
public class not_run_zone : UnityEngine.MonoBehaviour
{
    public not_run_zone()
    {
    }

    public virtual void OnTriggerStay(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Player" && !MySingleton.Instance.On_fear)
            MySingleton.Instance.Name_scene = "dummy";
    }

    public virtual void OnTriggerExit(UnityEngine.Collider col)
    {


        MySingleton.Instance.Name_scene = "sewers";

    }

    public virtual void Main()
    {
    }
}
