/*
 * Holds the game's state as plain fields: a scene name, a position and rotation, quality and
 * resolution indexes, a fear level and many boolean flags. Instance hands out one lazily created
 * object, so scripts that go through it read and write the same fields.
 */
using System;

/// <summary>
/// The game's state, shared by every scene: one instance, kept across level loads.
/// </summary>
[Serializable]
public class MySingleton
{
    private static MySingleton instance;

    public static MySingleton Instance
    {
        get
        {
            // The first read creates the object with its defaults (Fear_factor 100, every flag
            // false, every number zero); every later read returns that same object.
            if (instance == null)
                instance = new MySingleton();
            return instance;
        }
    }

    public string Name_scene;
    public UnityEngine.Vector3 Pos;
    public UnityEngine.Quaternion Rot;
    public int Quality;
    public int Reso;
    // Starts full, as clear_Mysingleton and Load set it.
    public float Fear_factor = 100f;

    public bool Full_screen;
    public bool On_fear;
    public bool Lantern_on;
    public bool Is_running;
    public bool Panic;
    public bool Sewers;
    public bool Key1;
    public bool Key2;
    public bool Key3;
    public bool Key4;
    public bool Onstairs;
    public bool On_Stairs;
    public bool Stairs;
    public bool Been_in_2nd_floor;
    public bool Been_in_sewers;
    public bool Door_already_fall;
    public bool Door_lock;
    public bool Door_attic_open;
    public bool Ild_third_floor;
    public bool Maid_first_floor;
    public bool Pickup_revolver;
    public bool Turntable_once;
    public bool Lights1;
    public bool Lights2;
    public bool Fall_in_sewers;
    public bool Faint;
    public bool The_end;
    public bool Was_loading;
}
