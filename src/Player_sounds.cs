/*
 * Plays footstep clips while the player's CharacterController is moving. The static floor_type
 * picks one of six clip arrays. Start sets floor_type from the scene name and then loops for as
 * long as the object lives. On each pass it picks a random clip and pitch, then waits a step
 * interval that is shorter when MySingleton reports running. Because floor_type is static, a value
 * written anywhere takes effect on the next loop pass.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Player_sounds : MonoBehaviour
{
    public AudioClip[] carpet_walk;
    public AudioClip[] wood_walk;
    public AudioClip[] concrete_walk;
    public AudioClip[] stairs_wood;
    public AudioClip[] water_walk;
    public AudioClip[] metal_walk;
    /// <summary>
    /// Shared by every Player_sounds. The values 1 to 6 select carpet, wood, concrete, wood stairs,
    /// water and metal, in that order.
    /// </summary>
    [NonSerialized]
    public static int floor_type;
    public float audioStepLength;

    public Player_sounds()
    {
	    audioStepLength = 0.95f;
    }

    public virtual IEnumerator Start()
    {
	    CharacterController characterController = (CharacterController) GetComponent(typeof (CharacterController));
	    // Chosen once when Start runs: the "sewers" scene gets concrete (3), and every other scene
	    // gets wood (2).
	    if (MySingleton.Instance.Name_scene == "sewers") floor_type = 3; else floor_type = 2;
	    while (true)
	    {
		    // These are separate ifs, not else-ifs, so after one branch yields, a later branch can
		    // also run in the same pass if floor_type changed meanwhile.
		    if (floor_type == 1)
		    {
			    // Running gives 0.5 s between steps instead of 0.95 s, which is about two steps a
			    // second instead of one.
			    if (MySingleton.Instance.Is_running) audioStepLength = 0.5f; else audioStepLength = 0.95f;
			    // Below 0.3 units per second no step plays, and yield null re-checks on the next
			    // frame.
			    if (characterController.velocity.magnitude > 0.3f)
			    {
				    audio.clip = carpet_walk[UnityEngine.Random.Range(0, carpet_walk.Length)];
				    // A random pitch between 0.8 and 1.2 keeps repeated clips from sounding
				    // identical.
				    audio.pitch = UnityEngine.Random.Range(0.8f, 1.2f);
				    audio.Play();
				    yield return new WaitForSeconds(audioStepLength);
			    }
			    else yield return null;
		    }
		    if (floor_type == 2)
		    {
			    if (MySingleton.Instance.Is_running) audioStepLength = 0.5f; else audioStepLength = 0.95f;
			    if (characterController.velocity.magnitude > 0.3f)
			    {
				    audio.clip = wood_walk[UnityEngine.Random.Range(0, wood_walk.Length)];
				    audio.pitch = UnityEngine.Random.Range(0.8f, 1.2f);
				    audio.Play();
				    yield return new WaitForSeconds(audioStepLength);
			    }
			    else yield return null;
		    }
		    if (floor_type == 3)
		    {
			    if (MySingleton.Instance.Is_running) audioStepLength = 0.5f; else audioStepLength = 0.95f;
			    if (characterController.velocity.magnitude > 0.3f)
			    {
				    audio.clip = concrete_walk[UnityEngine.Random.Range(0, concrete_walk.Length)];
				    audio.pitch = UnityEngine.Random.Range(0.8f, 1.2f);
				    audio.Play();
				    yield return new WaitForSeconds(audioStepLength);
			    }
			    else yield return null;
		    }
		    if (floor_type == 4)
		    {
			    // Stairs use a fixed 0.6 s interval whether or not the player is running.
			    audioStepLength = 0.6f;
			    if (characterController.velocity.magnitude > 0.3f)
			    {
				    audio.clip = stairs_wood[UnityEngine.Random.Range(0, stairs_wood.Length)];
				    audio.pitch = UnityEngine.Random.Range(0.8f, 1.2f);
				    audio.Play();
				    yield return new WaitForSeconds(audioStepLength);
			    }
			    else yield return null;
		    }
		    if (floor_type == 5)
		    {
			    if (MySingleton.Instance.Is_running) audioStepLength = 0.5f; else audioStepLength = 0.95f;
			    if (characterController.velocity.magnitude > 0.3f)
			    {
				    audio.clip = water_walk[UnityEngine.Random.Range(0, water_walk.Length)];
				    audio.pitch = UnityEngine.Random.Range(0.8f, 1.2f);
				    audio.Play();
				    yield return new WaitForSeconds(audioStepLength);
			    }
			    else yield return null;
		    }
		    if (floor_type == 6)
		    {
			    if (MySingleton.Instance.Is_running) audioStepLength = 0.5f; else audioStepLength = 0.95f;
			    if (characterController.velocity.magnitude > 0.3f)
			    {
				    audio.clip = metal_walk[UnityEngine.Random.Range(0, metal_walk.Length)];
				    audio.pitch = UnityEngine.Random.Range(0.8f, 1.2f);
				    audio.Play();
				    yield return new WaitForSeconds(audioStepLength);
			    }
			    else yield return null;
		    }
	    }
    }

    public virtual void Main()
    {
	    // Sets the shared floor type to wood.
	    floor_type = 2;
    }

}
