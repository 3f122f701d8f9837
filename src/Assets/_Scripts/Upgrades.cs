/*
 * Runs a shop of eight stand upgrades, with prices held in the static upg array at indexes 1 to 8.
 * Each item object is named by a digit plus "u". Clicking one that is not yet owned and is
 * affordable stores its number in the static buyItem, puts a prompt in PlayerPrefs "Dialogue1",
 * and scales up the shared Dialogue_menu. The "x_upg_x" and "x_upg_y" objects inside that menu
 * close it, and "x_upg_y" then applies BuyItem(buyItem). Start on "1u" replays every saved upgrade
 * so it shows again without being charged.
 */
using UnityEngine;

public class Upgrades : MonoBehaviour {

	/// <summary>
	/// Per-instance animation flags read by Update; open is set on the clicked item object, close
	/// on the dialogue's x buttons.
	/// </summary>
	bool close;
	bool open;
	public static int[] upg = new int[10];
	/// <summary>
	/// Static because the item that sets it and the confirm button that reads it are different
	/// instances.
	/// </summary>
	static int buyItem = 0;
	public static bool up1,up2,up3,up4,up5,up6,up7,up8=false;

	void Start () {

		if(!PlayerPrefs.HasKey("Saved"))
		{
			up1=false;up2=false;up3=false;up4=false;up5=false;
			up6=false;up7=false;up8=false;
		}

		upg[1]=5;upg[2]=15;upg[3]=30;upg[4]=80;upg[5]=175;
		upg[6]=350;upg[7]=700;upg[8]=1500;

		// Only item objects whose name begins with a digit get a price label, and only if that
		// upgrade is not saved; for example "5u" parses to 5 and shows "$175".
		if(name[0]!='x'&&!PlayerPrefs.HasKey("Upg"+name[0]))
		{
			GameObject.Find(name[0]+"uText").GetComponent<TextMesh>().text="$"+upg[int.Parse(name[0].ToString())];
		}

		if(name=="1u")
		{
			// Resetting to zero lets the replays below rebuild the total from scratch, since each
			// BuyItem adds num*2; owning all eight gives 2*(1+2+...+8)=72.
			Stand.chanceBonus=0;

			// A saved "Upg" key makes BuyItem skip the charge, so these calls only restore
			// visuals, labels, flags and bonus.
			if(PlayerPrefs.HasKey("Upg1")){BuyItem(1);}
			if(PlayerPrefs.HasKey("Upg2")){BuyItem(2);}
			if(PlayerPrefs.HasKey("Upg3")){BuyItem(3);}
			if(PlayerPrefs.HasKey("Upg4")){BuyItem(4);}
			if(PlayerPrefs.HasKey("Upg5")){BuyItem(5);}
			if(PlayerPrefs.HasKey("Upg6")){BuyItem(6);}
			if(PlayerPrefs.HasKey("Upg7")){BuyItem(7);}
			if(PlayerPrefs.HasKey("Upg8")){BuyItem(8);}

		}

	}


	void Update () {

		if(close)
		{
			// MoveTowards steps at most 8 units per second and returns the target exactly once
			// within a step, so the exact comparison with 0 below does end the animation.
			GameObject.Find("Dialogue_menu").transform.localScale=Vector3.MoveTowards(GameObject.Find("Dialogue_menu").transform.localScale,new Vector3(0f,0f,1f),8f*Time.deltaTime);
			if(GameObject.Find("Dialogue_menu").transform.localScale.x==0f){close=false;}
		}

		if(open)
		{
			// Grows toward 1.25 at the same rate; going from 0 to full size takes about 0.16
			// seconds.
			GameObject.Find("Dialogue_menu").transform.localScale=Vector3.MoveTowards(GameObject.Find("Dialogue_menu").transform.localScale,new Vector3(1.25f,1.25f,1f),8f*Time.deltaTime);
			if(GameObject.Find("Dialogue_menu").transform.localScale.x==1.25f){open=false;}
		}

	}

	void OnMouseDown()
	{
		// Clicks are ignored whenever the time scale is anything other than 1.
		if(Time.timeScale==1)
		{
			// The item reacts only while its "1b" marker is hidden; BuyItem shows that marker, so
			// an owned item can't be bought twice.
			if(name=="1u"&GameObject.Find("1b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[1])
				{
					buyItem=1;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy a chef's hat?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			if(name=="2u"&GameObject.Find("2b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[2])
				{
					buyItem=2;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy a pizza sign?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			if(name=="3u"&GameObject.Find("3b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[3])
				{
					buyItem=3;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy lights?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			if(name=="4u"&GameObject.Find("4b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[4])
				{
					buyItem=4;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy a new logo?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			if(name=="5u"&GameObject.Find("5b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[5])
				{
					buyItem=5;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy purple paint?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			if(name=="6u"&GameObject.Find("6b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[6])
				{
					buyItem=6;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy a fire decal?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			if(name=="7u"&GameObject.Find("7b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[7])
				{
					buyItem=7;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy a speaker?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			if(name=="8u"&GameObject.Find("8b").GetComponent<Renderer>().enabled==false)
			{
				if(Stand.money>=upg[8])
				{
					buyItem=8;
					PlayerPrefs.SetString("Dialogue1","Are you sure you want\nto buy spotlights?");
					OpenDialogue(GameObject.Find ("Dialogue_menu"));
				}
				else if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundError();}
			}
			// Cancel starts the closing scale, stops the item's own opening animation through the
			// name rebuilt from buyItem, and returns Upgrade_menu to z 4.
			if(name=="x_upg_x"){close=true;GameObject.Find(buyItem+"u").GetComponent<Upgrades>().open=false;GameObject.Find ("Upgrade_menu").transform.localPosition=new Vector3(0f,0f,4f);}
			// Confirm does the same as cancel, then charges and applies the upgrade chosen by the
			// last item click.
			if(name=="x_upg_y"){if(!SoundEffects.muted){Camera.main.GetComponent<SoundEffects>().SoundYouBuy();}close=true;GameObject.Find(buyItem+"u").GetComponent<Upgrades>().open=false;GameObject.Find ("Upgrade_menu").transform.localPosition=new Vector3(0f,0f,4f);BuyItem(buyItem);}
		}
	}

	private void OpenDialogue(GameObject dMenu)
	{
		GameObject.Find("Dialogue_menu_text").GetComponent<TextMesh>().text=PlayerPrefs.GetString("Dialogue1");
		// Moves the upgrade menu to z 6.01 while the dialogue is up; both x handlers put it back
		// at 4.
		GameObject.Find ("Upgrade_menu").transform.localPosition=new Vector3(0f,0f,6.01f);
		open=true;
		// Clears close on the x buttons so a closing animation still in progress doesn't shrink
		// the menu while it grows.
		foreach(Transform t in dMenu.transform){if(t.name[0]=='x'){t.GetComponent<Upgrades>().close=false;}}
	}

	/// <summary>
	/// Each branch shows its part on the Stand, shows the "Nb" marker, charges the price only when
	/// no "Upg" key is saved, labels the item "bought", adds num*2 to Stand.chanceBonus and sets
	/// its flag. Branch 4 swaps the sign sprite, branch 5 also sets hideHeroStand, and branch 8
	/// reports an achievement.
	/// </summary>
	private void BuyItem(int num)
	{
		if(num==1)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="Hat")
				{
					child.gameObject.GetComponent<Renderer>().enabled=true;
					// Under the "Beauty" pick the hat is also moved up 0.15 along its own y axis.
					if(PlayerPrefs.GetString("Pick")=="Beauty"){child.Translate(0f,0.15f,0f);}
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			// Item 1 costs 5, so a fresh purchase takes 5 from Stand.money.
			if(!PlayerPrefs.HasKey("Upg"+num)){Stand.money-=upg[num];}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;up1=true;
		}
		if(num==2)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="PizzaSign")
				{
					child.gameObject.GetComponent<Renderer>().enabled=true;
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			if(!PlayerPrefs.HasKey("Upg"+num)){Stand.money-=upg[num];}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;up2=true;
		}
		if(num==3)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="Lights")
				{
					child.gameObject.GetComponent<Renderer>().enabled=true;
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			if(!PlayerPrefs.HasKey("Upg"+num)){Stand.money-=upg[num];}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;up3=true;
		}
		if(num==4)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="Sign")
				{
					// Here the logo changes by replacing the Sign sprite with the Stand
					// component's logoNew.
					child.gameObject.GetComponent<SpriteRenderer>().sprite=GameObject.Find ("Stand").GetComponent<Stand>().logoNew;
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			if(!PlayerPrefs.HasKey("Upg"+num)){Stand.money-=upg[num];}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;up4=true;
		}
		if(num==5)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="Purple")
				{
					child.gameObject.GetComponent<Renderer>().enabled=true;
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			if(!PlayerPrefs.HasKey("Upg"+num)){Stand.money-=upg[num];}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;Stand.hideHeroStand=true;up5=true;
		}
		if(num==6)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="Fire")
				{
					child.gameObject.GetComponent<Renderer>().enabled=true;
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			if(!PlayerPrefs.HasKey("Upg"+num)){Stand.money-=upg[num];}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;up6=true;
		}
		if(num==7)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="Speaker")
				{
					child.gameObject.GetComponent<Renderer>().enabled=true;
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			if(!PlayerPrefs.HasKey("Upg"+num)){Stand.money-=upg[num];}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;up7=true;
		}
		if(num==8)
		{
			foreach (Transform child in GameObject.Find ("Stand").transform)
			{
				if(child.name=="Spotlight")
				{
					// The spotlight parent is not itself enabled; every child renderer under it is
					// switched on.
					foreach (Transform child2 in child)
					{
						child2.gameObject.GetComponent<Renderer>().enabled=true;
					}
				}
			}
			GameObject.Find(num+"b").GetComponent<Renderer>().enabled=true;
			if(!PlayerPrefs.HasKey("Upg"+num))
			{
				Stand.money-=upg[num];
				// The achievement is reported only on a fresh purchase while the local user is
				// signed in, and the callback's result is ignored.
				if(Social.localUser.authenticated){Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {});}
			}
			GameObject.Find(num+"uText").GetComponent<TextMesh>().text="bought";
			Stand.chanceBonus+=num*2;up8=true;
		}
	}

}
