using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// A level change behind a fade: a kept object covers the screen with a colour, loads the level
/// under it, uncovers it and removes itself.
/// </summary>
[Serializable]
public class AutoFade : MonoBehaviour
{
	private static AutoFade fading;
	private Color color;
	private float alpha;

	/// <summary>
	/// Ignored while a fade runs, so scripts may call it on every frame until the level changes.
	/// The fade runs on Time.deltaTime, so it stands still while the game is paused.
	/// </summary>
	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
	{
		if (fading != null)
			return;
		GameObject go = new GameObject("AutoFade");
		DontDestroyOnLoad(go);
		fading = go.AddComponent<AutoFade>();
		fading.color = color;
		fading.StartCoroutine(fading.Fade(level, fadeOutTime, fadeInTime));
	}

	private IEnumerator Fade(string level, float fadeOutTime, float fadeInTime)
	{
		while (alpha < 1)
		{
			yield return null;
			alpha = fadeOutTime > 0 ? Mathf.Min(alpha + Time.deltaTime / fadeOutTime, 1) : 1;
		}
		Application.LoadLevel(level);
		while (alpha > 0)
		{
			yield return null;
			alpha = fadeInTime > 0 ? Mathf.Max(alpha - Time.deltaTime / fadeInTime, 0) : 0;
		}
		Destroy(gameObject);
	}

	public virtual void OnGUI()
	{
		GUI.color = new Color(color.r, color.g, color.b, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
		GUI.color = Color.white;
	}

	public virtual void Main()
	{}
}
