/*
 * Locks the cursor on start unless lockCursor is turned off in the inspector.
 */
using System;

[Serializable]
public class lock_mouse : UnityEngine.MonoBehaviour
{
    public bool lockCursor;

    public lock_mouse()
    {


        lockCursor = true;
    }

    public virtual void Start()
    {


        UnityEngine.Screen.lockCursor = this.lockCursor;

    }

    public virtual void Main()
    {
    }
}
