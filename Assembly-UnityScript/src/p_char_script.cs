/*
 * Shows a head icon, bar and star for in-level progress. They appear only while currentlevel is
 * between 1 and 9 and startswitch is 1. The head slides with the player's x, and the star shows
 * whether this level is already below levelunlocked.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class p_char_script : MonoBehaviour
{
    public GameObject hypeman;
    public hypemanscript hypemanscript;
    public GameObject p_bar;
    public GameObject p_star;
    public registry registry;
    public Sprite hype_head;
    public Sprite ninja_head;
    public Sprite bird_head;
    public Sprite money_head;

    public virtual void Start()
    {
        hypeman = GameObject.FindWithTag("player");
        hypemanscript = hypeman.GetComponent<hypemanscript>();
        GetComponent<Renderer>().enabled = false;
        p_bar.GetComponent<Renderer>().enabled = false;
        p_star.GetComponent<Renderer>().enabled = false;
    }
    public virtual void Update()
    {
        // Outside this range, or when startswitch is any other value, the else branch hides all
        // three renderers every frame.
        if(hypemanscript.currentlevel > 0 && hypemanscript.currentlevel <10 && hypemanscript.startswitch == 1)
        {
            // The head sprite is picked only when the renderer turns from hidden to shown. A
            // change to registry.character during a run is not picked up until the icon has been
            // hidden again.
            if(GetComponent<Renderer>().enabled == false)
            {
                GetComponent<Renderer>().enabled = true;
                if (registry.character == 1) GetComponent<SpriteRenderer>().sprite = hype_head;
                if (registry.character == 2) GetComponent<SpriteRenderer>().sprite = ninja_head;
                if (registry.character == 3) GetComponent<SpriteRenderer>().sprite = bird_head;
                if (registry.character == 4) GetComponent<SpriteRenderer>().sprite = money_head;

                p_bar.GetComponent<Renderer>().enabled = true;
                p_star.GetComponent<Renderer>().enabled = true;
            }
            Vector2 position = GetComponent<RectTransform>().anchoredPosition;
            // Maps the player's world x to a UI offset. For example, x 100 gives -130 + 109 = -21.
            // A character value outside 1 to 4 keeps whatever sprite was there before.
            position.x = -130 + hypeman.transform.position.x * 1.09f;
            GetComponent<RectTransform>().anchoredPosition = position;
        } else
        {
            GetComponent<Renderer>().enabled = false;
            p_bar.GetComponent<Renderer>().enabled = false;
            p_star.GetComponent<Renderer>().enabled = false;
        }

        // This runs every frame, even while the star is hidden. For example, levelunlocked 3 and
        // currentlevel 2 plays got, while levelunlocked 2 and currentlevel 2 plays main.
        if(hypemanscript.levelunlocked > hypemanscript.currentlevel)p_star.GetComponent<Animator>().Play("got");
        else p_star.GetComponent<Animator>().Play("main");

    }


}
