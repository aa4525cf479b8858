using System;

[Serializable]
public class Load : UnityEngine.MonoBehaviour
{
    public Load()
    {
    }

    /// <summary>
    /// Reads the lines in the order Save writes them. A missing file, too few lines or an
    /// unparsable bool ends in the catch, with nothing loaded and Was_loading cleared.
    /// </summary>
    public static void Start()
    {
        try
        {

            System.IO.StreamReader SR = new System.IO.StreamReader("save.ild");
            string text;

            text = SR.ReadToEnd();
            SR.Close();

            // Splitting on '\n' leaves a '\r' on lines ending in "\r\n"; the first line drops it,
            // so the scene name comes back whole with either line ending.
            string[] lines = text.Split('\n');
            string scene = lines[0];
            scene = scene.TrimEnd('\r');

            // Save writes "Null" when no scene name was set.
            if (scene == "Null")
            {

                scene = "stairs";
            }




            MySingleton.Instance.Name_scene = scene;

            MySingleton.Instance.Lantern_on = System.Boolean.Parse(lines[1]);
            MySingleton.Instance.Sewers = System.Boolean.Parse(lines[2]);
            MySingleton.Instance.Key1 = System.Boolean.Parse(lines[3]);
            MySingleton.Instance.Key2 = System.Boolean.Parse(lines[4]);
            MySingleton.Instance.Key3 = System.Boolean.Parse(lines[5]);
            MySingleton.Instance.Key4 = System.Boolean.Parse(lines[6]);
            MySingleton.Instance.Onstairs = System.Boolean.Parse(lines[7]);
            MySingleton.Instance.Been_in_2nd_floor = System.Boolean.Parse(lines[8]);
            MySingleton.Instance.Been_in_sewers = System.Boolean.Parse(lines[9]);
            MySingleton.Instance.Door_already_fall = System.Boolean.Parse(lines[10]);
            MySingleton.Instance.On_Stairs = System.Boolean.Parse(lines[11]);
            MySingleton.Instance.Door_lock = System.Boolean.Parse(lines[12]);
            MySingleton.Instance.Door_attic_open = System.Boolean.Parse(lines[13]);
            MySingleton.Instance.Is_running = false;
            MySingleton.Instance.Panic = false;
            MySingleton.Instance.Fear_factor = 100f;
            MySingleton.Instance.Fall_in_sewers = false;
           
            MySingleton.Instance.Ild_third_floor = System.Boolean.Parse(lines[17]);
            MySingleton.Instance.Maid_first_floor = System.Boolean.Parse(lines[18]);


           

            // Nothing is loaded before every field above has been parsed.
            AutoFade.LoadLevel(scene, 1f, 1, UnityEngine.Color.black);
            return;
        }

        catch (System.Exception e)
        {

            UnityEngine.MonoBehaviour.print("The file could not be read:" + e);
            MySingleton.Instance.Was_loading = false;
            return;

        }

    }

    public virtual void Main()
    {
    }
}
