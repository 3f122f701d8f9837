/*
 * Creates and drives the main-menu sound setup. The first Start in a session loads the mute
 * settings from prefs and instantiates three persistent objects: the mute buttons ("muteBtns"),
 * the effects source ("Sounds") and the music source ("Sounds2"). It marks them DontDestroyOnLoad
 * so they outlive scene changes. The created and created2 statics stop repeat Starts from making
 * duplicates or restarting the music. The instances named muteSoundEffects and muteMusic then show
 * sprites matching the settings. On click they toggle the setting, save it and pause or play
 * Sounds2.
 */
using UnityEngine;

public class MuteMM : MonoBehaviour {

	/// <summary>
	/// Both settings use 1 for muted and 0 for on. Other scripts test them against 0 before playing
	/// clicks.
	/// </summary>
	public static int muted = 0;
	public static int mutedMusic = 0;

	public Sprite mutedSE;
	public Sprite mutedSE2;
	public Sprite mutedM;
	public Sprite mutedM2;
	public static bool setIcons;

	public GameObject soundObject;
	public GameObject soundObject2;
	public static bool created = false;
	public static bool created2 = false;
	private GameObject sounds;
	private GameObject sounds2;
	public GameObject muteBtns;
	private GameObject muteBtns2;
	public GameObject chartboost;
	private GameObject chartboost2;
	public GameObject adjust;
	private GameObject adjust2;
	
	void Start () {
		// MuteButtons clears created in the game scene after the menu destroys Sounds and
		// muteBtns. The next menu Start then builds all three again.
		if (!created) {
			muted = PlayerPrefs.GetInt("muted");
			mutedMusic = PlayerPrefs.GetInt("mutedMusic");
			muteBtns2 = Instantiate(muteBtns, new Vector3(2.7f, 6, .4f), muteBtns.transform.rotation) as GameObject;
			muteBtns2.name = "muteBtns";
			DontDestroyOnLoad(muteBtns2);
			created = true;
			sounds = Instantiate(soundObject, new Vector3(0,0,0), soundObject.transform.rotation) as GameObject;
			sounds.name = "Sounds";
			DontDestroyOnLoad(sounds);
			
			sounds2 = Instantiate(soundObject2, new Vector3(0,0,0), soundObject2.transform.rotation) as GameObject;
			sounds2.name = "Sounds2";
			DontDestroyOnLoad(sounds2);

		}
		// created2 is never cleared here, so music starts at most once per session from this
		// branch. Later starts rely on the per-button check below.
		if (!created2) {
			created2 = true;
			if (mutedMusic == 0)
			sounds2.GetComponent<AudioSource>().Play();
		}

		// Writing the statics back keeps prefs equal to the in-memory values, whichever source
		// they came from.
		PlayerPrefs.SetInt("muted", muted);
		PlayerPrefs.SetInt("mutedMusic", mutedMusic);
		setIcons = true;


		if (gameObject.name == "muteSoundEffects") {
			if (PlayerPrefs.GetInt("muted") == 1) {
				muted = 1;
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE2;
			}
			else {
				muted = 0;
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE;
			}
		}

		if (gameObject.name == "muteMusic") {
			if (PlayerPrefs.GetInt("mutedMusic") == 1) {
				mutedMusic = 1;
				if (GameObject.Find ("Sounds2").GetComponent<AudioSource>().isPlaying)
					GameObject.Find ("Sounds2").GetComponent<AudioSource>().Pause();
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedM2;
			}
			else {
				mutedMusic = 0;
				if (!GameObject.Find ("Sounds2").GetComponent<AudioSource>().isPlaying)
					GameObject.Find ("Sounds2").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedM;
			}
		}
	}
	
	void OnMouseDown () {
		if (Time.timeScale == 1) {

		if (gameObject.name == "muteSoundEffects") {
			if (muted == 0) {
				muted = 1;
				PlayerPrefs.SetInt ("muted", 1);
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE2;
			}
			else {
				muted = 0;
				// Unmuting here also clears SoundEffects.muted, the flag the game scene's sounds
				// check.
				SoundEffects.muted = false;
				PlayerPrefs.SetInt("muted", 0);
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedSE;
			}
		}


		if (gameObject.name == "muteMusic") {
			if (mutedMusic == 0) {
				mutedMusic = 1;
				PlayerPrefs.SetInt ("mutedMusic", 1);
				GameObject.Find("Sounds2").GetComponent<AudioSource>().Pause();
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedM2;
			}
			else {
				mutedMusic = 0;
				PlayerPrefs.SetInt ("mutedMusic", 0);
				GameObject.Find("Sounds2").GetComponent<AudioSource>().Play();
				gameObject.GetComponent<SpriteRenderer>().sprite = mutedM;
			}
		}
		}
	}
}
