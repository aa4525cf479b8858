/// <summary>
/// Stages the maid scene once Key3 is held. Update turns the music on a single time, guarded by
/// Turntable_once. The player staying in this trigger plays the maid's walk and idle, then hides
/// the walker, clears fear and destroys this object. Maid_first_floor is set before any wait, so
/// later trigger calls skip the sequence.
/// </summary>
[System.Serializable]
public class abandoned_room : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject music;

	public UnityEngine.GameObject movement;

	public UnityEngine.GameObject maid;

	public virtual void Update()
	{
		if (MySingleton.Instance.Key3 && !MySingleton.Instance.Turntable_once)
		{
			MySingleton.Instance.Turntable_once = true;
			music.SetActive(true);
		}
	}

	public virtual System.Collections.IEnumerator OnTriggerStay(UnityEngine.Collider col)
	{
		if (col.gameObject.tag == "Player" && MySingleton.Instance.Key3 && !MySingleton.Instance.Maid_first_floor)
		{
			MySingleton.Instance.Maid_first_floor = true;
			fear_factor.en -= 70f;
			movement.SetActive(true);
			movement.animation["maid_floor_walk"].speed = 0.6f;
			movement.animation.Play();
			maid.animation.Play();
			// At speed 0.6 the walk lasts length/0.6, about 1.67 times its length, so waiting 1.7
			// times covers it.
			yield return new UnityEngine.WaitForSeconds(movement.animation["maid_floor_walk"].length * 1.7f);
			maid.animation["idle"].speed = 0.6f;
			maid.animation.CrossFade("idle");
			yield return new UnityEngine.WaitForSeconds(3);
			movement.SetActive(false);
			MySingleton.Instance.On_fear = false;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}

	public abandoned_room()
	{
	}
}
