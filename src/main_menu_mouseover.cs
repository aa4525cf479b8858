/// <summary>
/// One script serves every 3D menu item, and its bool fields choose what a click does. Start loads
/// fullscreen, quality and resolution from options.ild, applies quality, shows Continue only when
/// save.ild exists and fills the labels; back1 writes the three values back. MySingleton holds the
/// live settings, and Update copies them into the local fields every frame.
/// </summary>
[System.Serializable]
public class main_menu_mouseover : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// OnMouseUp tests each flag in turn, so an item with several flags set runs each matching
	/// branch.
	/// </summary>
	public bool isquit;

	public bool begin;

	public bool conti;

	public bool options;

	public bool credits;

	public bool back1;

	public bool back2;

	public bool qual_left;

	public bool qual_right;

	public bool res_left;

	public bool res_right;

	public bool full_screen_left;

	public bool full_screen_right;

	public bool full_screen;

	public int quality;

	public int resolution;

	public UnityEngine.Resolution[] resolutions;

	public UnityEngine.AudioSource audio2;

	public UnityEngine.Camera camera1;

	public UnityEngine.GameObject cont;

	public UnityEngine.GameObject ild;

	public UnityEngine.TextMesh text3d_1;

	public UnityEngine.TextMesh text3d_2;

	public UnityEngine.TextMesh text3d_3;

	public UnityEngine.GameObject menu2;

	public UnityEngine.GameObject menu3;

	public string fileName;

	public virtual void Start()
	{
		if (MySingleton.Instance.The_end)
		{
			// The ending script sets The_end, so ild appears only after the game has been finished
			// in this session.
			ild.SetActive(true);
		}
		else
		{
			ild.SetActive(false);
		}
		// Expected layout is three lines: "True" or "False", the quality index, then the
		// resolution index. A missing file or a bad or absent line jumps to the catch, and any
		// value parsed before the failure stays stored.
		try
		{
			System.IO.StreamReader theReader = new System.IO.StreamReader(fileName);
			string read = theReader.ReadToEnd();
			theReader.Close();
			string[] lines = read.Split('\n');
			UnityEngine.Debug.Log(lines[0]);
			MySingleton.Instance.Full_screen = bool.Parse(lines[0]);
			UnityEngine.Debug.Log(lines[1]);
			MySingleton.Instance.Quality = int.Parse(lines[1]);
			UnityEngine.Debug.Log(lines[2]);
			MySingleton.Instance.Reso = int.Parse(lines[2]);
		}
		catch (System.Exception e)
		{
			UnityEngine.MonoBehaviour.print("The file could not be read or there is no option save file.");
			UnityEngine.MonoBehaviour.print(e.Message);
		}
		// Unlocks the cursor so the mouse can reach the menu items.
		UnityEngine.Screen.lockCursor = false;
		full_screen = MySingleton.Instance.Full_screen;
		quality = MySingleton.Instance.Quality;
		resolution = MySingleton.Instance.Reso;
		// Only quality is applied here; fullscreen and resolution are just labelled.
		UnityEngine.QualitySettings.SetQualityLevel(quality, true);
		if (System.IO.File.Exists("save.ild"))
		{
			cont.SetActive(true);
		}
		else
		{
			cont.SetActive(false);
		}
		if (full_screen)
		{
			text3d_1.text = "On";
		}
		else
		{
			text3d_1.text = "Off";
		}
		// A quality outside 0 to 3 leaves the label as it was.
		if (quality == 0)
		{
			text3d_2.text = "Low";
		}
		if (quality == 1)
		{
			text3d_2.text = "Medium";
		}
		if (quality == 2)
		{
			text3d_2.text = "High";
		}
		if (quality == 3)
		{
			text3d_2.text = "Very High";
		}
		resolutions = UnityEngine.Screen.resolutions;
		// Index-to-size table: 0 is 768x480 up to 7 at 1920x1200, matching change_reso.
		if (resolution == 0)
		{
			text3d_3.text = "768x 480";
		}
		if (resolution == 1)
		{
			text3d_3.text = "854x 480";
		}
		if (resolution == 2)
		{
			text3d_3.text = "1280x 720";
		}
		if (resolution == 3)
		{
			text3d_3.text = "1280x 800";
		}
		if (resolution == 4)
		{
			text3d_3.text = "1600x 900";
		}
		if (resolution == 5)
		{
			text3d_3.text = "1680x 1050";
		}
		if (resolution == 6)
		{
			text3d_3.text = "1920x 1080";
		}
		if (resolution == 7)
		{
			text3d_3.text = "1920x 1200";
		}
	}

	public virtual void Update()
	{
		// Keeps every menu item in step with changes clicked on another item, since each holds its
		// own copies.
		full_screen = MySingleton.Instance.Full_screen;
		quality = MySingleton.Instance.Quality;
		resolution = MySingleton.Instance.Reso;
	}

	public virtual void OnMouseEnter()
	{
		// audio is this item's own source for the hover sound; audio2 plays on clicks.
		audio.Play();
		renderer.material.color = UnityEngine.Color.red;
	}

	public virtual void OnMouseExit()
	{
		renderer.material.color = UnityEngine.Color.white;
	}

	public virtual void OnMouseUp()
	{
		if (isquit)
		{
			UnityEngine.Application.Quit();
		}
		if (begin)
		{
			audio2.Play();
			// Deleting save.ild and resetting progress before the intro loads means Continue stays
			// hidden on the next menu visit.
			System.IO.File.Delete("save.ild");
			clear_Mysingleton();
			AutoFade.LoadLevel("intro_history", 1, 1, UnityEngine.Color.black);
		}
		if (conti)
		{
			audio2.Play();
			// Was_loading is set first so it already holds during Load.Start.
			MySingleton.Instance.Was_loading = true;
			Load.Start();
		}
		if (options)
		{
			audio2.Play();
			menu2.SetActive(true);
			// Options plays camera_anim_menu forward, and back1 plays the same clip backward from
			// its end; credits and back2 do the same with camera_anim_menu2.
			camera1.animation["camera_anim_menu"].speed = 1;
			camera1.animation.Play("camera_anim_menu");
		}
		if (credits)
		{
			audio2.Play();
			menu3.SetActive(true);
			camera1.animation["camera_anim_menu2"].speed = 1;
			camera1.animation.Play("camera_anim_menu2");
		}
		if (back1)
		{
			audio2.Play();
			camera1.animation["camera_anim_menu"].speed = -1;
			camera1.animation["camera_anim_menu"].time = camera1.animation["camera_anim_menu"].length;
			camera1.animation.Play("camera_anim_menu");
			menu2.SetActive(false);
			try
			{
				// Overwrites the file; WriteLine of a bool gives "True" or "False", which
				// bool.Parse in Start reads back.
				System.IO.StreamWriter theWriter = new System.IO.StreamWriter(fileName);
				theWriter.WriteLine(MySingleton.Instance.Full_screen);
				theWriter.WriteLine(MySingleton.Instance.Quality);
				theWriter.WriteLine(MySingleton.Instance.Reso);
				theWriter.Flush();
				theWriter.Close();
				UnityEngine.Debug.Log("Saved options...");
			}
			catch (System.Exception)
			{
				UnityEngine.MonoBehaviour.print("The file could not be saved:");
			}
		}
		if (back2)
		{
			audio2.Play();
			camera1.animation["camera_anim_menu2"].speed = -1;
			camera1.animation["camera_anim_menu2"].time = camera1.animation["camera_anim_menu2"].length;
			camera1.animation.Play("camera_anim_menu2");
			menu3.SetActive(false);
		}
		// With only two states, left and right both just flip the flag.
		if (full_screen_left || full_screen_right)
		{
			MySingleton.Instance.Full_screen = !MySingleton.Instance.Full_screen;
			full_screen = MySingleton.Instance.Full_screen;
			audio2.Play();
			if (full_screen)
			{
				text3d_1.text = "On";
				UnityEngine.Screen.fullScreen = true;
			}
			else
			{
				text3d_1.text = "Off";
				UnityEngine.Screen.fullScreen = false;
			}
		}
		if (qual_left)
		{
			audio2.Play();
			// Quality is clamped to 0 to 3: at an end the click only plays the sound and stores
			// the same value.
			if (quality == 0)
			{
				quality = 0;
				MySingleton.Instance.Quality = quality;
			}
			else
			{
				quality -= 1;
				MySingleton.Instance.Quality = quality;
				change_qual();
				UnityEngine.QualitySettings.SetQualityLevel(quality, true);
				// Logs the level's name from QualitySettings.names, so the index must exist in the
				// project's quality list.
				UnityEngine.Debug.Log(UnityEngine.QualitySettings.names[quality]);
			}
		}
		if (qual_right)
		{
			audio2.Play();
			if (quality == 3)
			{
				quality = 3;
				MySingleton.Instance.Quality = quality;
			}
			else
			{
				quality += 1;
				MySingleton.Instance.Quality = quality;
				change_qual();
				UnityEngine.QualitySettings.SetQualityLevel(quality, true);
			}
		}
		// Resolution is clamped to 0 to 7; for example, right at 6 gives 7 and applies 1920x1200.
		if (res_left)
		{
			audio2.Play();
			if (resolution == 0)
			{
				resolution = 0;
				MySingleton.Instance.Reso = resolution;
			}
			else
			{
				resolution -= 1;
				MySingleton.Instance.Reso = resolution;
				change_reso();
			}
		}
		if (res_right)
		{
			audio2.Play();
			if (resolution == 7)
			{
				resolution = 7;
				MySingleton.Instance.Reso = resolution;
			}
			else
			{
				resolution += 1;
				MySingleton.Instance.Reso = resolution;
				change_reso();
			}
		}
	}

	public virtual void change_qual()
	{
		if (quality == 0)
		{
			text3d_2.text = "Low";
		}
		else
		{
			if (quality == 1)
			{
				text3d_2.text = "Medium";
			}
			else
			{
				if (quality == 2)
				{
					text3d_2.text = "High";
				}
				else
				{
					if (quality == 3)
					{
						text3d_2.text = "Very High";
					}
				}
			}
		}
	}

	public virtual void change_reso()
	{
		// Each size is applied with the current Full_screen flag, so changing resolution keeps the
		// window mode.
		if (resolution == 0)
		{
			if (MySingleton.Instance.Full_screen)
			{
				UnityEngine.Screen.SetResolution(768, 480, true);
			}
			else
			{
				UnityEngine.Screen.SetResolution(768, 480, false);
			}
			text3d_3.text = "768x 480";
		}
		else
		{
			if (resolution == 1)
			{
				if (MySingleton.Instance.Full_screen)
				{
					UnityEngine.Screen.SetResolution(854, 480, true);
				}
				else
				{
					UnityEngine.Screen.SetResolution(854, 480, false);
				}
				text3d_3.text = "854x 480";
			}
			else
			{
				if (resolution == 2)
				{
					if (MySingleton.Instance.Full_screen)
					{
						UnityEngine.Screen.SetResolution(1280, 720, true);
					}
					else
					{
						UnityEngine.Screen.SetResolution(1280, 720, false);
					}
					text3d_3.text = "1280x 720";
				}
				else
				{
					if (resolution == 3)
					{
						if (MySingleton.Instance.Full_screen)
						{
							UnityEngine.Screen.SetResolution(1280, 800, true);
						}
						else
						{
							UnityEngine.Screen.SetResolution(1280, 800, false);
						}
						text3d_3.text = "1280x 800";
					}
					else
					{
						if (resolution == 4)
						{
							if (MySingleton.Instance.Full_screen)
							{
								UnityEngine.Screen.SetResolution(1600, 900, true);
							}
							else
							{
								UnityEngine.Screen.SetResolution(1600, 900, false);
							}
							text3d_3.text = "1600x 900";
						}
						else
						{
							if (resolution == 5)
							{
								if (MySingleton.Instance.Full_screen)
								{
									UnityEngine.Screen.SetResolution(1680, 1050, true);
								}
								else
								{
									UnityEngine.Screen.SetResolution(1680, 1050, false);
								}
								text3d_3.text = "1680x 1050";
							}
							else
							{
								if (resolution == 6)
								{
									if (MySingleton.Instance.Full_screen)
									{
										UnityEngine.Screen.SetResolution(1920, 1080, true);
									}
									else
									{
										UnityEngine.Screen.SetResolution(1920, 1080, false);
									}
									text3d_3.text = "1920x 1080";
								}
								else
								{
									if (resolution == 7)
									{
										if (MySingleton.Instance.Full_screen)
										{
											UnityEngine.Screen.SetResolution(1920, 1200, true);
										}
										else
										{
											UnityEngine.Screen.SetResolution(1920, 1200, false);
										}
										text3d_3.text = "1920x 1200";
									}
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual void clear_Mysingleton()
	{
		// Resets these progress fields to new-game values, with Fear_factor back at 100.
		MySingleton.Instance.Name_scene = null;
		MySingleton.Instance.Lantern_on = false;
		MySingleton.Instance.Sewers = false;
		MySingleton.Instance.Key1 = false;
		MySingleton.Instance.Key2 = false;
		MySingleton.Instance.Key3 = false;
		MySingleton.Instance.Key4 = false;
		MySingleton.Instance.Onstairs = false;
		MySingleton.Instance.Been_in_2nd_floor = false;
		MySingleton.Instance.Been_in_sewers = false;
		MySingleton.Instance.Door_already_fall = false;
		MySingleton.Instance.On_Stairs = false;
		MySingleton.Instance.Door_lock = false;
		MySingleton.Instance.Door_attic_open = false;
		MySingleton.Instance.Is_running = false;
		MySingleton.Instance.Panic = false;
		MySingleton.Instance.Fear_factor = 100f;
		MySingleton.Instance.Fall_in_sewers = false;
	}

	public virtual bool convert(object a)
	{
		// Returns whether a equals the string "True" under Boo's runtime equality.
		return Boo.Lang.Runtime.RuntimeServices.EqualityOperator(a, "True");
	}

	public virtual void Main()
	{
	}

	public main_menu_mouseover()
	{
		// Relative path, so it resolves against the process's working directory.
		fileName = "options.ild";
	}
}
