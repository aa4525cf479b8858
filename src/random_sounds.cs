/*
 * Loops forever. Each pass waits a random 15 to 34 seconds, plays a random clip from sounds at a
 * pitch from 0.8 to 1.2, then waits again.
 */
using System.Collections.Generic;
using System;

/*
 * This script play the voice sounds 
 * and a crying sound that appears more to the player
 */

[Serializable]
public class random_sounds : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip[] sounds;

    public random_sounds()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {

        while (true)
        {
            
            yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(15, 35));

            // sounds must hold at least one clip, because an empty array makes the index 0 fail.
            this.audio.clip = sounds[UnityEngine.Random.Range(0, sounds.Length)];

            // The two named clips also lower fear_factor.en by 20 each time they are picked.
            if (this.audio.clip.name == "113364__silversatyr__cry" || this.audio.clip.name == "prissy")
            {

                fear_factor.en -=20f;

            }

            this.audio.pitch = UnityEngine.Random.Range(0.8f, 1.2f);

            this.audio.Play();


            yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(15, 35));
        }

    }

    public virtual void Main()
    {
    }
}
