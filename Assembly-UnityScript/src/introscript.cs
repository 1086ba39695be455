using UnityEngine;

public class introscript : MonoBehaviour {

	public GameObject pizza;
	public GameObject kraftwerk;
	public AudioSource coinsfx;
	public float timer;
	public int sfxflip;

	public GameObject loading;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		timer = timer +1* Time.deltaTime;
		// Timeline in seconds: first logo from 0.5 to 1.5, second from 2 to 3, then the Main scene
		// loads after 3.5.
		if (timer >= 0.5f && timer < 1.5f)
		{
			//play sound one here
			if (sfxflip == 0)
			{
				coinsfx.Play();
				sfxflip = 1;
			}


			pizza.SetActive(true);
		}

		if (timer > 1.5f)
		{
			
			pizza.SetActive(false);
		}

		if (timer > 2f)
		{
			kraftwerk.SetActive(true);

			//play sound two here
			if (sfxflip == 1)
			{
				coinsfx.Play();
				sfxflip = 0;
			}

		}

		if (timer > 3f)
		{
			
			kraftwerk.SetActive(false);
		}

		if (timer > 3.5f)
		{

			loading.SetActive(true);

			// LoadLevel is called every frame past 3.5 seconds until the scene changes.
			Application.LoadLevel("Main");
		}

		
	}
}
