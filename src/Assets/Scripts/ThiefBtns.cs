/*
 * Handles clicks on the two thief-event buttons, told apart by GameObject name: nBtn2 dismisses
 * the event and restores normal time, while yBtn2 pays 5 money to change the event art and start
 * the tomato effect.
 */
using UnityEngine;

public class ThiefBtns : MonoBehaviour {
	
	public Sprite newThiefSprite;
	public Sprite oldThiefSprite;
	public TextMesh thiefText;
	
	
	
	void OnMouseDown() {
		if (this.name == "nBtn2") {
			EventsThief.close = true;
			Time.timeScale = 1;
			GameObject.Find("ThiefEvent").GetComponent<SpriteRenderer>().sprite = oldThiefSprite;
			thiefText.text = string.Empty;
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_ID_THIEF", 100.0, (success) => {
					return;
				}
				);
			};
		}
		if (this.name == "yBtn2") {
			Stand.money -= 5;
			GameObject.Find("ThiefEvent").GetComponent<SpriteRenderer>().sprite = newThiefSprite;
			thiefText.text = "The job is done!";
			gameObject.SetActive(false);
			GameObject.Find("Tomatoes").GetComponent<Renderer>().enabled = true;
			GUIElements.tomatoDays = 3;
			// Both tomato values are also written to PlayerPrefs so they outlast this scene.
			PlayerPrefs.SetInt("tomatoDays", GUIElements.tomatoDays);
			Stand2.tomatoChance = 10;
			PlayerPrefs.SetInt("tomatoChance", 10);
		}
	}
}
