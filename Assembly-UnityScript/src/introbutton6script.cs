/*
 * Toggles a birds mode, saved in PlayerPrefs under "birds", by switching scene objects and music
 * on or off; a click flips it, the first frames reapply a saved birds-on state, and erase set to 1
 * elsewhere forces it off. timer acts as a 0.1 second guard between switches.
 */
using UnityEngine;

public class introbutton6script : MonoBehaviour
	{
	// Use this for initialization
	public intromenuscript intromenuscript;
	public registry registry;
	public float timer;
	public GameObject sun;
	public GameObject music_title;
	public GameObject music_space;
	public GameObject birdmusic;
	public GameObject flower1;
	public GameObject flower2;
	/// <summary>
	/// Starts at 1 and is cleared after the first check past 0.1 seconds, so the saved state is
	/// reapplied only once unless this is set back to 1.
	/// </summary>
	public int restart = 1;
	public GameObject gamecamera;
	public 	GameObject bigstar;
	public int erase;
	void Start ()
		{
		
		}
	
	// Update is called once per frame
	void Update ()
		{
		timer += 1 * Time.deltaTime;

		if (restart == 1 && timer > 0.1f)
			{
			if (registry.birds == 1)
				{	
				registry.birds = 1;
				Debug.Log("birds1");
				timer = 0;
				sun.SetActive(false);
				music_title.SetActive(false);
				music_space.SetActive(false);
				birdmusic.SetActive(true);
				flower1.SetActive(false);
				flower2.SetActive(false);
				bigstar.SetActive(false);
				timer = 0;
				}
			restart = 0;
			}

		if (erase == 1)
			{
			registry.birds = 0;
			PlayerPrefs.SetInt("birds", registry.birds);
			PlayerPrefs.Save();
			registry.birdsoff = 1;
			Debug.Log("birds2");
			timer = 0;
			sun.SetActive(true);
			music_title.SetActive(true);
			music_space.SetActive(true);
			flower1.SetActive(true);
			flower2.SetActive(true);
			bigstar.SetActive(true);
			birdmusic.SetActive(false);

			// backgroundColor returns a Color struct, so it is copied out, changed and assigned
			// back; alpha keeps its current value.
			Color backcolor = gamecamera.GetComponent<Camera>().backgroundColor;
			backcolor.r = 0.6980392f;
			backcolor.g = 0.854902f;
			backcolor.b = 0.9254903f;
			gamecamera.GetComponent<Camera>().backgroundColor = backcolor;

			erase = 0;
			}

		}

	void OnMouseDown ()
		{
		if (registry.birds == 0 && timer > 0.1f)
			{
			registry.birds = 1;
			PlayerPrefs.SetInt("birds", registry.birds);
			PlayerPrefs.Save();
			Debug.Log("birds1");
			// Resetting timer to 0 here makes the birds == 1 check below false in the same click,
			// so it cannot undo this switch.
			timer = 0;
			sun.SetActive(false);
			music_title.SetActive(false);
			music_space.SetActive(false);
			birdmusic.SetActive(true);
			flower1.SetActive(false);
			flower2.SetActive(false);
			bigstar.SetActive(false);
			}

		if (registry.birds == 1 && timer > 0.1f)
			{
			registry.birds = 0;
			PlayerPrefs.SetInt("birds", registry.birds);
			PlayerPrefs.Save();
			registry.birdsoff = 1;
			Debug.Log("birds2");
			timer = 0;
			sun.SetActive(true);
			music_title.SetActive(true);
			music_space.SetActive(true);
			flower1.SetActive(true);
			flower2.SetActive(true);
			bigstar.SetActive(true);
			birdmusic.SetActive(false);

			Color backcolor = gamecamera.GetComponent<Camera>().backgroundColor;
			backcolor.r = 0.6980392f;
			backcolor.g = 0.854902f;
			backcolor.b = 0.9254903f;
			gamecamera.GetComponent<Camera>().backgroundColor = backcolor;
			}

		}
	}
