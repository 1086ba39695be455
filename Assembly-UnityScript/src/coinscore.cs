/*
 * Shows and persists the coin count held in a static field shared by every instance. Each frame it
 * picks a banner sprite and shifts the text left by digit range, mirrors the count to the transmit
 * script, and applies any pending change that script posts in deductcoins. A snapshot taken about
 * once per second tells when the value has moved, and the count is written to PlayerPrefs on each
 * frame while it differs from that snapshot.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 0108
[System.Serializable]
public class coinscore : MonoBehaviour {
	[System.NonSerialized]
	public static int coinscore_value;
	public int loadcoins;
	public int oldcoins;
	public GameObject gamecamera;
	public int start;
	public float timer;
	public GameObject coinbanner;
	public Sprite banner100;
	public Sprite banner1000;
	public Sprite banner10000;
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public virtual void Start (){
		hypemantransmit = GameObject.FindWithTag ("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
	}
	public virtual void Update (){
		timer +=1*Time.deltaTime;
		// Below 100 none of the three branches match, so the sprite and position keep whatever
		// they had.
		if(coinscore_value>=100 && coinscore_value<1000)
		{coinbanner.GetComponent<SpriteRenderer>().sprite=banner100;
			var newx = -26;
			Vector2 anchorpos = GetComponent<RectTransform>().anchoredPosition;
			anchorpos.x = newx;
			GetComponent<RectTransform>().anchoredPosition=anchorpos;
		}
		if(coinscore_value>=1000 && coinscore_value<10000)
		{coinbanner.GetComponent<SpriteRenderer>().sprite=banner1000;
			var newx = -40;
			Vector2 anchorpos = GetComponent<RectTransform>().anchoredPosition;
			anchorpos.x = newx;
			GetComponent<RectTransform>().anchoredPosition=anchorpos;
		}
		if(coinscore_value>=10000)
		{coinbanner.GetComponent<SpriteRenderer>().sprite=banner10000;
			var newx = -56;
			Vector2 anchorpos = GetComponent<RectTransform>().anchoredPosition;
			anchorpos.x = newx;
			GetComponent<RectTransform>().anchoredPosition=anchorpos;
		}
		// After a snapshot, oldcoins equals the count until the next change, which stops further
		// PlayerPrefs writes.
		if(timer>1)
		{
			oldcoins = coinscore_value;
			timer = 0;
		}
		if(oldcoins !=coinscore_value )
		{
			PlayerPrefs.SetInt("coins",coinscore_value);
		}
		// The mirror is set before the pending change is applied, so that frame the transmit
		// script sees the old count.
		hypemantransmitscript.coinscore = coinscore_value;
		if(hypemantransmitscript.deductcoins!=0)
		{
			// The value is added, so a negative deductcoins lowers the count: 950 with -100 gives
			// 850, which then falls from the 100–999 banner range only below 100.
			coinscore_value+=hypemantransmitscript.deductcoins;
			hypemantransmitscript.deductcoins=0;
		}
		// Text is refreshed only while start is 1.
		if(start ==1)
		{GetComponent<Text>().text = ""+coinscore_value;}
	}
	public virtual void Main (){}
}
