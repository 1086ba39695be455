/*
 * Holds three tickbox references and a static performance value that starts at 3. Start and Update
 * are empty.
 */
using UnityEngine;

[System.Serializable]
public class optionscript : MonoBehaviour
{
    [System.NonSerialized] public static int performance = 3;
    public GameObject tickbox1;
    public GameObject tickbox2;
    public GameObject tickbox3;


    public virtual void Start()
    {

    }
    public virtual void Update()
    {
    }

}
