/*
 * Several menu buttons share this click handler, which picks the action by the object's name:
 * scene 3 or scene 0, or the more-games listing. A click sound plays unless MuteMM.muted is set.
 */
using UnityEngine;

public class CreditsBtns : MonoBehaviour {
	
	void OnMouseDown () {
		// Clicks are ignored unless timeScale is exactly 1.
		if (Time.timeScale == 1) {
		if (gameObject.name == "credits") {
			Application.LoadLevel(3);
			if (MuteMM.muted == 0)
			GameObject.Find("Sounds").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sounds").GetComponent<SoundsMM>().click, 1f);
		}
		if (gameObject.name == "back") {
			Application.LoadLevel(0);
			if (MuteMM.muted == 0)
			GameObject.Find("Sounds").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sounds").GetComponent<SoundsMM>().click, 1f);
		}
		if (gameObject.name == "menuFinal") {
			Application.LoadLevel(0);
			// Sounds2 persists across scene loads, so menuFinal removes it before returning to
			// scene 0. Its click plays through the main camera's AudioSource instead of the Sounds
			// object.
			Object.Destroy(GameObject.Find("Sounds2"));
			if (MuteMM.muted == 0)
			Camera.main.GetComponent<AudioSource>().PlayOneShot(Camera.main.GetComponent<SoundsMM>().click, 1f);
		}
		if (gameObject.name == "moreGames") {
			GameObject.Find("SpilGamesAPI").GetComponent<SpilGamesAPI>().ShowSpilMoreGames ();
			if (MuteMM.muted == 0)
				GameObject.Find("Sounds").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sounds").GetComponent<SoundsMM>().click, 1f);
		}
		}
	}
}
