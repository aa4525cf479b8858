using System;

/*
 * This script play the sound of the smoke when it hits the ground
 * and enable y to shows smoke on the background
 */


[Serializable]
public class smoke_sound_fall : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject door;
    public UnityEngine.GameObject sparks;

    public smoke_sound_fall()
    {
    }

    /// <summary>
    /// Fires on every entry by the player, with no guard, so the sound plays again each time.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            door.SetActive(false);
            sparks.SetActive(true);

            this.audio.Play();
        }
    }

    public virtual void Main()
    {
    }
}
