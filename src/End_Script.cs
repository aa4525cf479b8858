/// <summary>
/// Plays the ending. Start sets The_end, clears Faint and On_fear, resets Fear_factor to 100 and
/// hides the object tagged flashlight. It also spawns the wake-up figure 0.8 lower than the player
/// pose and turned a further -90 degrees about Y. After the wake_up clip's length it swaps that
/// clone for the player at the pose. Update counts timer down and loads "alone" at zero; once the
/// revolver is picked up, "suicide" loads when timer_revolver runs out.
/// </summary>
[System.Serializable]
public class End_Script : UnityEngine.MonoBehaviour
{
	public float timer_revolver;

	public float timer;

	public UnityEngine.GameObject player;

	public UnityEngine.GameObject wake_up_player;

	public UnityEngine.GameObject block;

	public UnityEngine.GameObject lantern;

	public virtual System.Collections.IEnumerator Start()
	{
		MySingleton.Instance.The_end = true;
		MySingleton.Instance.Faint = false;
		MySingleton.Instance.On_fear = false;
		MySingleton.Instance.Fear_factor = 100f;
		UnityEngine.Vector3 pos = new UnityEngine.Vector3(- 1.840371f, 0.8f, - 3.281232f);
		UnityEngine.Quaternion rot = UnityEngine.Quaternion.Euler(0, 164.5507f, 0);
		UnityEngine.Vector3 pos2 = pos;
		UnityEngine.Quaternion rot2 = rot;
		pos2 -= new UnityEngine.Vector3(0, 0.8f, 0);
		rot2 *= UnityEngine.Quaternion.Euler(0, -90, 0);
		UnityEngine.Object.Instantiate(this.wake_up_player.transform, pos2, rot2);
		lantern = UnityEngine.GameObject.FindGameObjectWithTag("flashlight");
		lantern.SetActive(false);
		yield return new UnityEngine.WaitForSeconds(this.wake_up_player.animation["wake_up"].length);
		UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("wake_up_player(Clone)"));
		UnityEngine.Object.Instantiate(player.transform, pos, rot);
		player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void Update()
	{
		if (timer > 0)
		{
			timer -= 1 * UnityEngine.Time.deltaTime;
			if (MySingleton.Instance.Pickup_revolver)
			{
				if (timer_revolver > 0)
				{
					timer_revolver -= 1 * UnityEngine.Time.deltaTime;
					// Holding timer at 1 keeps the "alone" branch from firing while the 30 second
					// revolver countdown runs.
					timer = 1;
				}
				else
				{
					AutoFade.LoadLevel("suicide", 1, 1, UnityEngine.Color.black);
				}
			}
		}
		else
		{
			AutoFade.LoadLevel("alone", 1, 1, UnityEngine.Color.black);
		}
	}

	public virtual void Main()
	{
	}

	public End_Script()
	{
		timer_revolver = 30f;
		timer = 30f;
	}
}
