/*
 * Toggles sound effects and music during play, choosing its role by object name, and keeps three
 * copies of each setting in step. Those copies are the SoundEffects flags, the MuteMM integers and
 * the "muted" and "mutedMusic" prefs. Start loads the prefs into the flags and sets the matching
 * sprite. A click flips the setting and saves it. The mainMenu object instead opens QuitMenu and
 * dims the fade quad.
 */
using UnityEngine;

public class MuteButtons : MonoBehaviour {
	
	public Sprite mutedSE;
	public Sprite mutedSE2;
	public Sprite mutedM;
	public Sprite mutedM2;

	public GameObject fadeQuad;

	public AudioClip mainClip;
	
	void Start () {
		// The main menu destroys the persistent Sounds and mute buttons when it loads this scene.
		// Clearing MuteMM.created lets the menu's Start build them again on return.
		MuteMM.created = false;
		if (gameObject.name == "muteSoundEffects") {
			if (PlayerPrefs.GetInt("muted") == 1) {
				SoundEffects.muted = true;
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE2;
			}
			else {
				SoundEffects.muted = false;
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE;
			}
		}

		if (gameObject.name == "muteMusic") {
			if (PlayerPrefs.GetInt("mutedMusic") == 1) {
				SoundEffects.mutedMusic = true;
				Camera.main.GetComponent<AudioSource>().Pause();
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedM2;
			}
			else {
				SoundEffects.mutedMusic = false;
				Camera.main.GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedM;
			}
		}
		// This runs for every object carrying the script, so Stand's music may be told to play
		// more than once. That is harmless while it is already playing.
		if (!SoundEffects.mutedMusic)
			GameObject.Find ("Stand").GetComponent<AudioSource>().Play();
	}
	
	void OnMouseDown () {
		if (Time.timeScale == 1) {
			if (gameObject.name == "muteSoundEffects") {
				if (!SoundEffects.muted) {
					SoundEffects.muted = true;
					PlayerPrefs.SetInt ("muted", 1);
					MuteMM.muted = 1;
					gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE2;
				}
				else {
					SoundEffects.muted = false;
					PlayerPrefs.SetInt("muted", 0);
					MuteMM.muted = 0;
					gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE;
				}
			}
			if (gameObject.name == "muteMusic") {
				print(SoundEffects.mutedMusic);
				if (!SoundEffects.mutedMusic) {
					SoundEffects.mutedMusic = true;
					PlayerPrefs.SetInt ("mutedMusic", 1);
					MuteMM.mutedMusic = 1;
					GameObject.Find ("Stand").GetComponent<AudioSource>().Pause();
					gameObject.GetComponent<SpriteRenderer>().sprite = mutedM2;
				}
				else {
					SoundEffects.mutedMusic = false;
					PlayerPrefs.SetInt ("mutedMusic", 0);
					MuteMM.mutedMusic = 0;
					GameObject.Find ("Stand").GetComponent<AudioSource>().Play();
					gameObject.GetComponent<SpriteRenderer>().sprite = mutedM;
				}
			}
			// Half alpha on the fade quad dims the scene behind the opened QuitMenu.
			if (gameObject.name == "mainMenu") {
				QuitMenu.open = true;
				Color tempFadeColor = fadeQuad.GetComponent<Renderer>().material.color;
				tempFadeColor.a = .5f;
				fadeQuad.GetComponent<Renderer>().material.color = tempFadeColor;
			}
		}
	}
}
