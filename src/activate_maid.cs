/*
 * Shows the maid one second after the player enters, together with a scream and a 60-point
 * fear_factor.en drop. The object named "activate_maid2" moves her to spawnpoint2 first. once and
 * twice make each path fire a single time.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class activate_maid : MonoBehaviour
{
    public GameObject maid;
    public GameObject scream;
    public Transform spawnpoint2;
    public int once;
    public int twice;

    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
	    if (col.gameObject.tag == "Player")
	    {
		    if (gameObject.name == "activate_maid2")
		    {
			    // twice is set before the one-second wait, so entering again during the wait does
			    // nothing.
			    if (twice == 0)
			    {
				    twice = 1;
				    yield return new WaitForSeconds(1);
				    scream.SetActive(true);
				    scream.audio.Play();
				    fear_factor.en -= 60;
				    maid.transform.position = spawnpoint2.position;
				    maid.gameObject.SetActive(true);
			    }
		    }
		    else
		    {
			    if (once == 0)
			    {
				    once = 1;
				    yield return new WaitForSeconds(1);
				    scream.SetActive(true);
				    scream.audio.Play();
				    fear_factor.en -= 60;
				    maid.gameObject.SetActive(true);
				    // Only this path destroys its trigger; the activate_maid2 path keeps its
				    // object and relies on twice instead.
				    Destroy(gameObject);
			    }
		    }
	    }
    }

    public virtual void Main()
    {
    }

}
