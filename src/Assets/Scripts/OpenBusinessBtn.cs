/*
 * Starts the first business day when the open or skip button is clicked, but only at timeScale 1
 * and when Buttons.opened is empty. It ends the tutorial, starts a new day on both stands and
 * removes the tutorial pointers and itself.
 */
using UnityEngine;

public class OpenBusinessBtn : MonoBehaviour {
	
	void OnMouseDown () {
		if (Time.timeScale == 1 && Buttons.opened == "") {
		Camera.main.GetComponent<Guide>().StartFirstDay();
		
		if (name == "Skip_button")
			Object.Destroy(GameObject.Find ("openForBusiness"));

		GameObject.Find("Stand").GetComponent<PeopleGenerator>().NewDay();
		GameObject.Find ("Stand2").GetComponent<PeopleGenerator2>().NewDay();
		Object.Destroy(GameObject.Find ("arrowpointer"));
		Object.Destroy(GameObject.Find ("ClickToContinue"));
		Object.Destroy(gameObject);
		}
	}
}
