/*
 * Drives the camera's background colour, its vertical climb, its horizontal motion and where
 * several HUD elements sit, all from flags held in other components. Each Update reads
 * intromenuscript.level, registry.birds, registry.character and the hypeman script's startswitch
 * and currentlevel. It then steps the background toward a per-level grey, snaps or fades it to one
 * of six presets chosen by bgswitch, raises the camera when elevation is set, and re-anchors the
 * coin, score and extra-button elements. LateUpdate then moves the camera on x, either at a fixed
 * speed or locked to hypemanTransform. Start must run first, because both methods depend on the
 * camera and transform it caches.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class cameraBGscript : MonoBehaviour
{

    /// <summary>
    /// Chooses a background preset from 0 to 5, and -1 means nothing is pending. On the instant
    /// path a preset is applied in one frame and this is reset to -1. During a fade (currentlevel
    /// 0) it keeps its value, so timer keeps running.
    /// </summary>
    public int bgswitch;
    public GameObject hypeman;
    /// <summary>
    /// Source of startswitch, currentlevel and starmode, which gate the colour presets, the HUD
    /// layout and the horizontal camera motion.
    /// </summary>
    public hypemanscript hypemanscript;
    /// <summary>
    /// Seconds since bgswitch last held -1. It grows by Time.deltaTime on each frame that bgswitch
    /// is 0 or above, and is zeroed on any frame that it is -1.
    /// </summary>
    public float timer;
    /// <summary>
    /// Read for birds and character. These choose between the level-driven greys and the preset
    /// colours, and between the two HUD layouts.
    /// </summary>
    public registry registry;
    /// <summary>
    /// Climb state. 1 latches the start height and becomes 2. 2 rises until ystore + 9.6 is passed
    /// and then becomes 0. -1 jumps straight to ystore + 9.6 and becomes 0.
    /// </summary>
    public int elevation;
    /// <summary>
    /// Camera y captured while elevation was 1; the climb target is this value plus 9.6.
    /// </summary>
    public float ystore;
    /// <summary>
    /// Set to 1 on the frame a climb ends or a -1 jump is applied.
    /// </summary>
    public int switchchange;
	/// <summary>
	/// Base fade speed in colour units per second. With 0.1 a channel crosses the full 0 to 1 range
	/// in ten seconds, and the level 10 to 13 fades use 0.6 of it, 0.06 per second.
	/// </summary>
	public float ratiothing;
	/// <summary>
	/// Its level field, when it is 10 to 14, selects the grey that Update fades toward and the bird
	/// music volume.
	/// </summary>
	public intromenuscript intromenuscript;
	/// <summary>
	/// Faded toward 1, 0.6, 0.3 or 0 by level, and forced to 1 while registry.birds is 1 below
	/// level 10.
	/// </summary>
	public AudioSource birdmusic;
	public GameObject bird1;
	public GameObject bird2;
	public GameObject bird3;
	public GameObject bird4;
	public GameObject bird5;
	public GameObject bird6;
	public Sprite spriteup;
	public Sprite spritedown;
	public GameObject bannerup;
	public GameObject bannerdown;
	public GameObject headline1;
	public GameObject headline2;
	public GameObject headline3;
	public GameObject headline4;
	public GameObject headline5;
	public int flip1;
	/// <summary>
	/// element_score, element_coinscore, element_coinbanner and element_extrabuttons are
	/// re-anchored every frame by Update's layout blocks, so each needs a RectTransform.
	/// </summary>
	public GameObject element_score;
	public GameObject element_coinscore;
	public GameObject element_coinbanner;
	public GameObject element_achbanner;
	public GameObject element_achtext;
	public int introswitch;
	/// <summary>
	/// Marks that starmode 2 has pushed the camera ahead. LateUpdate clears it after snapping back
	/// to the hypeman once starmode changes.
	/// </summary>
	public bool flip001;
	public GameObject element_extrabuttons;
	/// <summary>
	/// Caches the transform and camera used by Update and LateUpdate, then logs the starting
	/// background channels. Unity runs it before the first Update, so myCamera is only null there
	/// if the GameObject has no Camera.
	/// </summary>
	public void Start()
	{
		myTransform = transform; //myTransform is the best thing ever. It saves the hassle of having to use (transform), because usually the hierarchy tree looks like this "this = bla.transform", but because when trying to fetch information from a different object scripts like "Names.blabla" the variable of transform isnt saved. So this saves it.
		// Needs a Camera on this same GameObject; every colour step in Update goes through this
		// reference.
		myCamera = GetComponent<Camera>();
		// Each channel is logged as its own console entry.
		Debug.Log (myCamera.backgroundColor.r);
		Debug.Log (myCamera.backgroundColor.g);
		Debug.Log (myCamera.backgroundColor.b);
	}
	    /// <summary>
	    /// Runs when Unity creates the component, before serialized data is loaded, so a ratiothing
	    /// value saved on the component replaces this 0.1.
	    /// </summary>
	    public cameraBGscript()
	{
		ratiothing = 0.1f;
	}
	/// <summary>
	/// Steps run in a fixed order each frame: level greys, climb, timer, preset colours, bird-mode
	/// grey, then HUD layout. With registry.birds not 1 and level 10 to 14, both the level fade and
	/// a preset can change the colour in the same frame, and the preset is written last.
	/// </summary>
	public void Update()
	{
		// Level 14 fades every channel toward 0.09901961 at ratiothing per second and lowers the
		// music by 0.2 per second until it is 0. The down test reads the value the up test just
		// wrote, so a channel that overshoots is pulled back the same frame and settles within one
		// step below the target. At 60 frames per second a step is about 0.0017.
		if (this.intromenuscript.level == 14) 
		{
			if (!(myCamera.backgroundColor.r >= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r + ratiothing * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.r <= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r - ratiothing * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g >= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g + ratiothing * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g <= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g - ratiothing * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b >= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b + ratiothing * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b <= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b - ratiothing * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(birdmusic.volume <= 0)) 
			{
				birdmusic.volume -= ratiothing * 2 * Time.deltaTime;
			}

		}
		// Level 13 has the same target as level 14 but moves at 0.06 per second by default. From
		// the level 12 grey, the 0.05 gap takes about 0.83 seconds. The music fades exactly as at
		// level 14.
		if (this.intromenuscript.level == 13) 
		{
			if (!(myCamera.backgroundColor.r >= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.r <= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g >= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g <= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b >= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b <= 0.09901961f)) 
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(birdmusic.volume <= 0)) 
			{
				birdmusic.volume -= ratiothing * 2 * Time.deltaTime;
			}
		}
		// Level 12 heads for 0.14901961 and holds the music near 0.3, moving it by 0.2 per second
		// from either side. Like the colour, the volume ends within one step of its target rather
		// than exactly on it.
		if (this.intromenuscript.level == 12) 
		{
			if (!(myCamera.backgroundColor.r >= 0.14901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.r <= 0.14901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g >= 0.14901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g <= 0.14901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b >= 0.14901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b <= 0.14901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(birdmusic.volume <= 0.3f))
			{
				birdmusic.volume -= ratiothing * 2 * Time.deltaTime;
			}
			if (!(birdmusic.volume >= 0.3f))
			{
				birdmusic.volume += ratiothing * 2 * Time.deltaTime;
			}
		}
		// Level 11 heads for 0.24901961 and holds the music near 0.6. Each level's grey is 0.1
		// darker than the one before, so from level 10 the 0.1 gap takes about 1.7 seconds at 0.06
		// per second.
		if (this.intromenuscript.level == 11)
		{
			if (!(myCamera.backgroundColor.r >= 0.24901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.r <= 0.24901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g >= 0.24901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g <= 0.24901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b >= 0.24901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b <= 0.24901961f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(birdmusic.volume <= 0.6f))
			{
				birdmusic.volume -= ratiothing * 2 * Time.deltaTime;
			}
			if (!(birdmusic.volume >= 0.6f))
			{
				birdmusic.volume += ratiothing * 2 * Time.deltaTime;
			}
		}
		// Level 10 targets 0.34901962, the same grey the registry.birds block forces below level
		// 10, so this fade starts at its target. The music moves toward 1 at 1 per second, five
		// times the 0.2 rate used at the other levels.
		if (this.intromenuscript.level == 10)
		{
			if (!(myCamera.backgroundColor.r >= 0.34901962f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.r <= 0.34901962f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = myCamera.backgroundColor.r - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g >= 0.34901962f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.g <= 0.34901962f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.g = myCamera.backgroundColor.g - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b >= 0.34901962f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b + ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(myCamera.backgroundColor.b <= 0.34901962f))
			{
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.b = myCamera.backgroundColor.b - ratiothing * 0.6f * Time.deltaTime;
				myCamera.backgroundColor = backgroundColor;
			}
			if (!(birdmusic.volume <= 1))
			{
				birdmusic.volume -= 1 * Time.deltaTime;
			}
			if (!(birdmusic.volume >= 1))
			{
				birdmusic.volume += 1 * Time.deltaTime;
			}

		}
		// Latches the starting height. The climb begins on this same frame because the elevation
		// == 2 test follows.
		if (this.elevation == 1) {
			ystore = transform.position.y;
			elevation = 2;
		}
		if(elevation == 2)
		{

			// Rises 2 units per second, so the 9.6 climb lasts about 4.8 seconds.
			if (!(transform.position.y >= ystore + 9.6f)) {
				Vector3 position = transform.position;
				position.y = transform.position.y + 2.0f * Time.deltaTime;
				transform.position = position;

			}
		}
		// && binds tighter than ||, so this reads as (climbing and past the target) or elevation
		// is -1. Setting y to exactly ystore + 9.6 removes the overshoot of the last step. For -1
		// it uses whatever ystore already holds.
		if(elevation == 2 && transform.position.y > ystore + 9.6f || elevation == -1)
		{
			Vector3 position = transform.position;
			position.y = ystore + 9.6f;
			transform.position = position;
			elevation = 0;
			switchchange = 1;

		}
		// Counting runs before the preset switch below. On the frame a preset is applied the timer
		// still advances once, and it is zeroed on the next frame.
		if (bgswitch > -1) {
			timer += 1 * Time.deltaTime;
		}
		if (bgswitch == -1) {
			timer = 0;
		}
		if (registry.birds != 1) 
		{
			// Instant path, used when currentlevel is above 0 or startswitch is 0. The bgswitch
			// preset is written in one frame and bgswitch goes to -1, so it happens once. Each
			// channel goes through its own copy because Color is a struct and backgroundColor
			// returns a copy.
			if (this.hypemanscript.currentlevel > 0 || this.hypemanscript.startswitch == 0) 
			{
				// Preset 0 has no fade counterpart below and is reached only on this instant path.
				if (bgswitch == 0) 
				{
					Color color = myCamera.backgroundColor;
					color.r = 0.6980392f;
					myCamera.backgroundColor = color;
					Color color2 = myCamera.backgroundColor;
					color2.g = 0.854902f;
					myCamera.backgroundColor = color2;
					Color color3 = myCamera.backgroundColor;
					color3.b = 0.9254903f;
					myCamera.backgroundColor = color3;
					bgswitch = -1;
				}
				if (bgswitch == 1) 
				{
					Color color = myCamera.backgroundColor;
					color.r = 0.5294118f;
					myCamera.backgroundColor = color;
					Color color2 = myCamera.backgroundColor;
					color2.g = 0.8117647f;
					myCamera.backgroundColor = color2;
					Color color3 = myCamera.backgroundColor;
					color3.b = 0.93333334f;
					myCamera.backgroundColor = color3;
					bgswitch = -1;
				}
				if (bgswitch == 2) 
				{
					Color color = myCamera.backgroundColor;
					color.r = 0.84313726f;
					myCamera.backgroundColor = color;
					Color color2 = myCamera.backgroundColor;
					color2.g = 0.69411767f;
					myCamera.backgroundColor = color2;
					Color color3 = myCamera.backgroundColor;
					color3.b = 0.9254902f;
					myCamera.backgroundColor = color3;
					bgswitch = -1;
				}
				if (bgswitch == 3) 
				{
					Color color = myCamera.backgroundColor;
					color.r = 0.8f;
					myCamera.backgroundColor = color;
					Color color2 = myCamera.backgroundColor;
					color2.g = 0.7f;
					myCamera.backgroundColor = color2;
					Color color3 = myCamera.backgroundColor;
					color3.b = 0.5f;
					myCamera.backgroundColor = color3;
					bgswitch = -1;
				}
				if (bgswitch == 4) 
				{
					Color color = myCamera.backgroundColor;
					color.r = 0.7882353f;
					myCamera.backgroundColor = color;
					Color color2 = myCamera.backgroundColor;
					color2.g = 0.87058824f;
					myCamera.backgroundColor = color2;
					Color color3 = myCamera.backgroundColor;
					color3.b = 0.8235294f;
					myCamera.backgroundColor = color3;
					bgswitch = -1;
				}
				// Preset 5 is a uniform grey of 0.1.
				if (bgswitch == 5) 
				{
					Color color = myCamera.backgroundColor;
					color.r = 0.1f;
					myCamera.backgroundColor = color;
					Color color2 = myCamera.backgroundColor;
					color2.g = 0.1f;
					myCamera.backgroundColor = color2;
					Color color3 = myCamera.backgroundColor;
					color3.b = 0.1f;
					myCamera.backgroundColor = color3;
					bgswitch = -1;
				}
			}
			// Fade path for currentlevel 0. If startswitch is also 0, the instant path has already
			// set bgswitch to -1, so nothing fades. A negative currentlevel with startswitch not 0
			// leaves the colour alone. bgswitch is not reset here, so the fade repeats every frame
			// until it changes.
			if(this.hypemanscript.currentlevel == 0)
			{
				// Each channel takes one if/else-if/else chain, so it moves one step of ratiothing
				// per second toward the preset each frame. Once it reaches the target it
				// alternates within one step either side of it. Example with the default 0.1: red
				// going from preset 2's 0.843 to preset 1's 0.529 is a 0.314 gap and takes about
				// 3.1 seconds.
				if (bgswitch == 1) 
				{
					if (!(myCamera.backgroundColor.r <= 0.5294118f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.r >= 0.5294118f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = 0.5294118f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.g <= 0.8117647f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.g >= 0.8117647f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = 0.8117647f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.b >= 0.93333334f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.b <= 0.93333334f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = 0.93333334f;
						myCamera.backgroundColor = backgroundColor;
					}
				}
				// The order of the up and down tests varies by channel, but each chain still moves
				// a channel at most one step per frame.
				if (bgswitch == 2) 
				{
					if (!(myCamera.backgroundColor.r >= 0.84313726f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.r <= 0.84313726f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = 0.84313726f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.g <= 0.69411767f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.g >= 0.69411767f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = 0.69411767f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.b <= 0.9254902f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.b >= 0.9254902f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = 0.9254902f;
						myCamera.backgroundColor = backgroundColor;
					}
				}
				if (bgswitch == 3) 
				{
					if (!(myCamera.backgroundColor.r <= 0.8f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.r >= 0.8f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = 0.8f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.g >= 0.7f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.g <= 0.7f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = 0.7f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.b <= 0.5f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.b >= 0.5f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = 0.5f;
						myCamera.backgroundColor = backgroundColor;
					}
				}
				if (bgswitch == 4) 
				{
					if (!(myCamera.backgroundColor.r <= 0.7882353f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.r >= 0.7882353f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = 0.7882353f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.g >= 0.87058824f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.g <= 0.87058824f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = 0.87058824f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.b >= 0.8235294f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.b <= 0.8235294f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = 0.8235294f;
						myCamera.backgroundColor = backgroundColor;
					}
				}
				// Preset 5 fades all three channels toward 0.1. From preset 4's blue of 0.824,
				// that is about 7.2 seconds at 0.1 per second.
				if (bgswitch == 5) 
				{
					if (!(myCamera.backgroundColor.r <= 0.1f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.r >= 0.1f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = myCamera.backgroundColor.r + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.r = 0.1f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.g <= 0.1f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.g >= 0.1f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = myCamera.backgroundColor.g + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.g = 0.1f;
						myCamera.backgroundColor = backgroundColor;
					}
					if (!(myCamera.backgroundColor.b <= 0.1f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b - ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else if (!(myCamera.backgroundColor.b >= 0.1f)) 
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = myCamera.backgroundColor.b + ratiothing * Time.deltaTime;
						myCamera.backgroundColor = backgroundColor;
					} 
					else
					{
						Color backgroundColor = myCamera.backgroundColor;
						backgroundColor.b = 0.1f;
						myCamera.backgroundColor = backgroundColor;
					}
				}
			}
		}
		// Bird mode below level 10 pins the music at full volume and the background at 0.34901962
		// every frame. The preset and level blocks cannot run in those frames, so nothing else in
		// this method changes the colour.
		if (registry.birds == 1) 
		{
			if (this.intromenuscript.level < 10) 
			{
				birdmusic.volume = 1;
				Color backgroundColor = myCamera.backgroundColor;
				backgroundColor.r = 0.34901962f;
				myCamera.backgroundColor = backgroundColor;
				Color color2 = myCamera.backgroundColor;
				color2.g = 0.34901962f;
				myCamera.backgroundColor = color2;
				Color color3 = myCamera.backgroundColor;
				color3.b = 0.34901962f;
				myCamera.backgroundColor = color3;
			}
		}
		// The two layout blocks are selected by registry.birds, with its meaning inverted when
		// registry.character is 3. Birds 1 with any other character, or birds 0 with character 3,
		// takes this block. Any other birds value matches neither block and leaves the layout as
		// it was.
		if ((registry.character != 3 && registry.birds == 1) || (registry.character == 3 && registry.birds == 0)) 
		{
			// While startswitch is 2 or -1 and the rotation quaternion's z component is positive,
			// the camera turns one degree about z per frame and the coin banner and score stay
			// bottom-right. Once z is no longer positive it is zeroed and both elements move
			// top-right.
			if (this.hypemanscript.startswitch == 2 || this.hypemanscript.startswitch == -1) 
			{
				if(!(transform.rotation.z <= 0))
				{
					transform.Rotate (0, 0, 1);
					// Equal anchorMin and anchorMax pin the element to one point of its parent.
					// (1, 0) is the bottom-right corner, and a positive anchored y lifts the
					// element above the bottom edge.
					element_coinbanner.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
					element_coinbanner.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);
					Vector2 coinbannerPosition = element_coinbanner.GetComponent<RectTransform>().anchoredPosition;
					coinbannerPosition.y = 34;
					element_coinbanner.GetComponent<RectTransform>().anchoredPosition = coinbannerPosition;
					element_coinscore.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
					element_coinscore.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);
					Vector2 coinscorePosition = element_coinscore.GetComponent<RectTransform>().anchoredPosition;
					coinscorePosition.y = 30.6f;
					element_coinscore.GetComponent<RectTransform>().anchoredPosition = coinscorePosition;

				}
				else
				{
					Quaternion rotation = transform.rotation;
					rotation.z = 0;
					transform.rotation = rotation;
					// (1, 1) is the top-right corner, so the y offsets turn negative: -34 mirrors
					// the bottom value 34, and -36.4 pairs with 30.6.
					element_coinbanner.GetComponent<RectTransform>().anchorMin = new Vector2(1, 1);
					element_coinbanner.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
					Vector2 coinbannerPosition = element_coinbanner.GetComponent<RectTransform>().anchoredPosition;
					coinbannerPosition.y = -34;
					element_coinbanner.GetComponent<RectTransform>().anchoredPosition = coinbannerPosition;
					element_coinscore.GetComponent<RectTransform>().anchorMin = new Vector2(1, 1);
					element_coinscore.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
					Vector2 coinscorePosition = element_coinscore.GetComponent<RectTransform>().anchoredPosition;
					coinscorePosition.y = -36.4f;
					element_coinscore.GetComponent<RectTransform>().anchoredPosition = coinscorePosition;

				}


			}
			// Every other startswitch value puts the HUD in this layout: extra buttons top-right,
			// and coin banner, coin score and score along the bottom.
			if (this.hypemanscript.startswitch != 2 && this.hypemanscript.startswitch != -1) 
			{
				Quaternion rotation = transform.rotation;
				rotation.z = 180;
				transform.rotation = rotation;



				element_extrabuttons.GetComponent<RectTransform>().anchorMin = new Vector2(1, 1);
				element_extrabuttons.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
				Vector2 extrabuttonsPosition = element_extrabuttons.GetComponent<RectTransform>().anchoredPosition;
				extrabuttonsPosition.y = -34;
				element_extrabuttons.GetComponent<RectTransform>().anchoredPosition = extrabuttonsPosition;
					
				element_coinbanner.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
				element_coinbanner.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);
				Vector2 coinbannerPosition = element_coinbanner.GetComponent<RectTransform>().anchoredPosition;
				coinbannerPosition.y = 34;
				element_coinbanner.GetComponent<RectTransform>().anchoredPosition = coinbannerPosition;
				element_coinscore.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
				element_coinscore.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);
				Vector2 coinscorePosition = element_coinscore.GetComponent<RectTransform>().anchoredPosition;
				coinscorePosition.y = 30.6f;
				element_coinscore.GetComponent<RectTransform>().anchoredPosition = coinscorePosition;
				// Anchor x 0.5 centres the score horizontally. It sits 30 above the bottom here
				// and 30 below the top in the other layout.
				element_score.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0);
				element_score.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0);
				Vector2 scorePosition = element_score.GetComponent<RectTransform>().anchoredPosition;
				scorePosition.y = 30;
				element_score.GetComponent<RectTransform>().anchoredPosition = scorePosition;
					

			}
		}
		// The other birds/character combination restores this layout every frame. Rotation z is
		// zeroed, coin banner, coin score and score go to the top, and the extra buttons sit
		// bottom-right 38 units up.
		if((registry.character != 3 && registry.birds == 0) || (registry.character == 3 && registry.birds == 1))
		{
			Quaternion rotation = transform.rotation;
			rotation.z = 0;
			transform.rotation = rotation;
			element_coinbanner.GetComponent<RectTransform>().anchorMin = new Vector2(1, 1);
			element_coinbanner.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
			Vector2 coinbannerPosition = element_coinbanner.GetComponent<RectTransform>().anchoredPosition;
			coinbannerPosition.y = -34;
			element_coinbanner.GetComponent<RectTransform>().anchoredPosition = coinbannerPosition;
			element_extrabuttons.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
			element_extrabuttons.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);
			Vector2 extrabuttonsPosition = element_extrabuttons.GetComponent<RectTransform>().anchoredPosition;
			extrabuttonsPosition.y = 38;
			element_extrabuttons.GetComponent<RectTransform>().anchoredPosition = extrabuttonsPosition;
			element_coinscore.GetComponent<RectTransform>().anchorMin = new Vector2(1, 1);
			element_coinscore.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
			Vector2 coinscorePosition = element_coinscore.GetComponent<RectTransform>().anchoredPosition;
			coinscorePosition.y = -36.4f;
			element_coinscore.GetComponent<RectTransform>().anchoredPosition = coinscorePosition;
			element_score.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 1);
			element_score.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 1);
			Vector2 scorePosition = element_score.GetComponent<RectTransform>().anchoredPosition;
			scorePosition.y = -30;
			element_score.GetComponent<RectTransform>().anchoredPosition = scorePosition;
		}
    }
	/// <summary>
	/// Cached in Start and used only by LateUpdate; Update reads transform directly.
	/// </summary>
	Transform myTransform;
	/// <summary>
	/// The x position the camera locks to while startswitch is 2, and snaps back to after starmode
	/// 2 ends.
	/// </summary>
	public Transform hypemanTransform;
	/// <summary>
	/// Cached in Start; every background read and write in Update goes through it.
	/// </summary>
	Camera myCamera;
	/// <summary>
	/// Unity calls LateUpdate after every Update of the frame, so a hypeman moved in its own Update
	/// is already in place when the camera copies its x. The checks are independent ifs. With
	/// startswitch 2 and starmode 2 together, the camera is first set to the hypeman's x and then
	/// pushed 15 units per second past it, about 0.25 ahead at 60 frames per second.
	/// </summary>
	public void LateUpdate()
	{
		// flag is always true, so the later test is the same as flip001 being set.
		bool flag = true;
		// startswitch 1 moves the camera right at 5 units per second without following the
		// hypeman.
		if (this.hypemanscript.startswitch == 1) {
			float x = myTransform.position.x;
			Vector3 position = myTransform.position;
			position.x = x + 5 * Time.deltaTime;
			myTransform.position = position;
		}
		if (this.hypemanscript.startswitch == 2) {
			Vector3 position = myTransform.position;
			position.x = hypemanTransform.position.x;
			myTransform.position = position;
		}
		if (this.hypemanscript.starmode == 2) {
			Vector3 position = myTransform.position;
			position.x = myTransform.position.x + 15 * Time.deltaTime;
			myTransform.position = position;
			flip001 = true;
		}

		// Runs on the first frame after starmode leaves 2 and snaps the camera onto the hypeman's
		// x whatever startswitch is. It then clears flip001 so the snap does not repeat.
		if (flip001 == flag && this.hypemanscript.starmode != 2) {
			Vector3 position = myTransform.position;
			position.x = hypemanTransform.position.x;
			myTransform.position = position;
			flip001 = false;

		}
	}
    public void Main()
    {
    }
}
