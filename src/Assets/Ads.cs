/*
 * Runs an in-game ad shop with eight ads, numbered 1 to 8. Clicking an unbought ad that the player
 * can afford stores its number in the shared static buyItem, writes a question to PlayerPrefs and
 * opens a confirm dialogue. The dialogue's yes and no buttons are also Ads components: they read
 * buyItem and close the dialogue, and yes also calls BuyItem. The open and close flags live on
 * different instances, but Update on each of them scales the same Dialogue_menu2 object, so
 * opening a dialogue clears close on the buttons and closing it clears open on the ad.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Ads : MonoBehaviour {

	/// <summary>
	/// Ad prices by ad number; Start fills slots 1 to 8, so slot 0 stays 0.
	/// </summary>
	public static int[] adsAr = new int[10];

	/// <summary>
	/// Bought flags by ad number (1 to 8), set to true by BuyItem.
	/// </summary>
	public static bool[] ad = new bool [10];
	/// <summary>
	/// Written by BuyItem at index num-1, so ad 1 uses slot 0 and ad 8 uses slot 7, unlike the
	/// other two arrays.
	/// </summary>
	public static int[] adsCount = new int[10];

	/// <summary>
	/// Per-instance animation flags for Update: close shrinks the dialogue and open grows it.
	/// </summary>
	bool close = false;
	bool open = false;
	
	void Start(){

		// With no "Saved" key, slots 1 to 8 are cleared; otherwise whatever values the static
		// array already holds are kept.
		if (!PlayerPrefs.HasKey("Saved")){
			for (int k = 1; k<=8; k++) {
				ad[k] = false;
			}
		}

		// Every Ads instance runs Start, so these static prices are rewritten once per instance
		// with the same values.
		adsAr [1] = 5;
		adsAr [2] = 15;
		adsAr [3] = 30;
		adsAr [4] = 75;
		adsAr [5] = 175;
		adsAr [6] = 350;
		adsAr [7] = 600;
		adsAr [8] = 1000;
	}
	
	// Update is called once per frame
	void Update () {

		// MoveTowards moves at most 8 units per second. At 60 fps that is about 0.133 per frame,
		// so shrinking from 1.25 to 0 takes about 10 frames.
		if (close){
			GameObject.Find("Dialogue_menu2").transform.localScale = Vector3.MoveTowards(GameObject.Find("Dialogue_menu2").transform.localScale, 
			                                                                             new Vector3(0,0,1), 8 * Time.deltaTime);
			// MoveTowards returns the target exactly once it is within one step, so this exact
			// float comparison does stop the animation.
			if(GameObject.Find("Dialogue_menu2").transform.localScale.x == 0){
				close =false;
			}
		}

		// Grows the dialogue to 1.25 on x and y, keeping z at 1.
		if (open){
			GameObject.Find("Dialogue_menu2").transform.localScale = Vector3.MoveTowards(GameObject.Find("Dialogue_menu2").transform.localScale, 
                                              new Vector3(1.25f,1.25f,1), 8 * Time.deltaTime);
			if(GameObject.Find("Dialogue_menu2").transform.localScale.x == 1.25f){
				open =false;
			}
		}

	}

	/// <summary>
	/// Shared by all instances: the ad click sets it and the later yes or no click on another
	/// object reads it.
	/// </summary>
	static int buyItem = 0;

	/// <summary>
	/// Each instance acts on its own GameObject name, so the same handler serves the eight ad
	/// buttons and both dialogue buttons.
	/// </summary>
	void OnMouseDown(){
		// Clicks are ignored unless time runs at normal speed, for example while the game is
		// paused with timeScale 0.
		if(Time.timeScale == 1){
			// An ad is offered only while its "Nab" marker renderer is hidden, which BuyItem turns
			// on. The price check then decides between opening the dialogue and playing the error
			// sound.
			if(name == "ad1" && !GameObject.Find("1ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[1]){
					buyItem = 1;
					// OpenDialogue reads this text back from PlayerPrefs, so it must be written
					// before the call.
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\na newspaper ad for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();

				}
			}
			if(name == "ad2" && !GameObject.Find("2ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[2]){
					buyItem = 2;
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\na TV commercial for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();
				}
			}
			if(name == "ad3" && !GameObject.Find("3ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[3]){
					buyItem = 3;
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\na billboard ad for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();
				}
			}
			if(name == "ad4" && !GameObject.Find("4ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[4]){
					buyItem = 4;
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\nan Internet ad for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();
				}
			}
			if(name == "ad5" && !GameObject.Find("5ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[5]){
					buyItem = 5;
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\ndancing for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();
				}
			}
			if(name == "ad6" && !GameObject.Find("6ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[6]){
					buyItem = 6;
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\na blimp ad for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();
				}
			}
			if(name == "ad7" && !GameObject.Find("7ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[7]){
					buyItem = 7;
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\na twitter ad for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();
				}
			}
			if(name == "ad8" && !GameObject.Find("8ab").GetComponent<Renderer>().enabled){
				if (Stand.money >= adsAr[8]){
					buyItem = 8;
					PlayerPrefs.SetString("Dialogue2","Would you like to buy\na facebook ad for\n5 days?");
					OpenDialogue(GameObject.Find("Dialogue_menu2"));
				}
				else{

					if(!SoundEffects.muted)
						Camera.main.GetComponent<SoundEffects>().SoundError();
				}
			}

			// The no button. It shrinks the dialogue, stops the ad's grow animation and moves
			// Ads_menu back to z 4.
			if (name == "x_upg_x") {
				close = true;
				// Finds the ad button by the stored number. For example, buyItem 3 finds "ad3".
				GameObject.Find("ad" + buyItem).GetComponent<Ads>().open = false;
				GameObject.Find("Ads_menu").transform.localPosition = new Vector3 (0,0,4);
			}
			
			// The yes button. It closes the dialogue the same way as the no button, then completes
			// the purchase.
			if (name == "x_upg_y") {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundYouBuy();

				close = true; 
				GameObject.Find("ad" + buyItem).GetComponent<Ads>().open = false;
				GameObject.Find("Ads_menu").transform.localPosition = new Vector3 (0,0,4);
				// Money is checked only when the ad is clicked, not again here.
				BuyItem(buyItem);
               }
		}
	}

	/// <summary>
	/// The ad instance is the one that gets open = true, so its Update grows the dialogue.
	/// </summary>
	void OpenDialogue(GameObject dMenu){
		GameObject.Find ("Dialogue_menu2_text").GetComponent<TextMesh>().text=PlayerPrefs.GetString("Dialogue2");
		// Moves Ads_menu to z 6.01 while the dialogue is open; both dialogue buttons restore z 4.
		GameObject.Find("Ads_menu").transform.localPosition = new Vector3(0,0,6.01f);
		open = true;
		// Clears any shrink still running on the 'x' child buttons, so it does not fight the grow
		// animation on the same object.
		foreach (Transform t in dMenu.transform) if (t.name[0] == 'x') t.GetComponent<Ads>().close = false;
	}

	/// <summary>
	/// Runs the same steps for each number from 1 to 8; any other number does nothing.
	/// </summary>
	void BuyItem(int num){
		if (num == 1) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			// The price is charged and num customers are added only when the "AdsN" key is
			// missing. For example, ad 4 costs 75 and adds 4 customers. The marker, label and
			// flags below are set either way.
			if (!PlayerPrefs.HasKey ("Ads1")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 1;

				// Ads 1 and 6 report an achievement at 100 percent, and only for a signed-in user;
				// the callback ignores the result.
				if(Social.localUser.authenticated){
					Social.ReportProgress("ACHIEVEMENT_ID_FIRST_AD", 100.0f, (bool success2) => {});
				}
			}
			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[1]=true;
			// Sets this ad's counter to 6, at index num-1 (slot 0 for ad 1).
			adsCount[num-1]=6;
		}
		if (num == 2) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			if (!PlayerPrefs.HasKey ("Ads2")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 2;
			}
			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[2]=true;
			adsCount[num-1]=6;
		}
		if (num == 3) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			if (!PlayerPrefs.HasKey ("Ads3")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 3;
			}
			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[3]=true;
			adsCount[num-1]=6;
		}
		if (num == 4) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			if (!PlayerPrefs.HasKey ("Ads4")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 4;
			}

			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[4]=true;
			adsCount[num-1]=6;
		}
		if (num == 5) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			if (!PlayerPrefs.HasKey ("Ads5")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 5;
			}
			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[5]=true;
			adsCount[num-1]=6;
		}
		if (num == 6) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			if (!PlayerPrefs.HasKey ("Ads6")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 6;

				if(Social.localUser.authenticated){
					Social.ReportProgress("ACHIEVEMENT_ID_BLIMP_AD", 100.0f, (bool success2) => {});
				}
			}
			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[6]=true;
			adsCount[num-1]=6;
		}
		if (num == 7) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			if (!PlayerPrefs.HasKey ("Ads7")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 7;
			}
			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[7]=true;
			adsCount[num-1]=6;
		}
		if (num == 8) {
			GameObject.Find(num + "ab").GetComponent<Renderer> ().enabled = true;
			if (!PlayerPrefs.HasKey ("Ads8")) {
				Stand.money -= adsAr [num];
				PeopleGenerator.numOfCustomers += 8;
			}
			GameObject.Find (num + "aText").GetComponent<TextMesh> ().text = "bought";
			ad[8]=true;
			adsCount[num-1]=6;
		}
}
}
