/*
 * Animates a menu's scale from static open and close flags set by other scripts, pausing the game
 * when fully open and resuming on close.
 */
using UnityEngine;

public class QuitMenu : MonoBehaviour {

    public static bool open = false;
    public static bool close = false;
    
	// Use this for initialization
	void Start () {
        // Statics survive scene reloads, so both flags are reset here.
        open = false;
        close = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (open)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(1.25f, 1.25f, 1), 15 * Time.deltaTime);
            // MoveTowards lands exactly on 1.25, so this test succeeds.
            if (transform.localScale.x == 1.25)
            {
                Time.timeScale = 0.0f;
            }
        }

        if (close)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0, 0, 1), 15 * Time.deltaTime);
            open = false;
            Time.timeScale = 1.0f;
            if (transform.localScale.x == 0)
            {
                close = false;
            }
        }
	}
}
