/*
 * Loads shared audio in Start; the static playSound can be used only after Start has assigned
 * audioSrc.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {
	public static AudioClip pawnTaken;
	public static AudioSource audioSrc;

	// Use this for initialization
	void Start () {
		pawnTaken = Resources.Load<AudioClip> ("Audio/pawnTaken");
		audioSrc = GetComponentInChildren<AudioSource> ();
	}

	public static void playSound () {
		audioSrc.Play ();
	}
}
