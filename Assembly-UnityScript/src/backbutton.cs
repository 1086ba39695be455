/*
 * Clicking this object hides the options panel. It also zeroes the erase toggle, the menu level
 * and the menu level timer, so an erase that was armed but not confirmed goes back to needing two
 * clicks.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class backbutton : MonoBehaviour
{
    public GameObject options;
    public intromenuscript menuscript;
    public erase_save_script erase_save_script;

    public virtual void Start () {


    }
    public virtual void Update ()
    {
    }

    public virtual void OnMouseDown()
    {
        options.SetActive(false);
        erase_save_script.switchx = 0;
        menuscript.menulevel = 0; menuscript.menuleveltimer = 0;
    }

}
