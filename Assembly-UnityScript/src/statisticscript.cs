/*
 * Clicking this object opens the stats page and sets menuscript.statswitch to 1. The page's sprite
 * is first chosen from the player's progress, and a random roll may then replace it. While the
 * page is open, Update counts time and closes it on any key press after 0.1 seconds, clearing
 * statswitch.
 */
using UnityEngine;

[System.Serializable]
public class statisticscript : MonoBehaviour
{
    public GameObject hypeman;
    public hypemanscript hypemanscript;
    public GameObject statspage;
    public float timer;
    public intromenuscript menuscript;
    public Sprite Sprite1;
    public Sprite Sprite2;
    public Sprite Sprite3;
    public Sprite Sprite4;
    public Sprite Sprite5;
    public Sprite Sprite6;
    public Sprite Sprite7;
    public Sprite Spriteninja;
    public Sprite Spritemoney;
    public Sprite Spritebirdman;
    public Sprite Spritebirdsphere;
    public Sprite Spriteend;
    public Sprite Spritehighscore;
    public int gamble1;
    
    public virtual void Start()
    {
        hypeman = GameObject.FindWithTag("player");
        hypemanscript = hypeman.GetComponent<hypemanscript>();
    }
    public virtual void Update()
    {
        if (statspage.activeSelf == true)
        {
            timer += 1 * Time.deltaTime;
            // Input.anyKeyDown also counts mouse buttons. The 0.1 second wait stops the click that
            // opened the page from closing it straight away.
            if (timer >= 0.1f)
            {
                if (Input.anyKeyDown)
                {
                    statspage.SetActive(false);
                    // Timer only advances while the page is open and is zeroed here on close. Each
                    // opening therefore waits the full 0.1 seconds again.
                    timer = 0;
                    menuscript.statswitch = 0;
                }
            }
        }
    }
    public virtual void OnMouseDown()
    {
        statspage.SetActive(true);
        // The tests run in order and a later match overwrites an earlier one. For levelunlocked
        // values 0 to 5, Sprite1 to Sprite6 are used directly.
        if (hypemanscript.levelunlocked == 0) statspage.GetComponent<SpriteRenderer>().sprite = Sprite1;
        if (hypemanscript.levelunlocked == 1) statspage.GetComponent<SpriteRenderer>().sprite = Sprite2;
        if (hypemanscript.levelunlocked == 2) statspage.GetComponent<SpriteRenderer>().sprite = Sprite3;
        if (hypemanscript.levelunlocked == 3) statspage.GetComponent<SpriteRenderer>().sprite = Sprite4;
        if (hypemanscript.levelunlocked == 4) statspage.GetComponent<SpriteRenderer>().sprite = Sprite5;
        if (hypemanscript.levelunlocked == 5) statspage.GetComponent<SpriteRenderer>().sprite = Sprite6;
        // Once birdunlocked is 1, the bird lines take over. With lastlevelbeaten 0, the sprite is
        // birdsphere or birdman depending on characterunlocked3. With lastlevelbeaten 1,
        // characterunlocked3 1 and levelunlocked 6, it is Spriteend. A combination that matches
        // none of the lines keeps the sprite from the last opening.
        if (hypemanscript.levelunlocked == 6 && hypemanscript.lastlevelbeaten == 0 && hypemanscript.birdunlocked == 0) statspage.GetComponent<SpriteRenderer>().sprite = Sprite7;
        if (hypemanscript.birdunlocked == 1 && hypemanscript.lastlevelbeaten == 0 && registry.characterunlocked3 == 0) statspage.GetComponent<SpriteRenderer>().sprite = Spritebirdsphere;
        if (hypemanscript.birdunlocked == 1 && hypemanscript.lastlevelbeaten == 0 && registry.characterunlocked3 == 1) statspage.GetComponent<SpriteRenderer>().sprite = Spritebirdman;
        if (hypemanscript.birdunlocked == 1 && hypemanscript.lastlevelbeaten == 1 && registry.characterunlocked3 == 1 && registry.characterunlocked3 == 1 && hypemanscript.levelunlocked == 6) statspage.GetComponent<SpriteRenderer>().sprite = Spriteend;

        // Random.Range with ints excludes the upper bound, so gamble1 is 1, 2, 3 or 4, each about
        // a quarter of the time. A roll of 1 keeps the progress sprite. A roll of 2 or 3 shows an
        // ad for a still-locked character. A roll of 4 always shows the high score page.
        gamble1 = Random.Range(1, 5);
        if (gamble1 == 2 && registry.characterunlocked2 ==0) statspage.GetComponent<SpriteRenderer>().sprite = Spriteninja;
        if (gamble1 == 3 && registry.characterunlocked4 == 0) statspage.GetComponent<SpriteRenderer>().sprite = Spritemoney;
        if (gamble1 == 4) statspage.GetComponent<SpriteRenderer>().sprite = Spritehighscore;

        menuscript.statswitch = 1;
    }

}
