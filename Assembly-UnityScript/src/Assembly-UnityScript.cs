/*
 * Small Unity behaviours for scenery, sounds and menu widgets that poll shared state on other
 * components in Update and react by moving their own transform or RectTransform, playing or
 * stopping audio, swapping sprites or toggling active state. Several scripts watch
 * intromenuscript.level and use a flipswitch latch so their action starts on the first matching
 * frame and is not repeated. The end-of-run buttons read hypemanscript.startswitch, reviveanim and
 * buttonsgone to slide in from off-screen and snap back when that state changes, and replaybutton
 * writes reviveswitch on hypemantransmitscript when clicked. goddudescript and shopscript read
 * static registry fields to choose sprites, and shopscript deactivates itself and raises
 * intromenuscript.shoptransmit when it closes. Movement is scaled by Time.deltaTime, so speeds are
 * in units per second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class extraclouds2 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Drifts left at one unit per second; on the frame x drops below -18 the next check jumps
		// it to 18, so the object loops over a 36-unit span (e.g. x=-17.99 with deltaTime 0.02
		// becomes -18.01 and then 18 in the same frame).
		if (!(transform.position.x <= -18))
		{
			Vector3 position = transform.position;
			position.x = transform.position.x - Time.deltaTime;
			transform.position = position;
		}
		if (!(transform.position.x >= -18))
		{
			Vector3 position = transform.position;
			position.x = 18;
			transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class kometsanscript : MonoBehaviour
{
	public intromenuscript intromenuscript;

	public int flipswitch;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// flipswitch latches the state so Play runs once on entering level 15 instead of
		// restarting the clip every frame, and Stop runs once when the level changes away.
		if (intromenuscript.level == 15 && flipswitch == 0)
		{
			GetComponent<AudioSource>().Play();
			flipswitch = 1;
		}
		else if (intromenuscript.level != 15 && flipswitch == 1)
		{
			GetComponent<AudioSource>().Stop();
			flipswitch = 0;
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class shipscript : MonoBehaviour
{
	public int flipswitch;

	public float storey;

	public intromenuscript intromenuscript;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// On the first frame of level 13 this records the current height as storey and starts the
		// sound; the latch keeps storey from being overwritten on later frames.
		if (intromenuscript.level == 13 && flipswitch == 0)
		{
			storey = transform.position.y;
			GetComponent<AudioSource>().Play();
			flipswitch = 1;
		}
		// Sinks at 5 units per second until it is 10 units below storey, then destroys itself;
		// e.g. storey 4 ends at y <= -6 after about two seconds. Nothing moves before the latch is
		// set.
		if (!(transform.position.y <= storey - 10) && flipswitch == 1)
		{
			Vector3 position = transform.position;
			position.y = transform.position.y - 5 * Time.deltaTime;
			transform.position = position;
		}
		else if (flipswitch == 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class yendorscript : MonoBehaviour
{
	public int flipswitch;

	public float storey;

	public intromenuscript intromenuscript;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Spins one degree per Update call, so the turn rate follows the frame rate, and this
		// happens on every level, not only after the latch.
		transform.Rotate(0, 0, 1);
		// Records the starting x once when level 17 begins; the later move measures its 30-unit
		// travel from this value.
		if (intromenuscript.level == 17 && flipswitch == 0)
		{
			storey = transform.position.x;
			flipswitch = 1;
		}
		// Moves left at 2 units per second, so covering the 30 units to storey - 30 takes about 15
		// seconds before the object is destroyed.
		if (!(transform.position.x <= storey - 30) && flipswitch == 1)
		{
			Vector3 position = transform.position;
			position.x = transform.position.x - 2 * Time.deltaTime;
			transform.position = position;
		}
		else if (flipswitch == 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class goddudescript : MonoBehaviour
{
	public int resetswitch;

	public int resetswitch2;

	public GameObject hypemantransmit;

	public hypemantransmitscript hypemantransmitscript;

	public AudioSource godsfx1;

	public AudioSource godsfx2;

	public int sfx1;

	public int sfx2;

	public AudioSource godmusic;

	public Sprite spritenormal;

	public Sprite spritebird;

	public registry registry;

	public GameObject birdentrancemusic;

	public float initialypos;

	public float endypos;

	public virtual void Start()
	{
		// Finds the shared hypemantransmitscript by tag at start-up; Update later writes its
		// godarrived flag.
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
		godsfx1.Play();
		initialypos = transform.position.y - 6.5f;
	}

	public virtual void Update()
	{
		// Sprite follows the static registry.birds every frame; values other than 0 or 1 leave the
		// current sprite as it is.
		if (registry.birds == 1)
		{
			GetComponent<SpriteRenderer>().sprite = spritebird;
		}
		if (registry.birds == 0)
		{
			GetComponent<SpriteRenderer>().sprite = spritenormal;
		}
		// Descent phase, skipped while resetswitch2 runs the exit: the UI anchor falls at 100
		// units per second toward -145, e.g. from the reset height 150 it takes about 2.95
		// seconds.
		if (resetswitch2 != 1)
		{
			if (!(GetComponent<RectTransform>().anchoredPosition.y <= -145))
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.y = GetComponent<RectTransform>().anchoredPosition.y - 100 * Time.deltaTime;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			// Runs on the frame the descent overshoots -145: clamps to -145, tells
			// hypemantransmitscript the arrival happened and records the world height, after which
			// the first check no longer moves it.
			if (!(GetComponent<RectTransform>().anchoredPosition.y >= -145))
			{
				hypemantransmitscript.godarrived = 1;
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.y = -145;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
				endypos = transform.position.y;
				// sfx1 makes the entrance music start once per appearance; birds mode activates a
				// separate music object instead of playing godmusic. sfx1 is cleared again only at
				// the end of the resetswitch2 exit.
				if (sfx1 == 0)
				{
					if (registry.birds == 1)
					{
						birdentrancemusic.SetActive(true);
					}
					if (registry.birds == 0)
					{
						godmusic.Play();
					}
					sfx1 = 1;
				}
			}
		}
		// Instant reset: stops the music, parks the anchor at 150, clears godarrived and
		// deactivates the object so Update stops until something reactivates it.
		if (resetswitch == 1)
		{
			godmusic.Stop();
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.y = 150;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			resetswitch = 0;
			hypemantransmitscript.godarrived = 0;
			gameObject.SetActive(false);
		}
		// Animated exit: turns off the bird music object and rises at 150 units per second; from
		// -145 the 295 units to 150 take about two seconds.
		if (resetswitch2 == 1)
		{
			birdentrancemusic.SetActive(false);
			if (!(GetComponent<RectTransform>().anchoredPosition.y >= 150))
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.y = GetComponent<RectTransform>().anchoredPosition.y + 150 * Time.deltaTime;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			// Once past 150 it clamps, clears resetswitch2 and sfx1 so the next activation
			// descends and plays music again, clears godarrived and deactivates itself.
			if (!(GetComponent<RectTransform>().anchoredPosition.y <= 150))
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.y = 150;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
				resetswitch2 = 0;
				sfx1 = 0;
				hypemantransmitscript.godarrived = 0;
				gameObject.SetActive(false);
			}
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class replaybutton : MonoBehaviour
{
	public GameObject hypeman;

	public hypemanscript hypemanscript;

	public GameObject hypemantransmit;

	public hypemantransmitscript hypemantransmitscript;

	public int showbutton;

	public GOD godscript;

	public virtual void Start()
	{
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
		// Starts hidden; Update shows it only while the run state allows the button.
		GetComponent<SpriteRenderer>().enabled = false;
	}

	public virtual void Update()
	{
		// While startswitch is 2, the button has not been clicked and no revive animation runs, it
		// slides right at 85 units per second and clamps at 85; from -85 that takes two seconds.
		if (hypemanscript.startswitch == 2 && showbutton == 0 && hypemanscript.reviveanim != 2)
		{
			if (!(GetComponent<RectTransform>().anchoredPosition.x >= 85))
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.x = GetComponent<RectTransform>().anchoredPosition.x + 85 * Time.deltaTime;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			else
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.x = 85;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			GetComponent<SpriteRenderer>().enabled = true;
		}
		// buttonsgone is not checked by the slide, so when it is 1 both blocks run in the same
		// frame and this one wins, leaving the button hidden at -85 with showbutton cleared.
		if (hypemanscript.startswitch != 2 || hypemanscript.reviveanim == 2 || hypemanscript.buttonsgone == 1)
		{
			showbutton = 0;
			GetComponent<SpriteRenderer>().enabled = false;
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.x = -85;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
		}
	}

	/// <summary>
	/// Unity calls this when the object's collider is clicked. With a level above 0 it requests a
	/// revive through hypemantransmitscript and sets showbutton, which stops the slide until the
	/// reset block clears it.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (hypemanscript.startswitch == 2 && hypemanscript.currentlevel > 0)
		{
			hypemantransmitscript.reviveswitch = 1;
			showbutton = 1;
			GetComponent<SpriteRenderer>().enabled = false;
		}
		// intromenuscript and GOD are used here as type names, so endlessreplay and titlemusicoff
		// are static fields set for the whole game.
		if (hypemanscript.currentlevel == 0)
		{
			intromenuscript.endlessreplay = 1;
			GOD.titlemusicoff = 1;
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class restartbutton : MonoBehaviour
{
	public GameObject hypeman;

	public hypemanscript hypemanscript;

	public int showbutton;

	public virtual void Start()
	{
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
	}

	public virtual void Update()
	{
		// Same slide as the replay button with its own numbers: 70 units per second toward x=70,
		// so from the parked -90 it takes about 2.3 seconds.
		if (hypemanscript.startswitch == 2 && showbutton == 0 && hypemanscript.reviveanim != 2)
		{
			if (!(GetComponent<RectTransform>().anchoredPosition.x >= 70))
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.x = GetComponent<RectTransform>().anchoredPosition.x + 70 * Time.deltaTime;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			else
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.x = 70;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			GetComponent<SpriteRenderer>().enabled = true;
		}
		if (hypemanscript.startswitch != 2 || hypemanscript.reviveanim == 2 || hypemanscript.buttonsgone == 1)
		{
			GetComponent<SpriteRenderer>().enabled = false;
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.x = -90;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			showbutton = 0;
		}
	}

	public virtual void OnMouseDown()
	{
		// Clicking only sets showbutton, which freezes the slide where it is and leaves the sprite
		// as it was; the reset block below clears the flag when the state changes.
		if (hypemanscript.startswitch == 2)
		{
			showbutton = 1;
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class watchreplaybuttonjs : MonoBehaviour
{
	public GameObject hypeman;

	public hypemanscript hypemanscript;

	public GameObject hypemantransmit;

	public hypemantransmitscript hypemantransmitscript;

	public int showbutton;

	public GOD godscript;

	public virtual void Start()
	{
		hypeman = GameObject.FindWithTag("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
		GetComponent<SpriteRenderer>().enabled = false;
	}

	public virtual void Update()
	{
		// The slide also requires recordingyes to be 1: it moves at 122 units per second toward
		// 150, so the 292 units from the parked -142 take about 2.4 seconds.
		if (hypemanscript.startswitch == 2 && showbutton == 0 && hypemanscript.reviveanim != 2 && hypemantransmitscript.recordingyes == 1)
		{
			if (!(GetComponent<RectTransform>().anchoredPosition.x >= 150))
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.x = GetComponent<RectTransform>().anchoredPosition.x + 122 * Time.deltaTime;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			else
			{
				Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
				anchoredPosition.x = 150;
				GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
			}
			GetComponent<SpriteRenderer>().enabled = true;
		}
		// Any one of these conditions, including recordingyes turning 0, hides the button and
		// parks it at -142.
		if (hypemanscript.startswitch != 2 || hypemanscript.reviveanim == 2 || hypemanscript.buttonsgone == 1 || hypemantransmitscript.recordingyes == 0)
		{
			showbutton = 0;
			GetComponent<SpriteRenderer>().enabled = false;
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.x = -142;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class shopbutton_x_script : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class shopscript : MonoBehaviour
{
	public float timer;

	public GameObject tickbox1;

	public GameObject tickbox2;

	public GameObject tickbox3;

	public GameObject tickbox4;

	public Sprite tickboxticked;

	public Sprite tickboxunticked;

	public GameObject char1;

	public GameObject char2;

	public GameObject char3;

	public GameObject char4;

	public Sprite char1unlocked;

	public Sprite char1locked;

	public Sprite char2unlocked;

	public Sprite char2locked;

	public Sprite char3unlocked;

	public Sprite char3locked;

	public Sprite char4unlocked;

	public Sprite char4locked;

	public int character;

	public GameObject buycoinbanner;

	public GameObject buylevelbanner;

	public GameObject buymoneymanbanner;

	public hypemanscript hypemanscript;

	public GameObject restorepurchases;

	public GameObject prices;

	public GameObject price2;

	public GameObject price3;

	public bool shopsetinactive;

	public registry Registry;

	public intromenuscript intromenuscript;

	public GameObject soundbutton;

	public GameObject restorepurchase;

	public GameObject hypemantransmit;

	public hypemantransmitscript hypemantransmitscript;

	public Sprite shop02_yes;

	public Sprite shop03_yes;

	public Sprite shop04_yes;

	public Sprite shop02_no;

	public Sprite shop03_no;

	public Sprite shop04_no;

	public Text price01text;

	public Text price02text;

	public Text price03text;

	public Text pricemenutext;

	public shopscript()
	{
		// Starts at 1, so the first Update writes the choice to PlayerPrefs only when
		// registry.character holds something else.
		character = 1;
	}

	public virtual void Start()
	{
		// Enables the restore option at start; the check in Update shows or hides restorepurchase
		// according to this flag.
		hypemantransmitscript.canrestore = 1;
	}

	public virtual void Update()
	{
		// registry here is the type, so character and the unlock flags are static. The selection
		// is saved to PlayerPrefs under "characterchoice" only on frames where it changes.
		if (character != registry.character)
		{
			character = registry.character;
			PlayerPrefs.SetInt("characterchoice", character);
			PlayerPrefs.Save();
		}
		// noshop picks between the two banner sprite sets and two price text colours, the second
		// being a grey with equal channels of 122; values other than 0 or 1 leave both as they
		// were.
		if (hypemantransmitscript.noshop == 0)
		{
			buycoinbanner.GetComponent<SpriteRenderer>().sprite = shop02_yes;
			buylevelbanner.GetComponent<SpriteRenderer>().sprite = shop03_yes;
			buymoneymanbanner.GetComponent<SpriteRenderer>().sprite = shop04_yes;
			price01text.color = new Color32(236, 199, 81, byte.MaxValue);
			price02text.color = new Color32(236, 199, 81, byte.MaxValue);
			price03text.color = new Color32(236, 199, 81, byte.MaxValue);
			pricemenutext.color = new Color32(236, 199, 81, byte.MaxValue);
		}
		if (hypemantransmitscript.noshop == 1)
		{
			buycoinbanner.GetComponent<SpriteRenderer>().sprite = shop02_no;
			buylevelbanner.GetComponent<SpriteRenderer>().sprite = shop03_no;
			buymoneymanbanner.GetComponent<SpriteRenderer>().sprite = shop04_no;
			price01text.color = new Color32(122, 122, 122, byte.MaxValue);
			price02text.color = new Color32(122, 122, 122, byte.MaxValue);
			price03text.color = new Color32(122, 122, 122, byte.MaxValue);
			pricemenutext.color = new Color32(122, 122, 122, byte.MaxValue);
		}
		// Exactly one tickbox shows ticked for characters 1 to 4.
		if (registry.character == 1)
		{
			tickbox1.GetComponent<SpriteRenderer>().sprite = tickboxticked;
			tickbox2.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox3.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox4.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
		}
		if (registry.character == 2 && registry.characterunlocked2 == 1)
		{
			tickbox1.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox2.GetComponent<SpriteRenderer>().sprite = tickboxticked;
			tickbox3.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox4.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
		}
		// A locked character 2 or 3 falls back to character 1; the change is saved by the check at
		// the top of Update on the next frame.
		if (registry.character == 2 && registry.characterunlocked2 == 0)
		{
			registry.character = 1;
			tickbox1.GetComponent<SpriteRenderer>().sprite = tickboxticked;
			tickbox2.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox3.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox4.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
		}
		if (registry.character == 3 && registry.characterunlocked3 == 1)
		{
			tickbox1.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox2.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox3.GetComponent<SpriteRenderer>().sprite = tickboxticked;
			tickbox4.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
		}
		if (registry.character == 3 && registry.characterunlocked3 == 0)
		{
			registry.character = 1;
			tickbox1.GetComponent<SpriteRenderer>().sprite = tickboxticked;
			tickbox2.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox3.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox4.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
		}
		if (registry.character == 4)
		{
			tickbox1.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox2.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox3.GetComponent<SpriteRenderer>().sprite = tickboxunticked;
			tickbox4.GetComponent<SpriteRenderer>().sprite = tickboxticked;
		}
		if (registry.characterunlocked2 == 1)
		{
			char2.GetComponent<SpriteRenderer>().sprite = char2unlocked;
		}
		else
		{
			char2.GetComponent<SpriteRenderer>().sprite = char2locked;
		}
		if (registry.characterunlocked3 == 1)
		{
			char3.GetComponent<SpriteRenderer>().sprite = char3unlocked;
		}
		else
		{
			char3.GetComponent<SpriteRenderer>().sprite = char3locked;
		}
		// Once character 4 is unlocked its purchase banner and price are hidden.
		if (registry.characterunlocked4 == 1)
		{
			char4.GetComponent<SpriteRenderer>().sprite = char4unlocked;
			buymoneymanbanner.SetActive(false);
			price3.SetActive(false);
		}
		else
		{
			char4.GetComponent<SpriteRenderer>().sprite = char4locked;
			buymoneymanbanner.SetActive(true);
			price3.SetActive(true);
		}
		// The level purchase banner disappears once levelunlocked reaches 6.
		if (hypemanscript.levelunlocked >= 6)
		{
			buylevelbanner.SetActive(false);
			price2.SetActive(false);
		}
		else
		{
			buylevelbanner.SetActive(true);
			price2.SetActive(true);
		}
		// While the shop is open it keeps the sound button hidden and the price panel shown,
		// re-applying this every frame.
		if (soundbutton.activeSelf)
		{
			soundbutton.SetActive(false);
		}
		if (!prices.activeSelf)
		{
			prices.SetActive(true);
		}
		if (!restorepurchase.activeSelf && hypemantransmitscript.canrestore == 1)
		{
			restorepurchase.SetActive(true);
		}
		if (restorepurchase.activeSelf && hypemantransmitscript.canrestore == 0)
		{
			restorepurchase.SetActive(false);
		}
		timer += 1 * Time.deltaTime;
		// Until 0.5 seconds have passed and shopsetinactive is true, the shop closes only on a key
		// or mouse press with the pointer in the left quarter of the screen, e.g. x below 270 on a
		// 1080-pixel-wide screen (integer division). After that it closes on the next frame
		// without input.
		if (timer < 0.5f || !shopsetinactive)
		{
			if (!Input.anyKeyDown)
			{
				return;
			}
			if (Input.mousePosition.x >= Screen.width / 4)
			{
				return;
			}
		}
		// Closing hides the restore button and prices, deactivates the shop, and resets timer and
		// shopsetinactive so the next opening starts fresh; shoptransmit tells intromenuscript the
		// shop closed.
		restorepurchase.SetActive(false);
		prices.SetActive(false);
		gameObject.SetActive(false);
		timer = 0;
		intromenuscript.shoptransmit = 1;
		shopsetinactive = false;
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class achievementbanner : MonoBehaviour
{
	public float timer;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// For the first three seconds the banner slides down at 80 units per second and clamps at
		// -22; after that it slides back up and clamps at 28. The 50 units between them take about
		// 0.6 seconds.
		timer += 1 * Time.deltaTime;
		if (!(GetComponent<RectTransform>().anchoredPosition.y <= -22) && !(timer >= 3))
		{
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.y = GetComponent<RectTransform>().anchoredPosition.y - 80 * Time.deltaTime;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
		}
		else if (!(timer >= 3))
		{
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.y = -22;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
		}
		if (!(GetComponent<RectTransform>().anchoredPosition.y >= 28) && !(timer <= 3))
		{
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.y = GetComponent<RectTransform>().anchoredPosition.y + 80 * Time.deltaTime;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
		}
		else if (!(timer <= 3))
		{
			Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
			anchoredPosition.y = 28;
			GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class achievementbannertext : MonoBehaviour
{
	public GameObject achievementbanner;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector2 anchoredPosition = GetComponent<RectTransform>().anchoredPosition;
		// Keeps the text 4 units below the banner's anchor on y each frame, leaving x alone, so it
		// follows the banner's slide.
		anchoredPosition.y = achievementbanner.GetComponent<RectTransform>().anchoredPosition.y - 4;
		GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class buttonwaydown : MonoBehaviour
{
	public intromenuscript intromenuscript;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		// The click copies arrivedswitch into buttonpressedswitch4 when it is 0 or 1; any other
		// value leaves the flag unchanged.
		if (intromenuscript.arrivedswitch == 1)
		{
			intromenuscript.buttonpressedswitch4 = 1;
		}
		if (intromenuscript.arrivedswitch == 0)
		{
			intromenuscript.buttonpressedswitch4 = 0;
		}
	}

	public virtual void Main()
	{
	}
}
