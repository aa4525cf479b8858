/*
 * Sets the range and intensity of this object's Light between fixed limits. It brightens while
 * Flashlight.turnedOn is false and dims while it is true.
 */
using System;
using UnityEngine;

[Serializable][RequireComponent(typeof(Light))]
public class darkness_attenuator : MonoBehaviour
{
    public int minRange;
    public int maxRange;
    public float minIntensity;
    public float maxIntensity;

    public darkness_attenuator()
    {
	    minRange = 5;
	    maxRange = 7;
	    minIntensity = 0.2f;
	    maxIntensity = 0.4f;
    }

    /// <summary>
    /// Runs every frame, so the light follows the flashlight's state and the time the game has been
    /// running.
    /// </summary>
    public virtual void Update()
    {
	    if (!Flashlight.turnedOn)
	    {
		    plus_light();
	    }
	    if (Flashlight.turnedOn)
	    {
		    less_light();
	    }
    }

    public virtual void plus_light()
    {
	    // The lerp factor comes from total game time, not time since the toggle, and Lerp clamps
	    // it at 1. At Time.time 5 this gives range 6 and intensity 0.3. From 10 s on, it is always
	    // range 7 and intensity 0.4.
	    light.range = Mathf.Lerp(minRange, maxRange, 0.1f * Time.time);
	    light.intensity = Mathf.Lerp(minIntensity, maxIntensity, 0.1f * Time.time);
    }

    public virtual void less_light()
    {
	    // With a factor of 0.3 per second this reaches range 5 and intensity 0.2 after about 3.3 s
	    // of game time, and stays there.
	    light.range = Mathf.Lerp(maxRange, minRange, 0.3f * Time.time);
	    light.intensity = Mathf.Lerp(maxIntensity, minIntensity, 0.3f * Time.time);
    }

    public virtual void Main()
    {
    }

}
