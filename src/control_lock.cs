/*
 * Runs a four-wheel combination lock. A and D move the selection between wheels 1 and 4. W and S
 * step the selected wheel's number up or down through 1 to 8, wrapping at the ends, and rotate its
 * Transform with a click sound. Update checks the numbers every frame. When they read 5, 2, 7, 1
 * the attic door opens and the game returns to "ildefonse". Escape leaves without opening it.
 */
using System;
using UnityEngine;

[Serializable]
public class control_lock : MonoBehaviour
{
    /// <summary>
    /// Indexed by current_wheel - 1, so it needs at least four entries.
    /// </summary>
    public Transform[] wheel;
    public int[] num;
    /// <summary>
    /// Selected wheel, kept between 1 and 4 by the A and D handlers.
    /// </summary>
    public int current_wheel;
    public int current_number_wheel1;
    public int current_number_wheel2;
    public int current_number_wheel3;
    public int current_number_wheel4;
    public AudioClip audio1;
    public AudioClip audio2;
    /// <summary>
    /// Keeps the unlock sound from replaying on every frame while the scene load is pending.
    /// </summary>
    public bool play_once;

    public control_lock()
    {
	    current_wheel = 1;
	    // Starting combination is 2, 3, 6, 3. For example, wheel 1 needs three W presses to reach
	    // 5.
	    current_number_wheel1 = 2;
	    current_number_wheel2 = 3;
	    current_number_wheel3 = 6;
	    current_number_wheel4 = 3;
    }

    public virtual void Update()
    {
	    if (Input.GetKeyDown(KeyCode.A))
	    {
		    // A only moves down from wheels 2 to 4, so selection stops at wheel 1.
		    if (current_wheel == 2 || current_wheel == 3 || current_wheel == 4)
		    {
			    current_wheel -= 1;
			    Debug.Log(current_wheel);
		    }
	    }
	    if (Input.GetKeyDown(KeyCode.D))
	    {
		    // D only moves up from wheels 1 to 3, so selection stops at wheel 4.
		    if (current_wheel == 1 || current_wheel == 2 || current_wheel == 3)
		    {
			    current_wheel += 1;
			    Debug.Log(current_wheel);
		    }
	    }
	    if (Input.GetKeyDown(KeyCode.W) && current_wheel == 1)
	    {
		    // W wraps 8 back to 1; each step turns the wheel by the same fixed 25.92 about the
		    // right axis.
		    if (current_number_wheel1 == 8) current_number_wheel1 = 1; else current_number_wheel1++;
		    wheel[current_wheel - 1].RotateAround(Vector3.right, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    if (Input.GetKeyDown(KeyCode.W) && current_wheel == 2)
	    {
		    if (current_number_wheel2 == 8) current_number_wheel2 = 1; else current_number_wheel2++;
		    wheel[current_wheel - 1].RotateAround(Vector3.right, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    if (Input.GetKeyDown(KeyCode.W) && current_wheel == 3)
	    {
		    if (current_number_wheel3 == 8) current_number_wheel3 = 1; else current_number_wheel3++;
		    wheel[current_wheel - 1].RotateAround(Vector3.right, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    if (Input.GetKeyDown(KeyCode.W) && current_wheel == 4)
	    {
		    if (current_number_wheel4 == 8) current_number_wheel4 = 1; else current_number_wheel4++;
		    wheel[current_wheel - 1].RotateAround(Vector3.right, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    if (Input.GetKeyDown(KeyCode.S) && current_wheel == 1)
	    {
		    // S wraps 1 up to 8 and turns the wheel the opposite way, about the left axis.
		    if (current_number_wheel1 == 1) current_number_wheel1 = 8; else current_number_wheel1--;
		    wheel[current_wheel - 1].RotateAround(Vector3.left, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    if (Input.GetKeyDown(KeyCode.S) && current_wheel == 2)
	    {
		    if (current_number_wheel2 == 1) current_number_wheel2 = 8; else current_number_wheel2--;
		    wheel[current_wheel - 1].RotateAround(Vector3.left, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    if (Input.GetKeyDown(KeyCode.S) && current_wheel == 3)
	    {
		    if (current_number_wheel3 == 1) current_number_wheel3 = 8; else current_number_wheel3--;
		    wheel[current_wheel - 1].RotateAround(Vector3.left, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    if (Input.GetKeyDown(KeyCode.S) && current_wheel == 4)
	    {
		    if (current_number_wheel4 == 1) current_number_wheel4 = 8; else current_number_wheel4--;
		    wheel[current_wheel - 1].RotateAround(Vector3.left, 25.92f);
		    audio.PlayOneShot(audio1);
	    }
	    // Checked every frame, so while the combination stays correct the flags and LoadLevel call
	    // repeat until the scene changes; only the sound is guarded.
	    if (current_number_wheel1 == 5 && current_number_wheel2 == 2 && current_number_wheel3 == 7 && current_number_wheel4 == 1)
	    {
		    MySingleton.Instance.Door_attic_open = true;
		    if (!play_once)
		    {
			    play_once = true;
			    audio.PlayOneShot(audio2);
		    }
		    MySingleton.Instance.Lantern_on = false;
		    MySingleton.Instance.Panic = false;
		    AutoFade.LoadLevel("ildefonse", 0.5f, 0.5f, Color.black);
	    }
	    // Escape also clears On_fear, which the success path leaves unchanged.
	    if (Input.GetKeyDown(KeyCode.Escape))
	    {
		    MySingleton.Instance.Lantern_on = false;
		    MySingleton.Instance.Panic = false;
		    MySingleton.Instance.On_fear = false;
		    AutoFade.LoadLevel("ildefonse", 0.5f, 0.5f, Color.black);
	    }
    }

    public virtual void Main()
    {
    }

}
