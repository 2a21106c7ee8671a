/*
 * Holds one static int that outlives scene loads, unlike the scene's objects.
 */
using UnityEngine;

public class LevelPick : MonoBehaviour {
	public static int lvmiss;
}
