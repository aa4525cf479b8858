using System.Collections.Generic;
using System;

// This script deals with the death of the man

[Serializable]
public class suicide_control : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject suicide;

    public UnityEngine.AudioClip audio1;

    public float timer;

    // if the man can shoot
    public bool can_shoot;

    public bool once;

    public UnityEngine.GUIText guitext;

    public suicide_control()
    {
        // The choice window lasts 8 one-second steps.
        this.timer = 8;
    }

    // Plays only the undead man stages 1 and 2
    public virtual System.Collections.IEnumerator Start()
    {
        // At speed 0.5 the clip takes twice its nominal length; the wait below uses the nominal
        // length plus 2 seconds.
        suicide.animation["suicide"].speed = 0.5f;

        suicide.animation.CrossFade("suicide");

        // Plays the undead man stage 1 
        yield return new UnityEngine.WaitForSeconds(suicide.animation["suicide"].length + 2);

        // Plays the undead man stage 2 
        suicide.animation["hold"].speed = 0.3f;
        suicide.animation.CrossFade("hold");

        // E only works from here until the countdown ends.
        can_shoot = true;
        guitext.enabled = true;
        guitext.pixelOffset = new UnityEngine.Vector2(0, -(UnityEngine.Screen.height / 2.5f));
        guitext.text = "Press 'E' to choose.";
        while (this.timer > 0)
        {
            yield return new UnityEngine.WaitForSeconds(1);

            this.timer -= 1;
        }



        // With no choice made in time, the "alone" scene loads.
        can_shoot = false;

        AutoFade.LoadLevel("alone", 1f, 1f, UnityEngine.Color.black);
    }

    // pressing the E button, the suicide scene starts
    public virtual void Update()
    {
        // once keeps a second press from restarting the kill animation and the load.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.E) && can_shoot && !once)
        {

            
           
            once = true;

            
            suicide.animation.Stop("hold");
            suicide.animation["kill"].speed = 0.8f;
            suicide.animation.Play("kill");

            this.audio.PlayOneShot(audio1);
            // The level load starts at the same time as the kill animation and shot sound.
            AutoFade.LoadLevel("final_credits", 0.2f, 1f, UnityEngine.Color.black);

        }


    }



    public virtual void Main()
    {
    }
}
