/*
 * Covers the screen with a GUITexture showing texts and fades it in to half opacity over 2
 * seconds. It holds for 2 seconds and fades out over 2 seconds. Then it loads either the main menu
 * or the saved scene. The fear and running flags are cleared and the cursor is locked first.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class fade_faint_dead : MonoBehaviour
{
    public Texture2D texts;

    public virtual IEnumerator Start()
    {
        Screen.lockCursor = true;
        MySingleton.Instance.On_fear = false;
        MySingleton.Instance.Is_running = false;
        // pixelInset is a Rect struct, so each field is changed on a copy and written back.
        // Together these steps make the texture fill the whole screen.
        Rect insetX = guiTexture.pixelInset;
        insetX.x = 0;
        guiTexture.pixelInset = insetX;
        Rect insetY = guiTexture.pixelInset;
        insetY.y = 0;
        guiTexture.pixelInset = insetY;
        Rect insetWidth = guiTexture.pixelInset;
        insetWidth.width = Screen.width;
        guiTexture.pixelInset = insetWidth;
        Rect insetHeight = guiTexture.pixelInset;
        insetHeight.height = Screen.height;
        guiTexture.pixelInset = insetHeight;
        guiTexture.texture = texts;
        yield return StartCoroutine(Fade(0, 0.5f, 2));
        yield return new WaitForSeconds(2f);
        yield return StartCoroutine(Fade(0.5f, 0, 2));
        // A negative Fear_factor goes back to the main menu. Otherwise the scene named in
        // Name_scene is reloaded.
        if (MySingleton.Instance.Fear_factor < 0)
        {
	        AutoFade.LoadLevel("main_menu", 0, 1, Color.black);
        }
        else
        {
	        AutoFade.LoadLevel(MySingleton.Instance.Name_scene, 0, 1, Color.black);
        }
    }

    /// <summary>
    /// Sets the texture's alpha from start toward end as i climbs from 0 to 1. i grows by deltaTime
    /// / length each frame: with length 2 at 60 fps that is about 0.0083 a frame, or about 120
    /// frames. The last alpha written is from the final i below 1.
    /// </summary>
    public virtual IEnumerator Fade(float start, float end, float length)
    {
	    float i = 0;
	    while (i < 1f)
	    {
		    float alpha = Mathf.Lerp(start, end, i);
		    Color color = guiTexture.color;
		    color.a = alpha;
		    guiTexture.color = color;
		    yield return null;
		    i += Time.deltaTime * (1 / length);
	    }
    }

    public virtual void Main()
    {
    }

}
