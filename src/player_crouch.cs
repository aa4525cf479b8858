/*
 * Shrinks the character controller to 30% of its starting height while Crouch is held and eases it
 * back otherwise. The transform moves with it so the capsule's bottom stays put.
 */
using System;

/* This is the script that manages the
 * character controler so it can go down
 */ 

[Serializable]
public class player_crouch : UnityEngine.MonoBehaviour
{
    private CharacterMotor chMotor;

    private UnityEngine.CharacterController ch;

    private UnityEngine.Transform tr;

    private float height;

    public player_crouch()
    {
    }

    public virtual void Start()
    {
        this.chMotor = (CharacterMotor)GetComponent(typeof(CharacterMotor));
        this.tr = this.transform;
        this.ch = (UnityEngine.CharacterController)GetComponent(typeof(UnityEngine.CharacterController));
        this.height = this.ch.height;
    }

    public virtual void Update()
    {
        float newHeight = this.height;

        if (UnityEngine.Input.GetButton("Crouch"))
        {
            newHeight = 0.3f * this.height;
        }

        float oldHeight = this.ch.height;
        // Lerp by 5 × deltaTime closes that fraction of the gap each frame; at 60 fps that is
        // about 8% of the remaining difference.
        this.ch.height = UnityEngine.Mathf.Lerp(this.ch.height, newHeight, 5 * UnityEngine.Time.deltaTime);
        UnityEngine.Vector3 position = this.tr.position;
        // The capsule shrinks about its centre, so moving by half the change keeps its bottom
        // fixed: shrinking by 0.2 lowers it by 0.1.
        position.y += (this.ch.height - oldHeight) / 2;
        this.tr.position = position;
    }


    public virtual void Main()
    {
    }
}
