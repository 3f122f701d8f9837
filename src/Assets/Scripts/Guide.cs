/*
 * Runs the first-play tutorial as numbered steps, showing one message per step and moving an arrow
 * from button to button. Start either skips everything for a saved game or fills the messages and
 * shows step 1. Update then advances steps 2 and 5 on a mouse click. GuideMethod draws a step: the
 * button it explains gets its colour sprite and the previous one its greyed sprite. StartFirstDay
 * ends the tutorial and restores all four colour sprites. guideCounter, guideDone and alloweClick
 * are static, so their values survive between scenes.
 */
using UnityEngine;

public class Guide : MonoBehaviour {
 

	public TextMesh guideText;
	public GameObject arrow;
	public GameObject speechBubble;
	public GameObject openBusiness;
	public static bool guideDone;

	public Sprite btn1;
	public Sprite btn2;
	public Sprite btn3;
	public Sprite btn4;
	public Sprite btn1bw;
	public Sprite btn2bw;
	public Sprite btn3bw;
	public Sprite btn4bw;

	public GameObject ingBtn;
	public GameObject priceBtn;
	public GameObject upgBtn;
	public GameObject adsBtn;

	public GameObject skipBtn;

	public TextMesh clickToCont;

	/// <summary>
	/// Holds the current step, 1 to 9 while the tutorial runs. The value 100 marks it finished;
	/// GuideMethod has no case for 100 and Update only reacts to 2 and 5, so nothing more changes.
	/// </summary>
	public static int guideCounter = 1;

	/// <summary>
	/// Update reads this flag before resetting it to true. A false value therefore blocks advancing
	/// for exactly one frame. Start sets it false, so the first frame cannot advance a step.
	/// </summary>
	public static bool alloweClick = true;
	
	/// <summary>
	/// Only indices 1 to 9 are filled. Index 0 is never used, so each step number indexes its
	/// message directly.
	/// </summary>
	private string[] messages = new string[50];

	public GameObject[] ingBtns = new GameObject[10];

	void Start () {
		// "Saved" is written by the main menu's continue button and wiped for a new game. Only a
		// new game sees the tutorial.
		if (PlayerPrefs.HasKey("Saved")) {
			openBusiness.SetActive(true);
			guideDone = true;
			guideCounter = 100;
			Object.Destroy(GameObject.Find ("GuideWoman"));
			ingBtn.GetComponent<SpriteRenderer>().sprite = btn1;
			priceBtn.GetComponent<SpriteRenderer>().sprite = btn2;
			upgBtn.GetComponent<SpriteRenderer>().sprite = btn3;
			adsBtn.GetComponent<SpriteRenderer>().sprite = btn4;
			Object.Destroy(GameObject.Find ("Skip_button"));
		}
		else {
		guideCounter = 1;
		alloweClick = false;
		guideDone = false;
		messages[1] = "Welcome! This is your stall where\nyou’ll be selling your pizza!\nPress the right arrow key to check\nout your competition.";
		messages[2] = "It’s a good idea to keep a close eye\non how your rival is performing!\nWin the game by earning more money\nthan your opponent after 30 days!";
		messages[3] = "Press left arrow to go back to your\nstall.";
		messages[4] = "Before you open for business you\nneed to buy some ingredients…\nPurchase 1 portion of each item.";
		messages[5] = "Great! You can also change your\nrecipe from this menu.";
		messages[6] = "This is how you change the price of\nyour pizza. The better reputation you\nhave the higher you can charge.";
		messages[7] = "The shopping cart lets you pimp out\nyour stand and gives you a better\nreputation!";
		messages[8] = "Buy advertising here to attract more\npeople to your stand and grow your\nbusiness!";
		// Any pick other than "Beauty", including the menu's "Nerd", gets the Brains message.
		if (PlayerPrefs.GetString("Pick") == "Beauty") 
			messages [9] = "Good luck Beauty!";
		else 
			messages[9] = "Good luck Brains!";
		
		GuideMethod (guideCounter);
		}
	}
	
	void Update () {
 		// A plain click advances only from step 2 to 3 and from step 5 to 6. Every other step
 		// moves on only when GuideMethod is called with the next number.
 		if (Input.GetMouseButtonDown(0) && (guideCounter == 2 || guideCounter == 5) && alloweClick && !guideDone) {
			guideCounter++;
			Camera.main.GetComponent<Guide>().GuideMethod (guideCounter);
		}
		alloweClick = true;
	}
	
	/// <summary>
	/// Numbers without a case, such as 0 or 100, leave the display unchanged.
	/// </summary>
	public void GuideMethod (int num) {
		if (num == 1) {
			guideText.text = messages[num];
		}		
		if (num == 2) {
			guideText.text = messages[num];
 		}
		if (num == 3) {
			guideText.text = messages[num];
			clickToCont.text = "";
		}
		if (num == 4) {
			guideText.text = messages[num];
			// The four arrow heights, 2.45, 0.38, -1.69 and -3.76, step down by about 2.07. Each
			// one sits beside the ingredient, price, upgrade or ads button in turn.
			arrow.transform.position = new Vector3(-6.7f, 2.45f, -7f);
			ingBtn.GetComponent<SpriteRenderer>().sprite = btn1;
		}
		if (num == 5) {
			speechBubble.SetActive(true);
			guideText.text = messages[num];
			ingBtn.GetComponent<SpriteRenderer>().sprite = btn1bw;
			clickToCont.text = "Click to continue...";
		}
		if (num == 6) {
			guideText.text = messages[num];
			arrow.transform.position = new Vector3(-6.7f, 0.38f, -7f);
			priceBtn.GetComponent<SpriteRenderer>().sprite = btn2;
			clickToCont.text = "";
		}
		if (num == 7) {
			speechBubble.SetActive(true);
			guideText.text = messages[num];
			arrow.transform.position = new Vector3(-6.7f, -1.69f, -7f);
			priceBtn.GetComponent<SpriteRenderer>().sprite = btn2bw;
			upgBtn.GetComponent<SpriteRenderer>().sprite = btn3;
		}
		if (num == 8) {
			speechBubble.SetActive(true);
			guideText.text = messages[num];
			arrow.transform.position = new Vector3(-6.7f, -3.76f, -7f);
			upgBtn.GetComponent<SpriteRenderer>().sprite = btn3bw;
			adsBtn.GetComponent<SpriteRenderer>().sprite = btn4;
		}
		if (num == 9) {
			speechBubble.SetActive(true);
			guideText.text = messages[num];
			Object.Destroy(skipBtn);
			openBusiness.SetActive(true);
			adsBtn.GetComponent<SpriteRenderer>().sprite = btn4bw;
		}
	}
	
	/// <summary>
	/// Setting guideCounter to 100 and guideDone stops Update from advancing steps.
	/// GUIElements.startFirstDay passes the start signal on to the game.
	/// </summary>
	public void StartFirstDay () {
		GUIElements.startFirstDay = true;
		guideDone = true;
		guideCounter = 100;
		Object.Destroy(GameObject.Find ("GuideWoman"));
		ingBtn.GetComponent<SpriteRenderer>().sprite = btn1;
		priceBtn.GetComponent<SpriteRenderer>().sprite = btn2;
		upgBtn.GetComponent<SpriteRenderer>().sprite = btn3;
		adsBtn.GetComponent<SpriteRenderer>().sprite = btn4;
	}
}
