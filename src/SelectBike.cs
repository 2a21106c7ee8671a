/*
 * Records which of three bikes was picked, then loads the next scene by build index, or the
 * previous one on Escape, showing an ad each time.
 */
using UnityEngine;

public class SelectBike : MonoBehaviour {
	/// <summary>
	/// Static, so the choice outlives the scene load; a pick sets exactly one to true, and
	/// UIManager reads them in its Start.
	/// </summary>
	public  static bool b1,b2,b3;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			back();
		}
	}

	public void bike1(){
		b1 = true;b2 = false;b3 = false;
		Application.LoadLevel (Application.loadedLevel+1);
		AdsCotroller.ShowAds ();

	}
	public void bike2(){
		b1 = false;b2 = true;b3 = false;
		Application.LoadLevel (Application.loadedLevel+1);
		AdsCotroller.ShowAds ();
	}
	public void bike3(){
		b1 = false;b2 = false;b3 = true;
		Application.LoadLevel (Application.loadedLevel+1);
		AdsCotroller.ShowAds ();
	}
	public void back(){
		Application.LoadLevel (Application.loadedLevel-1);
		AdsCotroller.ShowAds ();
	}
}
