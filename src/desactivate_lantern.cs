using System;
using UnityEngine;

[Serializable]
public class desactivate_lantern : MonoBehaviour
{
    public GameObject flashlight;
    public GameObject flashlight_floor;

    public virtual void Start()
    {
	    // Looks up the flashlight again every frame, so the reference follows whichever flashlight
	    // object is tagged at the time.
	    flashlight = GameObject.FindGameObjectWithTag("flashlight");
    }

    public virtual void Update()
    {
	    flashlight = GameObject.FindGameObjectWithTag("flashlight");
    }

    public virtual void OnTriggerEnter(Collider col)
    {
	    if (col.gameObject.tag == "Player")
	    {
		    MySingleton.Instance.Onstairs = true;
		    // Sets the flashlight off, then plays the toggle animation backwards from its end.
		    Flashlight.turnedOn = false;
		    flashlight.animation["toggle_flashlight"].speed = -1;
		    flashlight.animation["toggle_flashlight"].time = flashlight.animation["toggle_flashlight"].length;
		    flashlight.animation.CrossFade("toggle_flashlight");
		    // Deactivating the object right away means the crossfade is not seen. The floor copy
		    // is shown in its place.
		    flashlight.SetActive(false);
		    flashlight_floor.SetActive(true);
	    }
    }

    /// <summary>
    /// The player leaving clears Onstairs and destroys this trigger.
    /// </summary>
    public virtual void OnTriggerExit(Collider col)
    {
	    if (col.gameObject.tag == "Player")
	    {
		    MySingleton.Instance.Onstairs = false;
		    Destroy(gameObject);
	    }
    }

    public virtual void Main()
    {
    }

}
