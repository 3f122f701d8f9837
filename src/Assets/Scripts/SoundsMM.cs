/*
 * Holds the click clip that menu buttons play through the Sounds object's AudioSource.
 */
using UnityEngine;

public class SoundsMM : MonoBehaviour {
	public AudioClip click;
}
