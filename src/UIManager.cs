/*
 * Runs the in-game pause menu and the bike's look. Start clears pause state and sets the sprite
 * from SelectBike's flags, while Pause, Escape, Resume, Retry and Home change Time.timeScale and
 * the static Ispausesound flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

	public Sprite s1,s2,s3;
	public GameObject Bike;
	public GameObject PauseCanvas;
	public static bool Ispausesound;
	// Use this for initialization
	void Start () {
		Ispausesound = false;
		PauseCanvas.SetActive (false);
		// Needed because Retry reloads the scene without resetting timeScale, which would
		// otherwise stay 0 from the pause.
		Time.timeScale = 1;
		//initial bike on
		if (SelectBike.b1) {
			// If none of the flags is set, the sprite keeps its scene default.
			Bike.GetComponent<SpriteRenderer> ().sprite = s1;
		} else if (SelectBike.b2) {
			Bike.GetComponent<SpriteRenderer> ().sprite = s2;
		} else if (SelectBike.b3) {
			Bike.GetComponent<SpriteRenderer> ().sprite = s3;
		} 


	}
	
	// Update is called once per frame
	void Update () 
	{
		// The activeSelf check stops Escape from pausing again and showing another ad while the
		// menu is already open.
		if(Input.GetKeyDown(KeyCode.Escape) && !PauseCanvas.activeSelf )
		{
			Time.timeScale = 0;
			PauseCanvas.SetActive (true);
			Ispausesound = true;
			AdsCotroller.ShowAds ();
		}
		
	}
	public void Pause()
	{
		Time.timeScale = 0;
		PauseCanvas.SetActive (true);
		Ispausesound = true;
		AdsCotroller.ShowAds ();
	}
	public void Resume()
	{
		Time.timeScale = 1;
		PauseCanvas.SetActive (false);
		Ispausesound = false;
	}
	public void Retry()
	{
		Ispausesound = false;
		Application.LoadLevel (Application.loadedLevel);

	}
	public void Home()
	{
		Time.timeScale = 1;
		Application.LoadLevel (0);
		Ispausesound = false;
		AdsCotroller.ShowAds ();
	}
}
