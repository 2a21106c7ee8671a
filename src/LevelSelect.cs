using UnityEngine;
using System.Collections;

public class levelselect : MonoBehaviour {
	public GameObject lv, miss;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			miss.SetActive (true);
			lv.SetActive (false);
		}
	}
	IEnumerator switchpanels()
	{
		// WaitForSeconds uses scaled time, so the delayed panel swap waits while the time scale is
		// 0.
		yield return new WaitForSeconds (0.5f);
		miss.SetActive (true);
		lv.SetActive (false);
	}
	public void btnback()
	{
		StartCoroutine (switchpanels ());
	}
}
