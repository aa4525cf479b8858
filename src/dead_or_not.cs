/*
 * After the "dead" animation finishes, chooses where to go next. With Fear_factor of zero or more
 * it goes to "faint" and keeps the save. A negative value deletes save.ild and goes to "dead".
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class dead_or_not : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
	    // The attic scene deletes the save file and starts the fade to final, and nothing more.
	    if (MySingleton.Instance.Name_scene == "attic")
	    {
		    Debug.Log("FINAL SCENE!!");
		    System.IO.File.Delete("save.ild");
		    // Waits for the full length of the "dead" clip before the fade begins.
		    yield return new WaitForSeconds(animation["dead"].length);
		    AutoFade.LoadLevel("final", 5, 1, Color.black);
		    yield break;
	    }
	    if (MySingleton.Instance.Fear_factor >= 0)
	    {
		    yield return new WaitForSeconds(animation["dead"].length);
		    AutoFade.LoadLevel("faint", 5, 1, Color.black);
	    }
	    else
	    {
		    yield return new WaitForSeconds(animation["dead"].length);
		    System.IO.File.Delete("save.ild");
		    AutoFade.LoadLevel("dead", 5, 1, Color.black);
	    }
    }

    public virtual void Main()
    {
    }

}
