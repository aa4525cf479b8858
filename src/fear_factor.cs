using System;
using UnityEngine;

[Serializable]
public class fear_factor : MonoBehaviour
{
	/// <summary>
	/// Static so other scripts, like follow_player_ild, can read fear without a reference.
	/// </summary>
	[NonSerialized]
	public static float fear_factor_copy_s;
	/// <summary>
	/// The fear meter, out of max_fear_factor; the scares lower it.
	/// </summary>
	[NonSerialized]
	public static float en;
	public float fear_factor_copy;
	public float max_fear_factor;
	public float rechargeSpeed;
	public GameObject heart_beat;
   	public GameObject breathing;
	public Camera cam;

   	public GameObject player_dead;
   	public GameObject player_alive;
   	public GameObject player;
   	public GameObject fall_sound;

	public fear_factor()     
	{
       	max_fear_factor=100f;
       	rechargeSpeed=3f;
	}
	public virtual void Start()
	{
		// The meter starts from the singleton; Update keeps both copies following it.
		en = MySingleton.Instance.Fear_factor;
		fear_factor.fear_factor_copy_s = MySingleton.Instance.Fear_factor;
	}
	/// <summary>
	/// In fear the meter falls to 0 at most, with heart beat and breathing; out of it, it recovers up
	/// to max_fear_factor. A scare can take it below 0.
	/// </summary>
	public virtual void Update()
	{
		bool afraid = MySingleton.Instance.On_fear;
		if (en > 0)
		{
			if (afraid) en = Mathf.Max(en - rechargeSpeed * Time.deltaTime, 0);
			else en = Mathf.Min(en + rechargeSpeed * Time.deltaTime, max_fear_factor);
		}
		heart_beat.SetActive(afraid);
		breathing.SetActive(afraid);
		MySingleton.Instance.Fear_factor = en;
		fear_factor_copy = en;
		fear_factor_copy_s = en;
		// At 0 the player faints, and only then is Faint set; below 0 they die. Both fall where
		// they stand; dead_or_not tells the two apart.
		if (en <= 0 && player_alive.activeSelf)
		{
			MySingleton.Instance.Faint = en == 0;
			MySingleton.Instance.Pos = player.transform.position;
			MySingleton.Instance.Rot = player.transform.rotation;
			player_dead.transform.position = player.transform.position;
			player_dead.transform.rotation = player.transform.rotation;
			player_alive.SetActive(false);
			player_dead.SetActive(true);
			fall_sound.SetActive(true);
		}
	}
	public virtual void Main()
	{}
}
