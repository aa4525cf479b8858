using System;

public partial class Pause
{
    /// <summary>
    /// Applies the new value of paused: time, menu, cursor, both mouse looks and the cortinas.
    /// </summary>
    public virtual void togglePause()
    {
        UnityEngine.Time.timeScale = paused ? 0f : 1f;
        menu.SetActive(paused);
        UnityEngine.Screen.lockCursor = !paused;
        ((MouseLook)player_mousex.GetComponent(typeof(MouseLook))).enabled = !paused;
        ((MouseLook)player_mousey.GetComponent(typeof(MouseLook))).enabled = !paused;
        foreach (UnityEngine.GameObject cortina in cortinas)
            cortina.SetActive(!paused);
    }
}
