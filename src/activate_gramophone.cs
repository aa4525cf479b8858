/*
 * While the player stands in the trigger and Key3 is held, shows a prompt and toggles the
 * gramophone object on and off with E. on_play tracks which state the toggle is in.
 */
using System;
using UnityEngine;

[Serializable]
public class activate_gramophone : MonoBehaviour
{
    public GUIText guitext;
    public GameObject gramophone;
    private bool on_play;

    public virtual void OnTriggerStay(Collider col)
    {
	    if (col.gameObject.tag == "Player")	    
	    {		    
		    if (MySingleton.Instance.Key3)
		    {	
			    guitext.enabled = true;
			    // Moves the prompt below centre by a fifth of... a 2.5th of the screen height; on
			    // a 1080-pixel screen that is 432 pixels down.
			    guitext.pixelOffset = new Vector2(0, (-Screen.height/2.5f));
			    guitext.text = "Press 'E' to play/stop.";
			    if (Input.GetKeyDown (KeyCode.E))
			    {
				    if (!on_play)
				    {
					    on_play = true;
					    gramophone.SetActive(true);
				    }
				    else
				    {
					    on_play = false;
					    // When stopping, this object's own AudioSource plays while the gramophone
					    // object is turned off.
					    audio.Play();
					    gramophone.SetActive(false);
				    }
			    }
		    }
	    }
    }

    public virtual void OnTriggerExit(Collider col)
    {
	    // Hides the prompt when any collider leaves, not only the player.
	    guitext.enabled = false;
    }

    public virtual void Main()
    {
    }

}
