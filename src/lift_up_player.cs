using System.Collections.Generic;
using System;

/*
 * This script actve the animation where
 * the player gets up
 */ 

[Serializable]
public class lift_up_player : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;

    public UnityEngine.GameObject liftup_player;

    public UnityEngine.GameObject hat;

    public UnityEngine.GameObject hat_hand;

    public UnityEngine.GameObject sound_fall;

    public lift_up_player()
    {



    }

    /// <summary>
    /// Runs the get-up sequence only once a game; Fall_in_sewers lives in the singleton, so later
    /// loads of this scene, after a faint, skip it. New game and Continue clear it.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
            if (!MySingleton.Instance.Fall_in_sewers)
            {
                    MySingleton.Instance.Fall_in_sewers = true;

                    // The controllable player is hidden while the lift-up rig plays, so only one
                    // body is visible.
                    player.gameObject.SetActive(false);

                    hat_hand.gameObject.SetActive(false);

                    liftup_player.gameObject.SetActive(true);

                    // At 0.7 the clip plays slower than its nominal length.
                    liftup_player.animation["lift_up"].speed = 0.7f;

                    liftup_player.animation.Play();


                    // After 2.1 seconds the hat on the ground is removed and the one in hand
                    // appears.
                    yield return new UnityEngine.WaitForSeconds(2.1f);

                    UnityEngine.Object.Destroy(this.hat);

                    hat_hand.gameObject.SetActive(true);

                    // The length is the clip's length at speed 1, counted from after the 2.1
                    // second wait.
                    yield return new UnityEngine.WaitForSeconds(this.liftup_player.animation["lift_up"].length + 0.1f);

                    liftup_player.gameObject.SetActive(false);
                    player.gameObject.SetActive(true);
                    
                    UnityEngine.Object.Destroy(this.liftup_player);
                    UnityEngine.Object.Destroy(this.gameObject);
            }

            else 
            { 
                    // On later loads the rig, hat and fall sound are removed without playing; the
                    // player is left inactive here, as wake_up_player brings the fainted one back.
                    player.gameObject.SetActive(false);

                    liftup_player.gameObject.SetActive(false);

                    UnityEngine.Object.Destroy(this.hat);

                    sound_fall.SetActive(false);

                    UnityEngine.Object.Destroy(this.liftup_player);
                    UnityEngine.Object.Destroy(this.gameObject);
            
            
            
            }
    }

    public virtual void Main()
    {
    }
}
