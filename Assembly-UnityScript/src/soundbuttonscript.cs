/*
 * A button that cycles the global volume through levels 2, 0 and 1 (full, silent, half). The
 * sprite is swapped to match, and each change is stored under the soundlevel PlayerPrefs key.
 * Update runs a timer that limits clicks to one change per 0.1 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


[System.Serializable]
public class soundbuttonscript : MonoBehaviour
{
	public Sprite sound0;
	public Sprite sound1;
	public Sprite sound2;
    public int soundlevel = 2;
    public float timer;
    public SpriteRenderer myRenderer;
   



    public virtual void Start()
    {
        myRenderer = GetComponent<SpriteRenderer>();
        // GetInt returns 0 when the key is missing, so a first run starts silent, overriding the
        // field's initial 2. A stored value outside 0 to 2 matches no branch and leaves the volume
        // and sprite unchanged.
        soundlevel = PlayerPrefs.GetInt("soundlevel");
        if (soundlevel == 0)
        {
            soundlevel = 0;
            AudioListener.volume = 0;
            myRenderer.sprite = sound0;
            timer = 0;
            PlayerPrefs.SetInt("soundlevel", (soundlevel));
        }

        if (soundlevel == 1)
        {
            soundlevel = 1;
            AudioListener.volume = 0.5f;
            myRenderer.sprite = sound1;
            timer = 0;
            PlayerPrefs.SetInt("soundlevel", (soundlevel));
        }

        if (soundlevel == 2)
        {
            soundlevel = 2;
            AudioListener.volume = 1;
            myRenderer.sprite = sound2;
            timer = 0;
            PlayerPrefs.SetInt("soundlevel", (soundlevel));
        }
    }

    public virtual void Update() {
        timer += Time.deltaTime;
    }


    public virtual void OnMouseDown() {
        if (soundlevel == 2 && timer > 0.1f)
        {
            soundlevel = 0;
            AudioListener.volume = 0;
            myRenderer.sprite = sound0;
            timer = 0;
            PlayerPrefs.SetInt("soundlevel", (soundlevel));
        }

        // The previous branch reset timer to 0, so a click that just moved from 2 to 0 cannot also
        // pass here. Each click therefore advances exactly one step.
        if (soundlevel == 0 && timer > 0.1f)
        {
            soundlevel = 1;
            AudioListener.volume = 0.5f;
            myRenderer.sprite = sound1;
            timer = 0;
            PlayerPrefs.SetInt("soundlevel", (soundlevel));
        }

        if (soundlevel == 1 && timer > 0.1f)
        {
            soundlevel = 2;
            AudioListener.volume = 1;
            myRenderer.sprite = sound2;
            timer = 0;
            PlayerPrefs.SetInt("soundlevel", (soundlevel));
        }
    }
}
