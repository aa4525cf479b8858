/// <summary>
/// Hover turns the item red and plays its own sound. A click either resets time scale to 1 and
/// fades to main_menu, or sets Pause.invoke to resume.
/// </summary>
[System.Serializable]
public class pause_menu_mouseover : UnityEngine.MonoBehaviour
{
	public bool exit_to_main;

	public bool conti;

	public UnityEngine.AudioSource audio2;

	public virtual void OnMouseEnter()
	{
		audio.Play();
		renderer.material.color = UnityEngine.Color.red;
	}

	public virtual void OnMouseExit()
	{
		renderer.material.color = UnityEngine.Color.white;
	}

	public virtual void OnMouseUp()
	{
		if (exit_to_main)
		{
			audio2.Play();
			UnityEngine.Time.timeScale = 1f;
			AutoFade.LoadLevel("main_menu", 1, 1, UnityEngine.Color.black);
		}
		if (conti)
		{
			Pause.invoke = true;
		}
	}

	public virtual void Main()
	{
	}
}
