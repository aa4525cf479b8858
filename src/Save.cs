/*
 * Writes the singleton's game state to save.ild, one value per line, in the order Load reads it
 * back. Saving happens when the component starts. If Was_loading is set, the start came from a
 * load, so it only clears the flag and destroys its own object instead of writing over the file.
 */
using System;

[Serializable]
public class Save : UnityEngine.MonoBehaviour
{
    public Save()
    {
    }

    public virtual void Start()
    {
        if (!MySingleton.Instance.Was_loading)
        {
            try
            {
                System.IO.File.Delete("save.ild");
                System.IO.StreamWriter S = new System.IO.StreamWriter("save.ild");

                // A null scene name is written as the literal Null, which Load turns into the
                // stairs scene.
                if (MySingleton.Instance.Name_scene == null)
                {

                    S.WriteLine("Null");
                }
                else S.WriteLine(MySingleton.Instance.Name_scene);

                S.WriteLine(MySingleton.Instance.Lantern_on);
                S.WriteLine(MySingleton.Instance.Sewers);
                S.WriteLine(MySingleton.Instance.Key1);
                S.WriteLine(MySingleton.Instance.Key2);
                S.WriteLine(MySingleton.Instance.Key3);
                S.WriteLine(MySingleton.Instance.Key4);
                S.WriteLine(MySingleton.Instance.Onstairs);
                S.WriteLine(MySingleton.Instance.Been_in_2nd_floor);
                S.WriteLine(MySingleton.Instance.Been_in_sewers);
                S.WriteLine(MySingleton.Instance.Door_already_fall);
                S.WriteLine(MySingleton.Instance.On_Stairs);
                S.WriteLine(MySingleton.Instance.Door_lock);
                S.WriteLine(MySingleton.Instance.Door_attic_open);
                // These three values keep their slots so that the later values sit at the indices
                // Load expects, but Load resets them to fixed values instead of reading them.
                S.WriteLine(MySingleton.Instance.Is_running);
                S.WriteLine(MySingleton.Instance.Panic);
                S.WriteLine(MySingleton.Instance.Fear_factor);
              
                S.WriteLine(MySingleton.Instance.Ild_third_floor);
                S.WriteLine(MySingleton.Instance.Maid_first_floor);
                



                S.Flush();
                S.Close();
                UnityEngine.Debug.Log("Saved...");
                return;
            }

            catch (System.Exception)
            {

                UnityEngine.MonoBehaviour.print("The file could not be saved:");
                return;
            }
        }

        else
        {
            // Cleared here so that the next scene's Save writes normally.
            MySingleton.Instance.Was_loading = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }


    }

    public virtual void Main()
    {
    }

}
