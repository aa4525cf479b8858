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
		// Copied once at start; it does not track later singleton changes.
		fear_factor.fear_factor_copy_s = MySingleton.Instance.Fear_factor;
	}
	public virtual void Main()
	{}
}
