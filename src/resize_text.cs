/*
 * Locks the cursor on start. Every GUI pass then draws text stretched over the whole screen,
 * ignoring its aspect ratio, with alpha blending.
 */
using System;

[Serializable]
public class resize_text : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D text;

    public bool lockCursor;


    public resize_text()
    {
        lockCursor = true;
    }

    public virtual void Start()
    {

        UnityEngine.Screen.lockCursor = this.lockCursor;

    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), text, UnityEngine.ScaleMode.StretchToFill, true);


    }


    public virtual void Main()
    {
        
        
        
    }
}
