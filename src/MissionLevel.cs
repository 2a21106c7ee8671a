/*
 * Switches the menu between mission and level panels. Start shows the first level panel, each
 * mission button swaps in one level panel and shows an ad, and Update unlocks the third mission.
 */
using UnityEngine;

public class MissionLevel : MonoBehaviour {
	public GameObject SelectMission;
	public GameObject SelectLevelM1;
	public GameObject mission2;
	public GameObject mission3;
	public GameObject m2lvpanel,m3lvpanel;
	// Use this for initialization
	void Start () 
	{
		m2lvpanel.SetActive (false);
		m3lvpanel.SetActive (false);
		SelectLevelM1.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once the shared LevelPick.lvmiss count reaches 15, the third mission is shown; nothing
		// here hides it again.
		if (LevelPick.lvmiss >= 15) 
		{
				mission3.SetActive (true);
		}
	}

	public void Mission1()
	{
		m2lvpanel.SetActive(true);
		m3lvpanel.SetActive (false);
		SelectLevelM1.SetActive (false);
		this.SelectMission.SetActive (true);
		AdsCotroller.ShowAds ();
	}
	public void Mission2()
	{
		m2lvpanel.SetActive (false);
		m3lvpanel.SetActive (true);
		SelectLevelM1.SetActive (false);
		this.SelectMission.SetActive (true);
		AdsCotroller.ShowAds ();
	}
}
