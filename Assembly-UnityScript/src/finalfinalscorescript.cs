using UnityEngine;

/// <summary>
/// Pulses the score text's font size between 60 and 100 and slides the final score banner.
/// </summary>
public class finalfinalscorescript : MonoBehaviour
	{
	// Use this for initialization
	void Start () 
		{
		fontsize = this.GetComponent<UnityEngine.UI.Text>().fontSize;
		}
	
	// Update is called once per frame
	public int flipswitch;
	public int flipswitch2;
	public GameObject finalscorebanner;
	// The size is kept as a float, so that the fractions of a frame add up.
	public float fontsize;
	void Update () 
		{
		// flipswitch 0 means growing and 1 means shrinking; reaching either bound flips direction.
		if ( this.GetComponent<UnityEngine.UI.Text>().fontSize < 100 && flipswitch == 0)
			{fontsize = fontsize + 1  * Time.deltaTime; this.GetComponent<UnityEngine.UI.Text>().fontSize = (int)fontsize;}
		else
			{flipswitch = 1;}
                
		if ( this.GetComponent<UnityEngine.UI.Text>().fontSize > 60 && flipswitch == 1)
			{fontsize = fontsize - 1  * Time.deltaTime; this.GetComponent<UnityEngine.UI.Text>().fontSize = (int)fontsize;}
		else
			{flipswitch = 0;}
			    


		// The banner moves left in world space while its anchored x is above 240, then jumps back
		// to anchored x 455, so the slide repeats.
		if (finalscorebanner.GetComponent<RectTransform>().anchoredPosition.x > 240)
			{
			finalscorebanner.transform.position = new Vector3(finalscorebanner.transform.position.x - 5 * Time.deltaTime, finalscorebanner.transform.position.y, finalscorebanner.transform.position.z);
			}
		else
			{
			finalscorebanner.GetComponent<RectTransform>().anchoredPosition = new Vector2(455, finalscorebanner.GetComponent<RectTransform>().anchoredPosition.y);
			}				    

		}
	
	}
