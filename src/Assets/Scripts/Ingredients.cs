/*
 * Handles clicks on recipe and stock buttons for one ingredient, reading the object's name by
 * character. Character 3 is the ingredient index into Stand's arrays. Character 4 'u' or 'd'
 * raises or lowers that recipe amount, and character 0 'b' buys stock. Recipe changes are checked
 * against Stand's perfect amounts to report an achievement.
 */
using UnityEngine;

public class Ingredients : MonoBehaviour {

	private float priceForIng = .1f;

	private int maxIng = 99; 

	private float tempIng;

	public bool clickedForGuide = false;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown () {

		if (Time.timeScale == 1) {
			
		// clicked up
		if (name[4] == 'u') {
			if (!SoundEffects.muted) Camera.main.GetComponent<SoundEffects>().SoundClick2();

				if (int.Parse(name[3].ToString()) == 4 && Social.localUser.authenticated) {
					Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100, (bool success) => {
					});
				}

				Stand.ing[int.Parse(name[3].ToString())]++;
			// Recipe amounts stay within 0 to 10, so extra clicks at either end change nothing.
			Stand.ing[int.Parse(name[3].ToString())] = Mathf.Clamp(Stand.ing[int.Parse(name[3].ToString())], 0, 10);

			if (CheckPerfect() && Social.localUser.authenticated) {
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100, (bool success) => {
				});
			}
		}

		// clicked down
		if (name[4] == 'd') {
			if (!SoundEffects.muted) Camera.main.GetComponent<SoundEffects>().SoundClick2();
			Stand.ing[int.Parse(name[3].ToString())]--;
			Stand.ing[int.Parse(name[3].ToString())] = Mathf.Clamp(Stand.ing[int.Parse(name[3].ToString())], 0, 10);

			if (CheckPerfect() && Social.localUser.authenticated) {
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100, (bool success) => {
				});
			}
			
		}

		// clicked buy
		if (name[0] == 'b') {
			if (!SoundEffects.muted && Stand.ingCount[int.Parse(name[3].ToString())] != maxIng) Camera.main.GetComponent<SoundEffects>().SoundYouBuy();
			tempIng = Stand.ingCount[int.Parse(name[3].ToString())];
			Stand.ingCount[int.Parse(name[3].ToString())] += 10;
			// Buying adds 10, caps stock at 99, and charges only for what was actually added at
			// 0.1 each. For example, 95 becomes 105, is clamped to 99, and costs (99 - 95) × 0.1 =
			// 0.4. A purchase starting at 99 costs nothing and plays no sound.
			Stand.ingCount[int.Parse(name[3].ToString())] = Mathf.Clamp(Stand.ingCount[int.Parse(name[3].ToString())], 1, maxIng);
			Stand.money -= (Stand.ingCount[int.Parse(name[3].ToString())] - tempIng) * priceForIng;
			}
		}
	}
	
	/// <summary>
	/// Only slots 1 to 4 are compared, so slot 0 of Stand.ing never matters.
	/// </summary>
	private bool CheckPerfect () {
		if (Stand.ing[1] != Stand.perfIng1 || Stand.ing[2] != Stand.perfIng2 || Stand.ing[3] != Stand.perfIng3 || Stand.ing[4] != Stand.perfIng4)
			return false;
		return true;
	}
}
