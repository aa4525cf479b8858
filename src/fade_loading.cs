/*
 * Shows a full-screen loading picture, plays a sound, fades the picture in and out, then loads the
 * next level. Both the picture and the sound are chosen by the singleton's Name_scene. Start also
 * clears On_fear and Is_running, then stretches the GUITexture over the screen before the first
 * Fade.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;

[Serializable]
public class fade_loading : MonoBehaviour
{
	public Texture2D[] texts;
	public Texture2D attic;
	public Texture2D sewers;
	public AudioClip climb_stairs;
	public AudioClip open_door;
	public AudioClip break_wood;

	public IEnumerator Start()
	{
		Screen.lockCursor = true;
		MySingleton.Instance.On_fear = false;
		MySingleton.Instance.Is_running = false;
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
		if (MySingleton.Instance.Name_scene == "attic") {
			guiTexture.texture = attic;
			audio.clip = climb_stairs;
			audio.Play ();
		}
		else if (MySingleton.Instance.Name_scene == "sewers") {
			guiTexture.texture = sewers;
			audio.clip = break_wood;
			audio.Play ();
		}
		else {
			guiTexture.texture = texts [UnityEngine.Random.Range (0, texts.Length)];
			audio.clip = open_door;
			audio.Play ();
		}

		yield return StartCoroutine (Fade (0.0F, 0.5F, 1.0F));

		yield return new WaitForSeconds(2);

		yield return StartCoroutine (Fade (0.5F, 0.0F, 1.0F));

		// Stairs makes this one load go to the stairs scene, and it is cleared so that the next
		// load uses Name_scene.
		if (MySingleton.Instance.Stairs == true) {
			MySingleton.Instance.Stairs = false;
			AutoFade.LoadLevel ("stairs", 0, 1, Color.black);
		}
			
		else
			AutoFade.LoadLevel (MySingleton.Instance.Name_scene, 0, 1, Color.black);
	}

	public virtual IEnumerator Fade(float start, float end, float length) {
		var i = 0.0f;

		while (i < 1.0f) {
			float alpha =  Mathf.Lerp (start, end, i);
			var color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;        
			yield return null;
			// With length 1 at 60 frames per second, i rises by about 0.0167 a frame, so each fade
			// takes about one second.
			i += Time.deltaTime * (1/length);
		}
	}

	public virtual void Main()
	{}
}
