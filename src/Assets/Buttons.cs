/*
 * Drives a toolbar of menu buttons plus their close and confirm buttons, with each instance
 * choosing its role from the name of the object it sits on. Clicks in OnMouseDown set shared
 * static flags and the opened name. Every instance's Update then reads those flags to grow the
 * matching menu and darken a fade quad. When no menu is open and no chef, thief or quit pop-up is
 * showing, Update instead shrinks the menu and clears the quad. When one menu replaces another,
 * close and tempMenu let Update shrink the old one through CloseMenu.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {
	/// <summary>
	/// Shared by all instances. After a click on a menu button at most one of these is true,
	/// because each such click clears the other four.
	/// </summary>
	public static bool ingClicked, priceClicked, upgClicked, adsClicked, helpClicked;
	public static bool close;
	public GameObject fadeQuad, ingMenu, priceMenu, upgMenu, adsMenu, helpMenu;
	/// <summary>
	/// Name of the menu button whose menu is showing, or empty when none. A new click compares
	/// against it to decide whether an older menu must be shrunk.
	/// </summary>
	public static string opened = "";

	/// <summary>
	/// Name of the menu being replaced; while close is set, Update looks up tempMenu+"_menu" and
	/// shrinks it.
	/// </summary>
	static string tempMenu = "";

	/// <summary>
	/// Static fields outlive a scene reload in Unity, so they are reset here to start with every
	/// menu closed.
	/// </summary>
	void Start () {
		ingClicked = false;
		priceClicked = false;
		upgClicked = false;
		adsClicked = false;
		helpClicked = false;
		close = false;
		opened = "";
		tempMenu = "";
	}

	void Update () {
		if (name == "Ingredients"){
			if (ingClicked){
				// MoveTowards moves the scale by at most 8*deltaTime per frame. From (0,0,1) the
				// distance to (1.25,1.25,1) is about 1.77, so opening takes about 0.22 s.
				ingMenu.transform.localScale = Vector3.MoveTowards(ingMenu.transform.localScale, new Vector3(1.25f,1.25f,1), 8 * Time.deltaTime);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				// Lerp closes a 6*deltaTime share of the remaining gap to 0.5. At 60 fps, starting
				// from 0, alpha gains 0.05 in the first frame and then smaller steps.
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0.5f, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
			else if ((GUIElements.day || GUIElements.firstDay) && opened == "" && !EventsChef.open && !EventsThief.open && !QuitMenu.open) {
				CloseMenu(ingMenu);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
		}

		if (name == "Price"){
			if (priceClicked){
				// The price menu opens larger and faster: the distance is about 2.47 at 15 per
				// second, so opening takes about 0.16 s.
				priceMenu.transform.localScale = Vector3.MoveTowards(priceMenu.transform.localScale, new Vector3(1.75f,1.75f,1), 15 * Time.deltaTime);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0.5f, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
			else if ((GUIElements.day || GUIElements.firstDay) && opened == "" && !EventsChef.open && !EventsThief.open && !QuitMenu.open) {
				CloseMenu(priceMenu);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
		}

		if (name == "Upgrade"){
			if (upgClicked){
				upgMenu.transform.localScale = Vector3.MoveTowards(upgMenu.transform.localScale, new Vector3(1.25f,1.25f,1), 8 * Time.deltaTime);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0.5f, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
			else if ((GUIElements.day || GUIElements.firstDay) && opened == "" && !EventsChef.open && !EventsThief.open && !QuitMenu.open) {
				CloseMenu(upgMenu);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
		}

		if (name == "Ads"){
			if (adsClicked){
				adsMenu.transform.localScale = Vector3.MoveTowards(adsMenu.transform.localScale, new Vector3(1.25f,1.25f,1), 8 * Time.deltaTime);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0.5f, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
			else if ((GUIElements.day || GUIElements.firstDay) && opened == "" && !EventsChef.open && !EventsThief.open && !QuitMenu.open) {
				CloseMenu(adsMenu);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
		}	

		if (name == "Help"){
			if (helpClicked){
				helpMenu.transform.localScale = Vector3.MoveTowards(helpMenu.transform.localScale, new Vector3(1.25f,1.25f,1), 8 * Time.deltaTime);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0.5f, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
			else if ((GUIElements.day || GUIElements.firstDay) && opened == "" && !EventsChef.open && !EventsThief.open && !QuitMenu.open) {
				CloseMenu(helpMenu);
				Color temp = fadeQuad.GetComponent<Renderer>().material.color;
				temp.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0, 6 * Time.deltaTime);
				fadeQuad.GetComponent<Renderer>().material.color = temp;
			}
		}

		// close is static, so every Buttons instance runs this. The replaced menu shrinks one step
		// per instance each frame until CloseMenu clears the flag.
		if (close){
			CloseMenu(GameObject.Find(tempMenu+"_menu"));
		}
		
	}

	void OnMouseDown()
	{
		// Clicks are ignored while a chef or thief pop-up has set timeScale to 0.
		if(Time.timeScale == 1){

			// During the guide only the button for the current step responds: Ingredients at step
			// 4, Price at 6, Upgrade at 7 and Ads at 8. Help waits until the guide is done.
			if (name == "Ingredients" && (Guide.guideDone || Guide.guideCounter == 4)) {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				if(Guide.guideCounter == 4){
					// Moves the guide arrow far from the scene and hides the speech bubble for
					// this step.
					Camera.main.GetComponent<Guide>().arrow.transform.position = new Vector3(100,100,100);
					GameObject.Find("BubbleSpeech").SetActive(false);
				}

				// When switching from another open menu, its name is remembered and close is
				// raised so Update shrinks it, since the idle branch only shrinks when opened is
				// empty.
				if(opened != "" && opened!="Ingredients"){close = true; tempMenu = opened;}

				ingClicked = true;
				opened = "Ingredients";
				priceClicked = false;
				upgClicked = false;
				adsClicked = false;
				helpClicked = false;
			}
			
			// Close button of the ingredients menu. At guide step 4 it advances the counter and
			// calls GuideMethod with the new step.
			if (name == "x_off") {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				ingClicked = false;
				opened = "";

				if(Guide.guideCounter == 4){
					Guide.guideCounter+=1;
					Camera.main.GetComponent<Guide>().GuideMethod(Guide.guideCounter);
					opened = "";
					priceClicked = false;
					Guide.alloweClick = false;
				}

			}

			if (name == "Price" && (Guide.guideDone || Guide.guideCounter == 6)) {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				if(Guide.guideCounter == 6){
					Camera.main.GetComponent<Guide>().arrow.transform.position = new Vector3(100,100,100);
					GameObject.Find("BubbleSpeech").SetActive(false);
				}

				if(opened != "" && opened!="Price"){close = true; tempMenu = opened;}

				priceClicked = true;
				// Edits work on a copy in Price.tempPrice. Only the y_offPrice button writes it
				// back to Stand.pizzaPrice; x_offPrice drops it.
				Price.tempPrice = Stand.pizzaPrice;
				opened = "Price";
				ingClicked = false;
				upgClicked = false;
				adsClicked = false;
				helpClicked = false;
			}
			
			if (name == "x_offPrice") {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				priceClicked = false;
				opened = "";

				if(Guide.guideCounter == 6){
					Guide.guideCounter+=1;
					Camera.main.GetComponent<Guide>().GuideMethod(Guide.guideCounter);
					opened = "";
					priceClicked = false;
				}

			}
			// Confirm button: it commits the edited price, then advances the guide at step 6 as
			// x_offPrice does.
			if (name == "y_offPrice") {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				priceClicked = false;
				opened = "";
				Stand.pizzaPrice = Price.tempPrice;

				if(Guide.guideCounter == 6){
                    Guide.guideCounter+=1;
					Camera.main.GetComponent<Guide>().GuideMethod(Guide.guideCounter);
					opened = "";
					priceClicked = false;
				}
			}

			if (name == "Upgrade" && (Guide.guideDone || Guide.guideCounter == 7)) {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				if(Guide.guideCounter == 7){
					Camera.main.GetComponent<Guide>().arrow.transform.position = new Vector3(100,100,100);
					GameObject.Find("BubbleSpeech").SetActive(false);
				}

				if(opened != "" && opened!="Upgrade"){close = true; tempMenu = opened;}

				upgClicked = true;
				opened = "Upgrade";
				priceClicked = false;
				ingClicked = false;
				adsClicked = false;
				helpClicked = false;
			}
			
			if (name == "x_off2") {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				upgClicked = false;
				opened = "";

				if(Guide.guideCounter == 7){
					Guide.guideCounter+=1;
					Camera.main.GetComponent<Guide>().GuideMethod(Guide.guideCounter);
					opened = "";
					priceClicked = false;
				}

			}

			if (name == "Ads" && (Guide.guideDone || Guide.guideCounter == 8)) {
				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				if(Guide.guideCounter == 8){
					Camera.main.GetComponent<Guide>().arrow.transform.position = new Vector3(100,100,100);
					GameObject.Find("BubbleSpeech").SetActive(false);
				}

				if(opened != "" && opened!="Ads"){close = true; tempMenu = opened;}

				adsClicked = true;
				opened = "Ads";
				priceClicked = false;
				ingClicked = false;
				upgClicked = false;
				helpClicked = false;
			}
			
			if (name == "x_off3") {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				adsClicked = false;
				opened = "";

				if(Guide.guideCounter == 8){
					Guide.guideCounter+=1;
					Camera.main.GetComponent<Guide>().GuideMethod(Guide.guideCounter);
					opened = "";
					priceClicked = false;
				}

			}

			if (name == "Help" && Guide.guideDone) {
				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				if(opened != "" && opened!="Help"){close = true; tempMenu = opened;}

				helpClicked = true;
				opened = "Help";
				ingClicked = false;
				priceClicked = false;
				upgClicked = false;
				adsClicked = false;
			}
			
			// Help has no guide step, so its close button only clears the flag and the opened
			// name.
			if (name == "x_off_help") {

				if(!SoundEffects.muted)
					Camera.main.GetComponent<SoundEffects>().SoundClick1();

				helpClicked = false;
				opened = "";
			}

		}
	}

	/// <summary>
	/// Takes one shrink step of 15*deltaTime toward zero scale. MoveTowards lands exactly on the
	/// target once the remaining gap fits in one step, so the exact comparison with 0 does become
	/// true and close is cleared.
	/// </summary>
	public void CloseMenu(GameObject menu){
		menu.transform.localScale = Vector3.MoveTowards(menu.transform.localScale, new Vector3(0,0,1), 15 * Time.deltaTime);
		if (menu.transform.localScale.x == 0 && menu.transform.localScale.y == 0){
			close = false;
		}
	}
}
