/*
 * Releases this object to physics. Its Rigidbody2D stops being kinematic once its x is more than
 * 1.6 units behind the player's x, or once startswitch is 2.
 */
using UnityEngine;

[System.Serializable]
public class signscript : MonoBehaviour
{
    public GameObject hypeman;
    public hypemanscript hypemanscript;

    public virtual void Start()
    {
        hypeman = GameObject.FindWithTag("player");
        hypemanscript = hypeman.GetComponent<hypemanscript>();
    }
    public virtual void Update()
    {
        if (transform.position.x < hypeman.transform.position.x - 1.6f || hypemanscript.startswitch == 2) GetComponent<Rigidbody2D>().isKinematic = false;
    }
}
