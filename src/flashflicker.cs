/*
 * Makes the attached Light flicker by mapping Perlin noise over time to an intensity between
 * minIntensity and maxIntensity.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Light))]
[Serializable]
public class flashflicker : MonoBehaviour
{
	public float minIntensity;	
	public int maxIntensity;
	private float random;

	public flashflicker()     
	{
		minIntensity=0.25f;
		maxIntensity=1;
	}
	public virtual void Update()
	{
		// The random offset chooses a separate row of noise, so lights with different offsets
		// flicker out of step.
		var noise = Mathf.PerlinNoise(this.random, Time.time);
		light.intensity = Mathf.Lerp(minIntensity, maxIntensity, noise);
	}
	public virtual void Main()
	{
		random = UnityEngine.Random.Range(0.0f,65535.0f);
	}
}
