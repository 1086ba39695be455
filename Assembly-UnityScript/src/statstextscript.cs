/*
 * An empty component; its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class statstextscript : MonoBehaviour
{
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }

}
