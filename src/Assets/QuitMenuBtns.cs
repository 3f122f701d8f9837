/*
 * Handles quit-menu button clicks by object name: quit_x closes the menu and hides the fade,
 * quit_y returns to scene 0.
 */
using UnityEngine;

public class QuitMenuBtns : MonoBehaviour {

    public GameObject fadeQuad;

	void OnMouseDown() {

        if (name == "quit_x")
        {
            QuitMenu.close = true;
            Time.timeScale = 1.0f;
            Color tempColor = fadeQuad.GetComponent<Renderer>().material.color;
            tempColor.a = 0f;
            fadeQuad.GetComponent<Renderer>().material.color = tempColor;
        }
        if (name == "quit_y")
        {
            // Time scale persists across loads, so unpause first.
            Time.timeScale = 1.0f;
            Application.LoadLevel(0);
        }
	}
}
