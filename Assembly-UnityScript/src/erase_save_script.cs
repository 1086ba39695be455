/*
 * A two-click erase-save button. The first click, made more than a second after the last action,
 * sets switchx to 1. Update then shows state2. A second click, more than another second later,
 * sets the player's erasesave flag to 1, hides banner6 and returns the button to state1.
 */
using UnityEngine;

[System.Serializable]
public class erase_save_script : MonoBehaviour
{
    public Sprite state1;
    public Sprite state2;
    public int switchx;
    public float timer;
    public GameObject hypeman;
    public hypemanscript hypemanscript;
    public GameObject banner6;
    public virtual void Start()
    {
        hypeman = GameObject.FindWithTag("player");
        hypemanscript = hypeman.GetComponent < hypemanscript>();
    }
    public virtual void Update()
    {
        timer += 1 * Time.deltaTime;
        if (switchx == 1) GetComponent<SpriteRenderer>().sprite = state2;
        if (switchx == 0) GetComponent<SpriteRenderer>().sprite = state1;

    }
    public virtual void OnMouseDown()
    {
        if (switchx == 0 && timer > 1)
        {
            switchx = 1;
            Debug.Log("one");
            timer = 0;
        }
        // The first branch just zeroed timer, so the same click cannot also pass this test.
        // Confirming needs a separate click more than one second later.
        if (switchx == 1 && timer > 1)
        {
            GetComponent<SpriteRenderer>().sprite = state1;
            switchx = 0;
            hypemanscript.erasesave = 1;
            banner6.SetActive(false);
            timer = 0;
        }


    }
}
