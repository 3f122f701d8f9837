/*
 * Each click on priceUp or priceDown while Time.timeScale is 1 moves the shared tempPrice by 0.1,
 * clamped to 0–10.
 */
using UnityEngine;

public class Price : MonoBehaviour {

	public static float tempPrice;

	void OnMouseDown () {

		if (Time.timeScale == 1) {
			if (!SoundEffects.muted) Camera.main.GetComponent<SoundEffects>().SoundClick2();

			// clicked up
			if (name == "priceUp") tempPrice += .1f;

			// clicked down
			if (name == "priceDown") tempPrice -= .1f;

			tempPrice = Mathf.Clamp(tempPrice, 0, 10);
		}
	}
}
