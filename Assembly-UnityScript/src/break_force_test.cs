/*
 * Gives the rigidbody one random rightward push of 300 to 499 force units when it starts.
 */
using UnityEngine;

[System.Serializable]
public class break_force_test : MonoBehaviour {
	
	public virtual void  Start (){
	GetComponent<Rigidbody2D>().AddForce(Vector2.right * Random.Range(300, 500));
}

public virtual void  Update (){
	GetComponent<Rigidbody2D>().AddForce (Vector2.right * 0);
}

}
