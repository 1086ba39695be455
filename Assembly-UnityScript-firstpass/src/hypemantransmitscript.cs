/*
 * Unity component whose constructor sets canrestore to 1; its Start, Update and Main bodies are
 * empty.
 */
using UnityEngine;

[System.Serializable]
public partial class hypemantransmitscript : UnityEngine.MonoBehaviour {
    
    public hypemantransmitscript()
    {
        canrestore = 1;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
