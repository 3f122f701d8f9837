/*
 * Shows the static logoSprite on start. A click runs the logo's action through JavaScript in the
 * hosting page.
 */
using UnityEngine;

public class SpilLogoScript : MonoBehaviour {

	public static Sprite logoSprite = null;
	public static bool done = false;

	void Start () {
		gameObject.GetComponent<SpriteRenderer>().sprite = logoSprite;
	}
	

	void OnMouseDown () {
		Application.ExternalEval("GameAPI.Branding.getLogo().action();");
	}
}
