/// <summary>
/// Drives the player's lantern, toggled with F. ToggleFlashlight plays toggle_flashlight forward at
/// 1.5 or backward from its end, records the state in the static turnedOn and
/// MySingleton.Lantern_on, sets the eye-adaptation light and starts a coroutine.
/// TurnOnAndDrainEnergy spends energy while lit, and recharge refills it while off, up to 650. Both
/// loops test turnedOn each frame, so flipping it ends whichever one is running.
/// </summary>
[System.Serializable]
public class Flashlight : UnityEngine.MonoBehaviour
{
	public UnityEngine.Light lightSource;

	public UnityEngine.Light lightSource2;

	public UnityEngine.Light eyes_adapt;

	public UnityEngine.AudioSource audio2;

	public UnityEngine.GameObject flashlight;

	/// <summary>
	/// Static, so every Flashlight shares it, and it outlives scene loads; Start clears it only
	/// when MySingleton says the lantern was off.
	/// </summary>
	[System.NonSerialized]
	public static bool turnedOn;

	public int minRange;

	public int maxRange;

	public float minIntensity;

	public float maxIntensity;

	public float energy;

	public UnityEngine.GUIText guitext;

	/// <summary>
	/// With drainSpeed 1 and rechargeSpeed 50, the starting 360 energy lasts 360 seconds lit, and
	/// an empty lantern refills to 650 in 13 seconds.
	/// </summary>
	private float drainSpeed;

	private float rechargeSpeed;

	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.F))
		{
			ToggleFlashlight();
		}
	}

	public virtual void Start()
	{
		if (!MySingleton.Instance.Lantern_on)
		{
			turnedOn = false;
		}
		// maxRange and maxIntensity (7 and 0.4) are the eyes-adapted values with the light off;
		// switching on drops them to minRange and minIntensity (5 and 0.2).
		eyes_adapt.range = maxRange;
		eyes_adapt.intensity = maxIntensity;
		// Takes whichever GUIText FindObjectOfType returns; it shows the overheat message.
		guitext = (UnityEngine.GUIText) UnityEngine.Object.FindObjectOfType(typeof(UnityEngine.GUIText));
	}

	public virtual void ToggleFlashlight()
	{
		lightSource.intensity = 4f;
		if (turnedOn)
		{
			turnedOn = !turnedOn;
			// Speed -1 with time set to the clip's length plays the clip from its end back to its
			// start, closing the lantern.
			flashlight.animation["toggle_flashlight"].speed = -1f;
			flashlight.animation["toggle_flashlight"].time = flashlight.animation["toggle_flashlight"].length;
			flashlight.animation.CrossFade("toggle_flashlight");
			audio.Play();
			MySingleton.Instance.Lantern_on = false;
			eyes_adapt.range = maxRange;
			eyes_adapt.intensity = maxIntensity;
			// If energy is already 650 or more, recharge only disables the lights and ends.
			StartCoroutine(recharge());
		}
		else
		{
			turnedOn = !turnedOn;
			flashlight.animation["toggle_flashlight"].speed = 1.5f;
			flashlight.animation.CrossFade("toggle_flashlight");
			audio.Play();
			MySingleton.Instance.Lantern_on = true;
			eyes_adapt.range = minRange;
			eyes_adapt.intensity = minIntensity;
			StartCoroutine(TurnOnAndDrainEnergy());
		}
	}

	public virtual System.Collections.IEnumerator TurnOnAndDrainEnergy()
	{
		lightSource.enabled = true;
		lightSource2.enabled = true;
		while (turnedOn && energy > 0)
		{
			energy -= drainSpeed * UnityEngine.Time.deltaTime;
			// A new flicker coroutine starts every frame; when energy is 30 or more it ends at
			// once and switches flashflicker off.
			StartCoroutine(flicker());
			if (MySingleton.Instance.On_fear)
			{
				// While On_fear holds, a new scare blink starts every frame, so several overlap.
				StartCoroutine(flicker_scare());
			}
			if (energy <= 0)
			{
				flashlight.animation["toggle_flashlight"].speed = -1f;
				flashlight.animation["toggle_flashlight"].time = flashlight.animation["toggle_flashlight"].length;
				flashlight.animation.CrossFade("toggle_flashlight");
				audio2.Play();
				eyes_adapt.range = maxRange;
				eyes_adapt.intensity = maxIntensity;
				lightSource.enabled = false;
				lightSource2.enabled = false;
				// Offsets the text downward by 40% of the screen height, so on a 1080-pixel screen
				// it is 432 pixels.
				guitext.pixelOffset = new UnityEngine.Vector2(0, - (UnityEngine.Screen.height / 2.5f));
				guitext.text = "I need to wait to let it cool it off...";
				guitext.enabled = true;
				// Yielding inside the loop delays the cool-down for 5 seconds while the message
				// shows.
				yield return new UnityEngine.WaitForSeconds(5);
				guitext.enabled = false;
				// The lantern counts as off from here, or recharge would not run.
				turnedOn = false;
				StartCoroutine(recharge());
			}
			yield return null;
		}
	}

	public virtual System.Collections.IEnumerator recharge()
	{
		lightSource.enabled = false;
		lightSource2.enabled = false;
		// The last frame can add past 650, because the check runs before each addition.
		while (!turnedOn && energy < 650)
		{
			energy += rechargeSpeed * UnityEngine.Time.deltaTime;
			yield return null;
		}
	}

	public virtual System.Collections.IEnumerator flicker()
	{
		// The first test is energy above zero, so flashflicker runs only for energy strictly
		// between 0 and 30.
		while (!(energy <= 0) && energy < 30)
		{
			((flashflicker) lightSource.GetComponent(typeof(flashflicker))).enabled = true;
			((flashflicker) lightSource2.GetComponent(typeof(flashflicker))).enabled = true;
			yield return null;
		}
		((flashflicker) lightSource.GetComponent(typeof(flashflicker))).enabled = false;
		((flashflicker) lightSource2.GetComponent(typeof(flashflicker))).enabled = false;
	}

	/// <summary>
	/// Off 0.1 s, on 0.4 s, off 0.01 s, on 0.2 s, off 0.1 s, then left lit: about 0.82 s in all.
	/// It lights the lantern only while it is on and has energy, so a scare still running after
	/// the light goes out leaves it out.
	/// </summary>
	public virtual System.Collections.IEnumerator flicker_scare()
	{
		lightSource.enabled = false;
		lightSource2.enabled = false;
		yield return new UnityEngine.WaitForSeconds(0.1f);
		lightSource.enabled = turnedOn && energy > 0;
		lightSource2.enabled = turnedOn && energy > 0;
		yield return new UnityEngine.WaitForSeconds(0.4f);
		lightSource.enabled = false;
		lightSource2.enabled = false;
		yield return new UnityEngine.WaitForSeconds(0.01f);
		lightSource.enabled = turnedOn && energy > 0;
		lightSource2.enabled = turnedOn && energy > 0;
		yield return new UnityEngine.WaitForSeconds(0.2f);
		lightSource.enabled = false;
		lightSource2.enabled = false;
		yield return new UnityEngine.WaitForSeconds(0.1f);
		lightSource.enabled = turnedOn && energy > 0;
		lightSource2.enabled = turnedOn && energy > 0;
		yield return new UnityEngine.WaitForSeconds(0.01f);
	}

	public virtual void Main()
	{
	}

	public Flashlight()
	{
		// Defaults only; values set in the inspector replace them.
		minRange = 5;
		maxRange = 7;
		minIntensity = 0.2f;
		maxIntensity = 0.4f;
		energy = 360;
		drainSpeed = 1f;
		rechargeSpeed = 50;
	}
}
