using System;

// This script manages the pickup

[Serializable]
public class pickup_revolver : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIText guitext;

    public UnityEngine.GameObject revolver;

    public pickup_revolver()
    {
    }

    public virtual void Start()
    {
        // Once the revolver is taken, it and this trigger are removed on every later load.
        if (MySingleton.Instance.Pickup_revolver)
        {

            revolver.SetActive(false);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    // If the player stays on the box that has the revolver, 
    // The guitext message now says "press E" 
    public virtual void OnTriggerStay(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            guitext.enabled = true;
            // Puts the prompt below the center by a fraction of the screen height: 1080 pixels
            // gives -432.
            guitext.pixelOffset = new UnityEngine.Vector2(0, -(UnityEngine.Screen.height / 2.5f));
            guitext.text = "Press 'E' to pickup the revolver.";



            // If the player is on contact and press E
            // the revolver is picked up,
            // the SFX plays and the revolver
            // is hidden

            if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.E))
            {
                // The flag goes to the singleton so Start can skip the pickup after a reload.
                MySingleton.Instance.Pickup_revolver = true;
                this.audio.Play();
                revolver.SetActive(false);

              
            
            }
        }

    }

    // if the guitext won't appear if the player
    // don't stay on the box
    public virtual void OnTriggerExit(UnityEngine.Collider col)
    {

        guitext.enabled = false;

        // The trigger stays until the revolver is taken, then goes as the player walks out.
        if (MySingleton.Instance.Pickup_revolver)
        UnityEngine.Object.Destroy(this.gameObject);
	}

    public virtual void Main()
    {
    }

}
