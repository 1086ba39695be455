/*
 * Sets up a roadside prop when it starts, based on the player's tiles value. When tiles is 0 it
 * uses currentlevel instead. Values 1 to 3 play cactus1, hill1 or stone1, 4 shows the Animator's
 * default state, and 5 destroys the object. Update later hands the prop over to physics.
 */
using UnityEngine;

[System.Serializable]
public class flowerscript : MonoBehaviour
{
    public GameObject hypeman;
    public hypemanscript hypemanscript;

    public virtual void Start()
    {
        hypeman = GameObject.FindWithTag("player");
        hypemanscript = hypeman.GetComponent<hypemanscript>();
        // With tiles 0, currentlevel picks the look. For example, currentlevel 2 plays hill1, the
        // same as tiles 2. Level 0 and level 4 show the default animation, and level 5 removes the
        // prop.
        if(hypemanscript.tiles == 0)
        {
            if (hypemanscript.currentlevel == 0)
            {
                GetComponent<Animator>().enabled = true;
                GetComponent<SpriteRenderer>().enabled = true;
            }
            if (hypemanscript.currentlevel == 1)
            {
                GetComponent<Animator>().enabled = true ;
                GetComponent<Animator>().Play("cactus1");
                GetComponent<SpriteRenderer>().enabled = true;
            }
            if (hypemanscript.currentlevel == 2)
            {
                GetComponent<Animator>().enabled = true;
                GetComponent<Animator>().Play("hill1");
                GetComponent<SpriteRenderer>().enabled = true;
            }
            if (hypemanscript.currentlevel == 3)
            {
                GetComponent<Animator>().enabled = true;
                GetComponent<Animator>().Play("stone1");
                GetComponent<SpriteRenderer>().enabled = true;
            }
            if (hypemanscript.currentlevel == 4)
            {
                GetComponent<Animator>().enabled = true;
                GetComponent<SpriteRenderer>().enabled = true;
            }
            if (hypemanscript.currentlevel == 5)
            {
                Destroy(transform.gameObject);
            }
        }
        // These checks run after the tiles 0 block. Any tiles value outside 0 to 5 matches nothing
        // and leaves the Animator and renderer as they are in the scene.
        if(hypemanscript.tiles == 1)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<Animator>().Play("cactus1");
            GetComponent<SpriteRenderer>().enabled = true;
        }
        if(hypemanscript.tiles == 2)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<Animator>().Play("hill1");
            GetComponent<SpriteRenderer>().enabled = true;
        }
        if(hypemanscript.tiles == 3)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<Animator>().Play("stone1");
            GetComponent<SpriteRenderer>().enabled = true;
        }
        if(hypemanscript.tiles == 4)
        {
            GetComponent<Animator>().enabled = true;
            GetComponent<SpriteRenderer>().enabled = true;
        }
        if(hypemanscript.tiles == 5)
        {
            Destroy(transform.gameObject);
        }

    }
    public virtual void Update()
    {
        // The Rigidbody2D stops being kinematic once this object's x is more than 1.6 units behind
        // the player's x, or once startswitch is 2. Nothing here sets it back to kinematic.
        if (transform.position.x < hypeman.transform.position.x - 1.6f || hypemanscript.startswitch == 2) GetComponent<Rigidbody2D>().isKinematic = false;
    }

}
