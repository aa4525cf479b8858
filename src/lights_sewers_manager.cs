/*
 * Swaps which of two sewer light groups is on each time the player enters the trigger. It records
 * the active group in the singleton's Lights1 and Lights2 flags so that Start restores it when the
 * scene loads again.
 */
using System;

/*
 * This script manages the lights on sewers
 */ 

[Serializable]
public class lights_sewers_manager : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject group1;

    public UnityEngine.GameObject group2;

    public lights_sewers_manager()
    {


    }

    public virtual void Start()
    {
        // If neither flag is set, both groups stay as the scene has them.
        if (MySingleton.Instance.Lights1)
        {

            group1.SetActive(true);
            group2.SetActive(false);
            

           

        }

        else if (MySingleton.Instance.Lights2)
        {


            group2.SetActive(true);
            group1.SetActive(false);
            

               
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        // group1 is checked first, so if both groups are active the switch goes to group2, and if
        // neither is active nothing changes.
        if (col.gameObject.tag == "Player")

            if (group1.active)
            {


                MySingleton.Instance.Lights2 = true;
                MySingleton.Instance.Lights1 = false;

                group2.SetActive(true);
                group1.SetActive(false);
             
                
               
            }

            else if (group2.active)
            {


                MySingleton.Instance.Lights1 = true;
                MySingleton.Instance.Lights2 = false;

                group1.SetActive(true);
                group2.SetActive(false);
             
                
               
            }
    }

    public virtual void Main()
    {
    }
}
