using UnityEngine;

public class SelectMission : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The back key returns to the previous scene in build order.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Back();
		}
	}
	public void Back()
	{

			Application.LoadLevel (Application.loadedLevel-1);
		AdsCotroller.ShowAds ();
	}
}
