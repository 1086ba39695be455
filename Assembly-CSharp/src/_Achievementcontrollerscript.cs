using UnityEngine;

public class _Achievementcontrollerscript : MonoBehaviour {
	public GameObject hypemantransmit;
	public hypemantransmitscript hypemantransmitscript;
	public int achievement;
	// Use this for initialization
	void Start () {
		hypemantransmit = GameObject.FindWithTag("transmit");
		hypemantransmitscript = hypemantransmit.GetComponent<hypemantransmitscript>();
	}
	#region IDS
	// Ids ///


	string FirstStarArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_FIRST_STAR";
		
	}
	
	string TroposphereArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_TROPOSPHERE";
	}
	
	string StratosphereArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_STRATOSPHERE";
	}
	
	string MesosphereArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_MESOSPHERE";
	}
	
	string ThermosphereArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_THERMOSPHERE";
	}
	
	string ExosphereArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_EXOSPHERE";
	}
	
	string BirdSphereArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_BIRDSPHERE";
	}
	
	string NinjaManArchId()
	{
		return  "YOUR_ACHIEVEMENT_ID_NINJA_MAN";
	}
	
	string BirdManArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_BIRDMAN";
	}
	
	string BeatBirdArchId()
	{
		return "YOUR_ACHIEVEMENT_ID_BEAT_THE_BIRDMAN";
	}

	#endregion

	// Update is called once per frame
	void Update () {
		if(hypemantransmitscript.realachievement > 0)
		{
			achievement = hypemantransmitscript.realachievement;
			hypemantransmitscript.realachievement = 0;
		}
		if(achievement > 0)
		{
				#if UNITY_ANDROID
			if(achievement == 1)
			{
			SocialManager.Instance.createArchivement(FirstStarArchId());

			}
			if(achievement == 2)
			{
			SocialManager.Instance.createArchivement(TroposphereArchId());
			}
			if(achievement == 3)
			{
			SocialManager.Instance.createArchivement(StratosphereArchId());
			}
			if(achievement == 4)
			{
			SocialManager.Instance.createArchivement(MesosphereArchId());
			}
			if(achievement == 5)
			{
			SocialManager.Instance.createArchivement(ThermosphereArchId());
			}
			if(achievement == 6)
			{
			SocialManager.Instance.createArchivement(ExosphereArchId());
			}
			if(achievement == 7)
			{
			SocialManager.Instance.createArchivement(BirdSphereArchId());
			}
			if(achievement == 8)
			{
			SocialManager.Instance.createArchivement(NinjaManArchId());
			}
			if(achievement == 9)
			{
			SocialManager.Instance.createArchivement(BirdManArchId());
			}
			if(achievement == 10)
			{
			SocialManager.Instance.createArchivement(BeatBirdArchId());
			}
#endif
		
			achievement = 0;

		}
	}
}
