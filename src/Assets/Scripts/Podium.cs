/*
 * Builds the end-of-game podium from PlayerPrefs: Start picks the character animation and trophy
 * position from the winner and chosen character, shows congratulations or badLuck, and writes each
 * final score or "DEBT". Update then fades fadeQuad2 out through its material alpha.
 */
using UnityEngine;

public class Podium : MonoBehaviour {
	
	public GameObject char1, char2;
	public Sprite badLuck;
	public GameObject congratulations;
	public TextMesh score1, score2;
	public GameObject trophy, fadeQuad2;
	private Color color2 = new Color();
	
	// Use this for initialization
	void Start () {
		MuteMM.created = false;
		if (!SoundEffects.mutedMusic) GameObject.Find("Sounds2").GetComponent<AudioSource>().Play();
		// && binds tighter than ||, so the swap happens for winner 2 with a character starting
		// with 'B', or for winner 1 with one starting with 'N'.
		if (PlayerPrefs.GetInt("winner") == 2 && PlayerPrefs.GetString("character")[0] == 'B' || PlayerPrefs.GetInt("winner") == 1 && PlayerPrefs.GetString("character")[0] == 'N') {
			char1.GetComponent<Animator>().SetTrigger("switch");
			char2.GetComponent<Animator>().SetTrigger("switch");
			trophy.transform.position = new Vector3 (-3.75f, trophy.transform.position.y, trophy.transform.position.z);
		}
		if (PlayerPrefs.GetInt("winner") == 2) congratulations.GetComponent<SpriteRenderer>().sprite = badLuck;
		else if (Social.localUser.authenticated) {
			Social.ReportProgress ("ACHIEVEMENT_ID_WINNER", 100.0, (success) => {
				return;
			});
		};
		if (!PlayerPrefs.HasKey("warning")) {
			// With no warning key both scores print with two decimals, e.g. 12.5 becomes "$12.50".
			score1.text = "$" + PlayerPrefs.GetFloat("final1").ToString("F2");
			score2.text = "$" + PlayerPrefs.GetFloat("final2").ToString("F2");
		}
		else if (PlayerPrefs.GetInt("warning") == 1) {
			score1.text = "DEBT";
			score2.text = "$" + PlayerPrefs.GetFloat("final2").ToString("F2");
		} else {
			score1.text = "$" + PlayerPrefs.GetFloat("final1").ToString("F2");
			score2.text = "DEBT";
		}
		// Removing the key makes the next podium start from the no-warning branch.
		PlayerPrefs.DeleteKey("warning");
	}
	
	// Update is called once per frame
	void Update () {

		color2 = fadeQuad2.GetComponent<Renderer>().material.color;
		if (color2.a > 0) {
			// The factor 6*deltaTime is 0.1 at 60 frames per second, so alpha goes 1, 0.9, 0.81
			// and so on.
			color2.a = Mathf.Lerp(fadeQuad2.GetComponent<Renderer>().material.color.a, 0, 6.0f*Time.deltaTime);
			fadeQuad2.GetComponent<Renderer>().material.color = color2;
		}
	}
}
