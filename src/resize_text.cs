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

        // Locks the cursor while the full-screen texture is shown.
        UnityEngine.Screen.lockCursor = (bool)this.lockCursor;

    }

    public virtual void OnGUI()
    {
        // Stretches the texture over the whole screen on every GUI pass, with alpha blending.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)0, (float)0, (float)UnityEngine.Screen.width, (float)UnityEngine.Screen.height), (UnityEngine.Texture)text, (UnityEngine.ScaleMode)((int)UnityEngine.ScaleMode.StretchToFill), true);


    }


    public virtual void Main()
    {
        
        
        
    }
}
