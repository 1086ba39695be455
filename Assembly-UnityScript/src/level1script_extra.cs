using UnityEngine;

//This class controls whether a drill gets to be alive or not, depending on whether the level has a drill or not and whether chance sets it to true or false.

public class level1script_extra : MonoBehaviour {


	public GameObject drill;
	public actualdrillscript drillscript;
	public int drillgamble;

	public GameObject levelcontroller;
	public level_controller_script levelcontrollerscript;


	// Use this for initialization
	void Start ()
	{

		levelcontroller = GameObject.Find("level_controller");
		levelcontrollerscript = levelcontroller.GetComponent<level_controller_script>();

		// The integer overload of Random.Range excludes 7, so drillgamble is 1 to 6 and a drill
		// appears with a one-in-six chance.
		drillgamble = (Random.Range(1, 7));
		Debug.Log (drillgamble + "drillgamble");


	//destroy the drill at the level scores that should not have a drill
		if (levelcontrollerscript.levelscore == 9 || levelcontrollerscript.levelscore == 12 || levelcontrollerscript.levelscore == 19 || levelcontrollerscript.levelscore == 22 || levelcontrollerscript.levelscore == 29 || levelcontrollerscript.levelscore == 32 || levelcontrollerscript.levelscore == 39 || levelcontrollerscript.levelscore == 42 || levelcontrollerscript.levelscore == 49 || levelcontrollerscript.levelscore == 52)
		{
			Destroy(drill);
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		// The null check relies on Unity's overloaded equality treating a destroyed object as
		// null.
		if (drill != null)
		{
			if (drillgamble == 6)	//if the gambled value is 6, activate the drill, ALSO give life to the drill by setting it's drill alive variable to true
			{
				drill.SetActive(true);

				// ActiveSelf is true right after SetActive(true), so drillalive is set to 1 on
				// every frame the drill is shown.
				if (drill.activeSelf)
				{
					drillscript.drillalive = 1;
				}
			}
			else
				drill.SetActive(false);	//oherwise don't activate the drill
		}
	}
}
