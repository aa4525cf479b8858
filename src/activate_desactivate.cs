using System;

// This script desactivate one male sound
// on the attic that plays the music 
// when the player goes there and then this
// audio will be inactive

[Serializable]
public class activate_desactivate : UnityEngine.MonoBehaviour
{
    public activate_desactivate()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {

        yield return new UnityEngine.WaitForSeconds(2);

        // Turns its own object off 2 seconds after it starts.
        gameObject.SetActive(false);


    }

    public virtual void Main()
    {
    }
}
