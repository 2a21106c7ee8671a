/*
 * Plays a hit sound on the wheel's AudioSource when it collides with an object tagged Bulk, Car or
 * Stone.
 */
using UnityEngine;

public class Wheelcollision : MonoBehaviour {
	private AudioSource audiosource;
	public AudioClip soundbulk;
	public AudioClip soundcar;
	public AudioClip soundstone;
	// Use this for initialization
	void Start () {
		// If no AudioSource is attached, audiosource stays null.
		if (this.GetComponent<AudioSource> ()) {
			audiosource = this.GetComponent<AudioSource> ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		// SOUND_MUTE defaults to 1 when unset, so sounds play until the preference is stored as
		// another value.
		if (col.gameObject.tag == "Bulk" && PlayerPrefs.GetInt("SOUND_MUTE", 1) == 1) {
			audiosource.PlayOneShot (soundbulk);
		}
		if (col.gameObject.tag == "Car" && PlayerPrefs.GetInt("SOUND_MUTE", 1) == 1) {
			audiosource.PlayOneShot (soundcar);
		}
		if (col.gameObject.tag == "Stone" && PlayerPrefs.GetInt("SOUND_MUTE", 1) == 1) {
			audiosource.PlayOneShot (soundstone);
		}
	}
}
