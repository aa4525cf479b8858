/*
 * When the singleton's Faint flag is set, this resets the fear state and spawns gm 0.8 below the
 * stored position, turned -90 degrees. After the wake_up animation's length, it removes that copy
 * and spawns the player at the stored Pos and Rot. Otherwise it spawns the player at the default
 * spawn point, except in the sewers scene.
 */
using System.Collections.Generic;
using System;

/*
* This script wakes up player from the dreaam where he 
* was fainted
*/

[Serializable]
public class wake_up_player : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;

    public UnityEngine.GameObject gm;

    public UnityEngine.Transform default_spawnpoint;

    public UnityEngine.GameObject spirit;

    public wake_up_player()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {

        if (MySingleton.Instance.Faint)
        {

            UnityEngine.Vector3 pos;
            UnityEngine.Quaternion rot;

            // Faint is cleared first so that a later load of this scene takes the normal spawn
            // path.
            MySingleton.Instance.Faint = false;
            MySingleton.Instance.On_fear = false;
            MySingleton.Instance.Fear_factor = 100f;

            spirit.SetActive(false);

            pos = MySingleton.Instance.Pos;
            rot = MySingleton.Instance.Rot;

            UnityEngine.Vector3 wake_pos = pos;
            UnityEngine.Quaternion wake_rot = rot;

            wake_pos = wake_pos - new UnityEngine.Vector3(0, 0.8f, 0);
            wake_rot = wake_rot * UnityEngine.Quaternion.Euler(0, -90, 0);
            UnityEngine.Object.Instantiate(gm.transform, wake_pos, wake_rot);

            if (MySingleton.Instance.Lantern_on)
            {

                MySingleton.Instance.Lantern_on = false;
            }

            yield return new UnityEngine.WaitForSeconds(gm.animation["wake_up"].length);

            // Found by name, so this matches the spawned copy only if gm's object is named
            // wake_up_player, since Unity appends (Clone) to instances.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("wake_up_player(Clone)"));
            UnityEngine.Object.Instantiate(player.transform, pos, rot);

        }


        else
        {

            if (MySingleton.Instance.Name_scene != "sewers")
            {
                UnityEngine.Object.Instantiate(player, default_spawnpoint.position, default_spawnpoint.rotation);
            }

            else UnityEngine.MonoBehaviour.print("Batatas");

        }
    }

    public virtual void Main()
    {
    }
}
