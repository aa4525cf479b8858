/*
 * Bobs the object's local position along a sine wave while there is movement input. The same
 * offset is added to x and taken from y, around midpointx and midpointy. The phase timer moves on
 * by bobbingSpeed each frame, so the bob rate follows the frame rate, and it goes back to 0 when
 * both axes are zero.
 */
using System;
using UnityEngine;

[Serializable]
public class headbobber : MonoBehaviour
{
	private float timer;
	public float bobbingSpeed;
	public float bobbingAmount;
	public float midpointx;
	public float midpointy;

	public headbobber()     
	{
       	bobbingSpeed = 0.18f;
       	bobbingAmount = 0.2f;
       	midpointx = 2.0f;
       	midpointy = 2.0f;
	}
	public virtual void Update()
	{
    	var waveslice = 0.0f;
    	var horizontal = Input.GetAxis("Horizontal");
    	var vertical = Input.GetAxis("Vertical");
    	if (Mathf.Abs(horizontal) == 0 && Mathf.Abs(vertical) == 0) timer = 0;
    	else {
        	// The sine is taken before timer moves on, so the first moving frame gives sin(0) = 0
        	// and uses the rest position.
        	waveslice = Mathf.Sin(timer);
        	timer += bobbingSpeed;
        	// Wrapping keeps timer inside one period.
        	if(timer > Mathf.PI * 2)
           		timer -= Mathf.PI * 2;
    	}
    
    	if (waveslice != 0) {
        	var translateChange = waveslice * bobbingAmount;
        	var totalAxes = Mathf.Abs(horizontal) + Mathf.Abs(vertical);
        	// Scales the offset by how much input there is, capped at 1. For example, axes of 0.3
        	// and 0.4 give 0.7 of the full bob.
        	totalAxes = Mathf.Clamp (totalAxes, 0.0f, 1.0f);
        	translateChange = totalAxes * translateChange;
			Vector3 positionx = transform.localPosition;
			positionx.x = midpointx + translateChange;
			transform.localPosition = positionx;
			
			Vector3 positiony = transform.localPosition;
        	positiony.y = midpointy - translateChange;
			transform.localPosition = positiony;
    	} 
    	else {
			Vector3 positionx = transform.localPosition;
			positionx.x = midpointx;
			transform.localPosition = positionx;
			
			Vector3 positiony = transform.localPosition;
        	positiony.y = midpointy;
			transform.localPosition = positiony;
    	}
	}
	public virtual void Main()
	{}
}
