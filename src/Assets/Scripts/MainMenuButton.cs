/*
 * Drives the main menu from one script placed on several objects, each branching on its own name.
 * Play sets the static gotoSelection flag. The play button's Update then slides the menu buttons
 * and logo off screen and brings in the character selection. Continue keeps the saved game.
 * Picking a character wipes saved progress except the two mute settings, stores the pick and loads
 * scene 1. Both paths remove the persistent Sounds and mute buttons and pause Sounds2.
 */
using UnityEngine;

public class MainMenuButton : MonoBehaviour {

	public GameObject playBtn;
	public GameObject guideBtn;
	public GameObject continueBtn;
	public GameObject moregamesBtn;
	public GameObject logo;
	public GameObject select;
	public GameObject GPstuff;
	public GameObject muteBtns;
	private Animator animator1;
	private Animator animator2;
	public GameObject nerd;
	public GameObject beauty;
	public GameObject textNerd;
	public GameObject textBeauty;
	public GameObject shadow1;
	public GameObject shadow2;
	public GameObject stripes;

	/// <summary>
	/// The flag is static so every instance sees the play click. The character objects accept
	/// clicks only after it is set. Each instance's Start resets it, so a reloaded menu starts with
	/// selection closed.
	/// </summary>
	private static bool gotoSelection = false;

	public AudioClip clickSound;

	private int tempMuted;
	private int tempMutedMusic;
	
	public Sprite cont;
	public Sprite contBW;

	void Start () {
		gotoSelection = false;
		animator1 = nerd.GetComponent<Animator>();
		animator2 = beauty.GetComponent<Animator>();
		Time.timeScale = 1;
		
		// Without "contAllowed" the continue button is greyed and its collider removed, so
		// OnMouseDown can never fire on it.
		if (name == "continueBtn") {
			if (!PlayerPrefs.HasKey("contAllowed")) {
				GameObject.Find("continueBtn").GetComponent<SpriteRenderer>().sprite = contBW;
				Object.Destroy(GameObject.Find ("continueBtn").GetComponent<BoxCollider>());
			}
			else
				GameObject.Find("continueBtn").GetComponent<SpriteRenderer>().sprite = cont;
		}
	}

	void Update () {
		// Only the playBtn instance animates, so the transition runs once per frame rather than
		// once per instance. MoveTowards moves at 20 units per second until each target is
		// reached.
		if (gotoSelection && gameObject.name == "playBtn") {
		muteBtns = GameObject.Find("muteBtns");
		muteBtns.transform.position = Vector3.MoveTowards(muteBtns.transform.position, new Vector3(15, 6, -1), 20*Time.deltaTime);
		playBtn.transform.position = Vector3.MoveTowards(playBtn.transform.position, new Vector3(-15, -1.8f, -1), 20*Time.deltaTime);
		continueBtn.transform.position = Vector3.MoveTowards(continueBtn.transform.position, new Vector3(-15, -4, -1), 20*Time.deltaTime);
		guideBtn.transform.position = Vector3.MoveTowards(guideBtn.transform.position, new Vector3(15, -1.8f, -1), 20*Time.deltaTime);
		moregamesBtn.transform.position = Vector3.MoveTowards(moregamesBtn.transform.position, new Vector3(15, -4, -1), 20*Time.deltaTime);
		logo.transform.position = Vector3.MoveTowards(logo.transform.position, new Vector3(0, 10, -1), 20*Time.deltaTime);
		select.transform.position = Vector3.MoveTowards(select.transform.position, new Vector3(0, 2.5f, -1), 20*Time.deltaTime);
		
		textNerd.transform.localScale = Vector3.MoveTowards(textNerd.transform.localScale, new Vector3(.8f, .8f, 1), 2f*Time.deltaTime);
		textBeauty.transform.localScale = Vector3.MoveTowards(textBeauty.transform.localScale, new Vector3(.8f, .8f, 1), 2f*Time.deltaTime);
		
		Color tempMat = stripes.GetComponent<Renderer>().material.color;
		// Lerping alpha by 3 × deltaTime each frame removes a fixed share of what is left. The
		// stripes therefore fade quickly at first and approach zero without a final snap.
		tempMat.a = Mathf.Lerp(stripes.GetComponent<Renderer>().material.color.a, 0, 3*Time.deltaTime);
		stripes.GetComponent<Renderer>().material.color = tempMat;
		
		shadow1.GetComponent<Renderer>().enabled = false;
		shadow2.GetComponent<Renderer>().enabled = false;
		}
	}
	

	void OnMouseDown () {
		if (Time.timeScale == 1) {
		if (gameObject.name == "playBtn") {
			if (MuteMM.muted == 0)
			GameObject.Find("Sounds").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sounds").GetComponent<SoundsMM>().click, 1f);

			gotoSelection = true;

			animator1.SetTrigger("playClicked");
			animator2.SetTrigger("playClicked");
		}
		if (gameObject.name == "continueBtn") {
			if (MuteMM.muted == 0)
			GameObject.Find("Sounds").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sounds").GetComponent<SoundsMM>().click, 1f);
			// Setting "Saved" makes the tutorial's Start skip the tutorial in scene 1.
			PlayerPrefs.SetString("Saved", "yes");
			Application.LoadLevel(1);
			Object.Destroy(GameObject.Find ("Sounds"));
			GameObject.Find("Sounds2").GetComponent<AudioSource>().Pause();
			Object.Destroy(GameObject.Find("muteBtns"));
		}

		if (gameObject.name == "Nerd" && gotoSelection) {
			if (MuteMM.muted == 0)
			GameObject.Find("Sounds").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sounds").GetComponent<SoundsMM>().click, 1f);
			// DeleteAll clears "Saved" and "contAllowed" along with everything else, so the new
			// game runs the tutorial. Reading the two mute values first and writing them back
			// keeps the sound choices.
			tempMuted = PlayerPrefs.GetInt("muted");
			tempMutedMusic = PlayerPrefs.GetInt("mutedMusic");
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("muted", tempMuted);
			PlayerPrefs.SetInt("mutedMusic", tempMutedMusic);
			Application.LoadLevel(1);
			// The handler keeps running after LoadLevel, so this pick is stored before the
			// tutorial reads it.
			PlayerPrefs.SetString("Pick", "Nerd");
			Object.Destroy(GameObject.Find ("Sounds"));
			GameObject.Find("Sounds2").GetComponent<AudioSource>().Pause();
			Object.Destroy(GameObject.Find("muteBtns"));
			GameObject.Find("SpilLogo").SetActive(false);
		}
		if (gameObject.name == "Beauty" && gotoSelection) {
			if (MuteMM.muted == 0)
			GameObject.Find("Sounds").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sounds").GetComponent<SoundsMM>().click, 1f);
			tempMuted = PlayerPrefs.GetInt("muted");
			tempMutedMusic = PlayerPrefs.GetInt("mutedMusic");
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("muted", tempMuted);
			PlayerPrefs.SetInt("mutedMusic", tempMutedMusic);
			Application.LoadLevel(1);
			PlayerPrefs.SetString("Pick", "Beauty");
			Object.Destroy(GameObject.Find ("Sounds"));
			GameObject.Find("Sounds2").GetComponent<AudioSource>().Pause();
			Object.Destroy(GameObject.Find("muteBtns"));
			GameObject.Find("SpilLogo").SetActive(false);
		}
		}
	}

	/// <summary>
	/// Hover toggles the "white" animator bool on the matching character. OnMouseExit clears it.
	/// </summary>
	void OnMouseEnter () {
		if (Time.timeScale == 1) {
			if (gameObject.name == "Nerd") {
				animator1.SetBool("white", true);
			}

			if (gameObject.name == "Beauty") {
				animator2.SetBool("white", true);
			}
		}
	}

	void OnMouseExit () {
		if (Time.timeScale == 1) {
			if (gameObject.name == "Nerd") {
				animator1.SetBool("white", false);
			}

			if (gameObject.name == "Beauty") {
				animator2.SetBool("white", false);
			}
		}
	}
}
