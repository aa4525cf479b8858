/*
 * Shows two full-screen intro pictures one after another, then loads main_menu. Each picture fades
 * in to half alpha over two seconds, holds for two seconds, and fades out. Start stretches the
 * GUITexture over the screen and swaps the texture only while it is transparent between fades.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;

[Serializable]
public class intro_credits : MonoBehaviour
{	
	public Texture2D intro1;
	public Texture2D intro2;

	public IEnumerator Start() {
		Screen.lockCursor=true;
		var inset = guiTexture.pixelInset;
		inset.x = 0;
		guiTexture.pixelInset = inset;
		Rect inset1 = guiTexture.pixelInset;
		inset1.y = 0;
		guiTexture.pixelInset = inset1;
		var inset2= guiTexture.pixelInset;
		inset2.width = Screen.width;
		guiTexture.pixelInset = inset2;
		var inset3= guiTexture.pixelInset;
		inset3.height = Screen.height;
		guiTexture.pixelInset = inset3;
		guiTexture.texture = intro1;

		yield return StartCoroutine (Fade (0.0F, 0.5F, 2.0F));

		yield return new WaitForSeconds(2);

		yield return StartCoroutine (Fade (0.5F, 0.0F, 2.0F));

		guiTexture.texture = intro2;
		yield return StartCoroutine (Fade (0.0F, 0.5F, 2.0F));

		yield return new WaitForSeconds(2);

		yield return StartCoroutine (Fade (0.5F, 0.0F, 2.0F));
		AutoFade.LoadLevel ("main_menu", 1, 1, Color.black);
	}

	public IEnumerator Fade(float start, float end, float length) {

		var i = 0.0f;

		while (i < 1.0f) {
			float alpha =  Mathf.Lerp (start, end, i);
			var color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;        
			yield return null;
			// With length 2, each frame adds half of deltaTime, so a ramp lasts about two seconds.
			i += Time.deltaTime * (1/length);
		}
	}

	public virtual void Main()
	{}
}
