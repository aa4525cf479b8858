using System;
using UnityEngine;

[Serializable]
public class follow_player_ild : MonoBehaviour
{
	public GameObject m_player;
    public GameObject ild;
    public GameObject mov;

	public virtual void Start()
	{
        m_player = GameObject.FindGameObjectWithTag( "Player" );
	}   
	public virtual void Update()
	{
		// Beyond 1.1 units the agent walks to the player with its audio; closer, it idles and pauses
		// its audio.
		if(Vector3.Distance(transform.position, m_player.transform.position) >= 1.1f)
		{
    		ild.animation.CrossFade("walk");
			audio.UnPause();
			GetComponent<NavMeshAgent>().destination = m_player.transform.position;
	    }
	    else
	    {
	    	ild.animation["idle"].speed = 0.6f;
			ild.animation.CrossFade("idle");   
			audio.Pause();
	    }

		// Below fear 20, following ends for good: this script removes itself.
		if(fear_factor.fear_factor_copy_s < 20)
		{
			Debug.Log("menor q 20");
			MySingleton.Instance.On_fear = false;
			Destroy(mov);
			Destroy(this);
		}

	}
	public virtual void Main()
	{}
}
