/*
 * Looks up the object tagged player and its hypemanscript at start; Update and Main do nothing,
 * and check is unused here.
 */
using UnityEngine;
#pragma warning disable 0108
[System.Serializable]
public class coincollectorscript : MonoBehaviour {
	public GameObject hypeman;
	public hypemanscript hypemanscript;
	public int check;
	public virtual void Start (){
		hypeman = GameObject.FindWithTag ("player");
		hypemanscript = hypeman.GetComponent<hypemanscript>();
	}
	public virtual void Update (){}
	public virtual void Main (){}
}
