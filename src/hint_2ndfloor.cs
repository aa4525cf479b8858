/*
 * Ten minutes after start, shows a hint line in guitext for five seconds, then hides it and
 * destroys this game object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class hint_2ndfloor : MonoBehaviour
{
	public GUIText guitext;
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(600);
		guitext.pixelOffset = new Vector2(0,(-Screen.height/2.5f));
	    guitext.text =  "I should probably check the other floors...";
		guitext.enabled = true;

		yield return new WaitForSeconds(5);
		guitext.enabled = false;
		Destroy(gameObject);
	}

	public virtual void Main()
	{}
}
