/*
 * Animates the chef and thief event pop-ups and handles the two answers to the chef offer. Each
 * pop-up grows while its static open flag is set and freezes the game with timeScale 0 once it
 * reaches full size. On close it restores time, shrinks, and shows its yes button again. Accepting
 * the chef costs 3 money and shows the next ingredient from GUIElements.perfIngs.
 */
using UnityEngine;

public class ChefBtns : MonoBehaviour {
	
	public Sprite oldChefSprite, newChefSprite;
	public TextMesh chefText;

	void OnMouseDown(){

		if (name == "nBtn") {
			EventsChef.close = true;
			Time.timeScale = 1;

			GameObject.Find("ChefEvent").GetComponent<SpriteRenderer>().sprite =  oldChefSprite;
			chefText.text = "";
		}
		if (name == "yBtn") {
			Stand.money-=3; 

			GameObject.Find("ChefEvent").GetComponent<SpriteRenderer>().sprite =  newChefSprite;
			chefText.text = "You should use "+ GUIElements.perfIngs[GUIElements.perfIngsCounter];
			GUIElements.perfIngsCounter++;

			// Hides the yes button so the tip is bought only once per showing; EventsChef
			// reactivates it after the pop-up has shrunk.
			gameObject.SetActive(false);

			if(Social.localUser.authenticated){
				Social.ReportProgress("ACHIEVEMENT_ID_CHEF_TIP", 100.0f, (bool success2) => {});
			}
		}
	}
}

public class EventsChef : MonoBehaviour {
	public static bool open = false;
	public static bool close;

	public GameObject yBtn;

	void Start () {
		open = false;
		close = false;
	}

	void Update () {
		if (open){
			transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(1.25f,1.25f,1), 15 * Time.deltaTime);
			// Time is frozen only at full size, because a timeScale of 0 makes deltaTime 0 and
			// would halt the grow step.
			if(transform.localScale.x == 1.25f){
				Time.timeScale = 0;
			}
		}
		
		if (close){
			transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0,0,1), 15 * Time.deltaTime);
			// Time is restored at once, since the shrink step also depends on a nonzero deltaTime.
			open = false;
			Time.timeScale = 1;
			if(transform.localScale.x == 0){close = false; yBtn.SetActive(true);}
		}
	}
}



public class EventsThief : MonoBehaviour {
	public static bool open = false;
	public static bool close;
	
	public GameObject yBtn;
	
	void Start () {
		open = false;
		close = false;
	}
	
	void Update () {
		if (open){
			transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(1.25f,1.25f,1), 15 * Time.deltaTime);
			if(transform.localScale.x == 1.25f){
				Time.timeScale = 0;
			}
		}
		
		if (close){
			transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0,0,1), 15 * Time.deltaTime);
			open = false;
			Time.timeScale = 1;
			if(transform.localScale.x == 0){close = false; yBtn.SetActive(true);}
		}
	}
}
