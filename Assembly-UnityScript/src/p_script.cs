/*
 * An empty component; its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class p_script : MonoBehaviour
{
    public virtual void Start()
    {

    }
    public virtual void Update()
    {
    }

}
