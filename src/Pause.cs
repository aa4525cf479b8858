/*
 * Toggles pause when Escape or P is pressed or when another script sets the static invoke flag,
 * then passes the flipped paused value on through togglePause. Start finds the player, the main
 * camera and every object tagged cortina. LateUpdate finds the player and camera again while any
 * of those references is null.
 */
using System;

[Serializable]
public partial class Pause : UnityEngine.MonoBehaviour
{
    public bool paused;

    public UnityEngine.GameObject menu;

    public UnityEngine.GameObject player_mousex;

    public UnityEngine.GameObject player_mousey;

    /// <summary>
    /// Static, so any script can ask for a toggle without a reference to this component.
    /// </summary>
    [NonSerialized()]
    public static bool invoke;

    public UnityEngine.GameObject[] cortinas;


    static Pause()
    {

        invoke = false;
    }


    public virtual void Start()
    {


        player_mousex = UnityEngine.GameObject.FindGameObjectWithTag("Player");
        player_mousey = UnityEngine.GameObject.FindGameObjectWithTag("MainCamera");
        cortinas = UnityEngine.GameObject.FindGameObjectsWithTag("cortina");






    }


    public virtual void LateUpdate()
    {


        if (this.player_mousex == null || this.player_mousey == null || this.cortinas == null)
        {

            player_mousex = UnityEngine.GameObject.FindGameObjectWithTag("Player");
            player_mousey = UnityEngine.GameObject.FindGameObjectWithTag("MainCamera");


        }


        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.P) || Pause.invoke)
        {
            // Cleared before toggling so that one request flips paused only once.
            invoke = false;
            this.paused = !this.paused;
            this.togglePause();
        }
    }

    public virtual void Main()
    {
    }

}
