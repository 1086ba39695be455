/*
 * Each frame, plays the thoucoins animation while registry.paidbirdonce is 0 and hundcoins while
 * it is 1.
 */
using UnityEngine;

[System.Serializable]
public class bird6script : MonoBehaviour {

	public registry registry;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if (registry.paidbirdonce == 0)
			GetComponent<Animator>().Play("thoucoins");
		if (registry.paidbirdonce == 1)
			GetComponent<Animator>().Play("hundcoins");
	}
}
