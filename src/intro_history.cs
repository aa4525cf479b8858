/*
 * Shows three full-screen story pictures, then loads the stairs scene. Each picture is set while
 * the GUITexture is transparent, fades to half alpha over two seconds, and holds for 11, 9 and 11
 * seconds in turn before fading out. Six two-second fades plus 31 seconds of holds make about 43
 * seconds before the level load.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;

[Serializable]
public class intro_history : MonoBehaviour
{	
	public Texture2D intro1;
	public Texture2D intro2;
	public Texture2D intro3;

	public IEnumerator Start()
	{
		Screen.lockCursor=true;
		// These four writes set the inset to start at 0,0 and to be the size of the screen, so the
		// picture fills it.
		Rect inset = guiTexture.pixelInset;
		inset.x = 0;
		guiTexture.pixelInset = inset;
		Rect inset1 = guiTexture.pixelInset;
		inset1.y = 0;
		guiTexture.pixelInset = inset1;
		var inset2 = guiTexture.pixelInset;
		inset2.width = Screen.width;
		guiTexture.pixelInset = inset2;
		var inset3 = guiTexture.pixelInset;
		inset3.height = Screen.height;
		guiTexture.pixelInset = inset3;
		guiTexture.texture = intro1;

		yield return StartCoroutine (Fade (0.0F, 0.5F, 2.0F));

		yield return new WaitForSeconds(11);

		yield return StartCoroutine (Fade (0.5F, 0.0F, 2.0F));

		guiTexture.texture = intro2;
		yield return StartCoroutine (Fade (0.0F, 0.5F, 2.0F));

		yield return new WaitForSeconds(9);

		yield return StartCoroutine (Fade (0.5F, 0.0F, 2.0F));

		guiTexture.texture = intro3;
		yield return StartCoroutine (Fade (0.0F, 0.5F, 2.0F));

		yield return new WaitForSeconds(11);

		yield return StartCoroutine (Fade (0.5F, 0.0F, 2.0F));
		AutoFade.LoadLevel ("stairs", 1, 3, Color.black);
	}

	public IEnumerator Fade(float start, float end, float length) {

		var i = 0.0f;

		while (i < 1.0f) {
			float alpha =  Mathf.Lerp (start, end, i);
			var color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;        
			yield return null;
			i += Time.deltaTime * (1/length);
		}
	}

	public virtual void Main()
	{}
}
