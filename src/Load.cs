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
            string[] adress = text.Split('\n');
            string I = adress[0];
            I = I.TrimEnd('\r');

            // Save writes "Null" when no scene name was set.
            if (I == "Null")
            {

                I = "stairs";
            }




            MySingleton.Instance.Name_scene = I;

            MySingleton.Instance.Lantern_on = System.Boolean.Parse(adress[1]);
            MySingleton.Instance.Sewers = System.Boolean.Parse(adress[2]);
            MySingleton.Instance.Key1 = System.Boolean.Parse(adress[3]);
            MySingleton.Instance.Key2 = System.Boolean.Parse(adress[4]);
            MySingleton.Instance.Key3 = System.Boolean.Parse(adress[5]);
            MySingleton.Instance.Key4 = System.Boolean.Parse(adress[6]);
            MySingleton.Instance.Onstairs = System.Boolean.Parse(adress[7]);
            MySingleton.Instance.Been_in_2nd_floor = System.Boolean.Parse(adress[8]);
            MySingleton.Instance.Been_in_sewers = System.Boolean.Parse(adress[9]);
            MySingleton.Instance.Door_already_fall = System.Boolean.Parse(adress[10]);
            MySingleton.Instance.On_Stairs = System.Boolean.Parse(adress[11]);
            MySingleton.Instance.Door_lock = System.Boolean.Parse(adress[12]);
            MySingleton.Instance.Door_attic_open = System.Boolean.Parse(adress[13]);
            MySingleton.Instance.Is_running = false;
            MySingleton.Instance.Panic = false;
            MySingleton.Instance.Fear_factor = 100f;
            MySingleton.Instance.Fall_in_sewers = false;
           
            MySingleton.Instance.Ild_third_floor = System.Boolean.Parse(adress[17]);
            MySingleton.Instance.Maid_first_floor = System.Boolean.Parse(adress[18]);


           

            // Nothing is loaded before every field above has been parsed.
            AutoFade.LoadLevel(I, 1f, 1, UnityEngine.Color.black);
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
