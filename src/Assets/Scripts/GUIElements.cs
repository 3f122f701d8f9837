/*
 * Runs the day cycle of a two-stand game and drives its on-screen status. Start restores or
 * creates saved run state (day number, chef and thief event days, ad durations, tomato days).
 * Update then ticks a 60-second day bar, fires timed events, and on the frame the bar empties
 * saves everything once and builds the day summary. The next click either starts a new day or, on
 * the final day or a second debt in a row, records the result and fades to scene 2. Much of its
 * state is public static and is read and written by other scripts.
 */
using UnityEngine;
using System;

/// <summary>
/// Static fields act as shared game state; a scene reload re-runs Start, which resets most of them
/// from PlayerPrefs.
/// </summary>
public class GUIElements : MonoBehaviour {

	public static bool day = false;
	public static bool firstDay = true;
	public static bool thiefHappen = false;

	/// <summary>
	/// The bar starts at width 6.7 and loses 6.7/dayLength per second, so with 60 it empties in
	/// about 60 seconds.
	/// </summary>
	private float dayLength = 60.0f;

	public GameObject dayBar, dayEmpty, fadeQuad, fadeQuad2, daySummary;
	public GameObject repFull, repFullE;
	public GameObject repEmpty, repEmptyE;
	
	public TextMesh money, dayCounter, summarySales, summaryMoney, summaryTotal, summarySales2, summaryMoney2, summaryTotal2;
	public TextMesh dayCountdown;

	public static int dayNumber;
	public static float tempMoney, tempSales, tempMoney2, tempSales2;
	public static float chefCountdown, thiefCountdown, tempAch;
	public static bool startFirstDay, chefHappen;
	private int chefTime1, chefTime2, chefTime3, chefTime4, thiefTime1, thiefTime2, thiefTime3;

	public static string[] perfIngs = new string[5];
	/// <summary>
	/// Restored from and saved to PlayerPrefs, starting at 1 for a new run.
	/// </summary>
	public static int perfIngsCounter = 1;

	/// <summary>
	/// A positive value shows the "Tomatoes" object on load; at each day end it is decremented and
	/// can go below zero.
	/// </summary>
	public static int tomatoDays = 0;

	public static Color color = new Color(), color2 = new Color();
	public Color cNerd, cBeauty; 
	public Texture redBar;
	public Texture greenBar;
	public Sprite barEmpty;
	public Sprite barEmptyE;

	public GameObject heroSum, enemySum;
	public Sprite sadBeauty, sadNerd, happyBeauty, happyNerd;

	private bool dayOver;
	private float daySummaryCountdown;
	private bool goToFinal;
	/// <summary>
	/// Clicking past the summary of day 30 raises dayNumber to 31 and ends the run.
	/// </summary>
	private int finalDay = 31;
	/// <summary>
	/// Debt counter: -1 means no debt; a debt day end sets 2 unless it is already 1, and each
	/// continue click subtracts one, so reaching 0 means two day ends in debt in a row.
	/// </summary>
	private int warning=-1;
	public TextMesh debtText;
	
	
	// Use this for initialization
	void Start () {

		chefHappen = false;
		thiefHappen = false;

		// A run is resumed only if the "Saved" key exists; otherwise everything starts at day 1.
		if (PlayerPrefs.HasKey("Saved")) {
			dayNumber = PlayerPrefs.GetInt("dayNumber");
			day=false;
			firstDay=true;
		} else {
			dayNumber = 1;
			day=false;
			firstDay=true;
		}

		PlayerPrefs.SetInt ("dayNumber", dayNumber);

		if (PlayerPrefs.HasKey("Saved")) {
			chefTime1 = PlayerPrefs.GetInt("chefTime1");
			chefTime2 = PlayerPrefs.GetInt("chefTime2");
			chefTime3 = PlayerPrefs.GetInt("chefTime3");
			chefTime4 = PlayerPrefs.GetInt("chefTime4");
			thiefTime1 = PlayerPrefs.GetInt("thiefTime1");
			thiefTime2 = PlayerPrefs.GetInt("thiefTime2");
			thiefTime3 = PlayerPrefs.GetInt("thiefTime3");
			// An event is armed only when today matches one of the stored event days; its delay is
			// 10–50 seconds of daytime.
			if (dayNumber == chefTime1 || dayNumber == chefTime2 || dayNumber == chefTime3 || dayNumber == chefTime4) {
				chefHappen = true;
				chefCountdown = UnityEngine.Random.Range(10.0f, 50.0f);
			}
			if (dayNumber == thiefTime1 || dayNumber == thiefTime2 || dayNumber == thiefTime3) {
				thiefHappen = true;
				thiefCountdown = UnityEngine.Random.Range(10.0f, 50.0f);
			}
			perfIngsCounter = PlayerPrefs.GetInt("perfIngsCounter");
			tomatoDays = PlayerPrefs.GetInt("tomatoDays");
			if (tomatoDays > 0) GameObject.Find("Tomatoes").GetComponent<Renderer>().enabled = true;
			// An ad with days left shows its countdown and its badge, and adds i+1 customers; the
			// matching subtraction happens when the ad expires at day end.
			for (int i=0; i<8; i++) {
				Ads.adsCount[i] = PlayerPrefs.GetInt("adsCount"+i);
				if (Ads.adsCount[i] > 0) {
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().text = Ads.adsCount[i] + "d left";
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().fontSize = 22;
					GameObject.Find((i+1).ToString()+"ab").GetComponent<Renderer>().enabled = true;
					PeopleGenerator.numOfCustomers += i+1;
				} else {
					GameObject.Find((i+1).ToString()+"ab").GetComponent<Renderer>().enabled = false;
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().fontSize = 24;
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().text = "$" + Ads.adsAr[i+1];
				}
			}
		} else {
			// Integer Random.Range excludes the maximum, so the chef days fall in 2–5, 6–10, 11–15
			// and 16–20, and the thief days in 5–9, 15–19 and 25–29. They are saved so a resumed
			// run keeps them.
			chefTime1 = UnityEngine.Random.Range(2, 6);
			chefTime2 = UnityEngine.Random.Range(6, 11);
			chefTime3 = UnityEngine.Random.Range(11, 16);
			chefTime4 = UnityEngine.Random.Range(16, 21);
			thiefTime1 = UnityEngine.Random.Range(5, 10);
			thiefTime2 = UnityEngine.Random.Range(15, 20);
			thiefTime3 = UnityEngine.Random.Range(25, 30);
			PlayerPrefs.SetInt("chefTime1", chefTime1);
			PlayerPrefs.SetInt("chefTime2", chefTime2);
			PlayerPrefs.SetInt("chefTime3", chefTime3);
			PlayerPrefs.SetInt("chefTime4", chefTime4);
			PlayerPrefs.SetInt("thiefTime1", thiefTime1);
			PlayerPrefs.SetInt("thiefTime2", thiefTime2);
			PlayerPrefs.SetInt("thiefTime3", thiefTime3);
			perfIngsCounter = 1;
			PlayerPrefs.SetInt("perfIngsCounter", perfIngsCounter);
			tomatoDays = 0;
			for (int i=0; i<8; i++) {
				Ads.adsCount[i] = 0;
				GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().text = "$" + Ads.adsAr[i+1];
			}
		}
		Reshuffle(perfIngs);
		// The default colours and bars suit the other pick; for "Beauty" the player and opponent
		// sides are swapped.
		if (PlayerPrefs.GetString("Pick") == "Beauty") {
			summaryMoney.color = cBeauty;
			summarySales.color = cBeauty;
			summaryTotal.color = cBeauty;
			summaryMoney2.color = cNerd;
			summarySales2.color = cNerd;
			summaryTotal2.color = cNerd;
			repEmpty.GetComponent<SpriteRenderer>().sprite = barEmptyE;
			repEmptyE.GetComponent<SpriteRenderer>().sprite = barEmpty;
			repFull.GetComponent<Renderer>().material.mainTexture = redBar;
			repFullE.GetComponent<Renderer>().material.mainTexture = greenBar;
		}

	}
	
	// Update is called once per frame
	void Update () {

		// The final fade eases the alpha toward 1 each frame and loads scene 2 once it passes
		// 0.98.
		if (goToFinal) {
			color2 = fadeQuad2.GetComponent<Renderer>().material.color;
			color2.a = Mathf.Lerp(fadeQuad2.GetComponent<Renderer>().material.color.a, 1.0f, 5.0f*Time.deltaTime);
			fadeQuad2.GetComponent<Renderer>().material.color = color2;
			if (color2.a > 0.98f) {
				color2.a = 1;
				fadeQuad2.GetComponent<Renderer>().material.color = color2;
				Application.LoadLevel(2);
			}
		}

		if (daySummaryCountdown > 0) daySummaryCountdown -= Time.deltaTime;

		//Events activation
		if (chefHappen && day) {
			chefCountdown -= Time.deltaTime;
			if (chefCountdown <= 0) {
				chefHappen = false;
				ChefEvent();
			}
		}
		if (thiefHappen && day) {
			thiefCountdown -= Time.deltaTime;
			if (thiefCountdown <= 0) {
				thiefHappen = false;
				ThiefEvent();
			}
		}
		// Set elsewhere to start the first day; consumed here on the next frame.
		if (startFirstDay) {
			day = true;
			firstDay = false;
			startFirstDay = false;
		}

		dayCounter.text = "Day " + dayNumber;
		// Rounds money to cents each frame, e.g. 12.347 → 1234.7 → 1235 → 12.35. A negative value
		// is printed with "-$" and its absolute value, e.g. -3.5 → "-$3.50".
		Stand.money = Mathf.Round(Stand.money*100.0f)/100.0f;
		if (Stand.money < 0) {
			money.text = "-$" + Mathf.Abs(Stand.money).ToString("F2");
		} else {
			money.text = "$" + Stand.money.ToString("F2");
		}

		//funkcija za progress bar dana
		if (day) {
			// Shrinks the width and shifts the position by half that amount, so the bar shrinks
			// toward one end rather than its centre.
			dayBar.transform.localScale = new Vector3(dayBar.transform.localScale.x - 6.7f/dayLength*Time.deltaTime, dayBar.transform.localScale.y, dayBar.transform.localScale.z);
			dayBar.transform.position = new Vector3(dayBar.transform.position.x - 6.7f/dayLength*Time.deltaTime/2.0f, dayBar.transform.position.y, dayBar.transform.position.z);
		}
		

		//paljenje daySummary ekrana i zavrsetak dana
		if (dayBar.transform.localScale.x < 0.02f) {
			if (!dayOver) {
			// The next day number is saved now, before the click that increments dayNumber, so a
			// resumed run starts on the following day.
			PlayerPrefs.SetInt ("dayNumber", dayNumber+1);

			//Saving everything
			PlayerPrefs.SetInt ("ing1", Stand.ing[1]);
			PlayerPrefs.SetInt ("ing2", Stand.ing[2]);
			PlayerPrefs.SetInt ("ing3", Stand.ing[3]);
			PlayerPrefs.SetInt ("ing4", Stand.ing[4]);
			PlayerPrefs.SetInt ("ingCount1", Stand.ingCount[1]);
			PlayerPrefs.SetInt ("ingCount2", Stand.ingCount[2]);
			PlayerPrefs.SetInt ("ingCount3", Stand.ingCount[3]);
			PlayerPrefs.SetInt ("ingCount4", Stand.ingCount[4]);
			PlayerPrefs.SetFloat ("Stand-money", Stand.money);
			PlayerPrefs.SetFloat ("Stand-totalMoney", Stand.totalMoney);
			PlayerPrefs.SetFloat ("Stand-reputation", Stand.reputation);
			PlayerPrefs.SetInt ("Stand-sales", Stand.sales);
			PlayerPrefs.SetFloat ("Stand-pizzaPrice", Stand.pizzaPrice);
			PlayerPrefs.SetFloat ("Stand2-money", Stand2.money);
			PlayerPrefs.SetFloat ("Stand2-totalMoney", Stand2.totalMoney);
			PlayerPrefs.SetFloat ("Stand2-reputation", Stand2.reputation);
			PlayerPrefs.SetInt ("Stand2-sales", Stand2.sales);
			PlayerPrefs.SetFloat ("Stand2-pizzaPrice", Stand2.pizzaPrice);
			PlayerPrefs.SetInt("upgCounter", Stand2.upgCounter);
			PlayerPrefs.SetInt("upgCounter2", Stand2.adsCounter);
			PlayerPrefs.SetInt("perfIngsCounter", perfIngsCounter);
			// Only active ads and upgrades are written as "yes"; expired ads have their key
			// deleted further down.
			for (int i=1; i<=8; i++) {
				if (Ads.ad[i]) PlayerPrefs.SetString("Ads"+i, "yes");
			}
			if (Upgrades.up1) PlayerPrefs.SetString("Upg1", "yes");
			if (Upgrades.up2) PlayerPrefs.SetString("Upg2", "yes");
			if (Upgrades.up3) PlayerPrefs.SetString("Upg3", "yes");
			if (Upgrades.up4) PlayerPrefs.SetString("Upg4", "yes");
			if (Upgrades.up5) PlayerPrefs.SetString("Upg5", "yes");
			if (Upgrades.up6) PlayerPrefs.SetString("Upg6", "yes");
			if (Upgrades.up7) PlayerPrefs.SetString("Upg7", "yes");
			if (Upgrades.up8) PlayerPrefs.SetString("Upg8", "yes");
			PlayerPrefs.SetString("contAllowed", "yes");
			// Tomatoes are cleared only once the counter has already reached zero, and the
			// decrement below runs either way.
			if (tomatoDays <= 0) {
				Stand2.tomatoChance = 0;
				PlayerPrefs.SetInt("tomatoChance", 0);
				GameObject.Find("Tomatoes").GetComponent<Renderer>().enabled = false;
			}
			tomatoDays--;
			PlayerPrefs.SetInt("tomatoDays", tomatoDays);

			dayOver = true;
			if (!SoundEffects.muted) Camera.main.GetComponent<SoundEffects>().SoundDayOver();
			dayBar.GetComponent<Renderer>().enabled = false;
			dayEmpty.GetComponent<Renderer>().enabled = false;
			dayCounter.GetComponent<Renderer>().enabled = false;
			day = false;
			// tempSales and tempMoney hold values from the start of the day, so these show that
			// day's change, not the totals.
			summarySales.text = "" + (Stand.sales-tempSales);
			if (Stand.money-tempMoney < 0) {
				summaryMoney.text = "-$" + Mathf.Abs(Stand.money-tempMoney).ToString("F2");
			} else {
				summaryMoney.text = "$" + (Stand.money-tempMoney).ToString("F2");
			}
			summarySales2.text = "" + (Stand2.sales-tempSales2);
			if (Stand2.money-tempMoney2 < 0) {
				summaryMoney2.text = "-$" + Mathf.Abs(Stand2.money-tempMoney2).ToString("F2");
			} else {
				summaryMoney2.text = "$" + (Stand2.money-tempMoney2).ToString("F2");
			}
			// Reported only when total money has grown by at least 200 since tempAch was set; the
			// callback ignores the result.
			if (Stand.totalMoney-tempAch>=200.0f && Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_ID_DAILY_EARNINGS", 100.0, (success) => {
					return;
				}
				);

			};
			summaryTotal.text = "$" + (Stand.totalMoney).ToString("F2");
			summaryTotal2.text = "$" + (Stand2.totalMoney).ToString("F2");
			// With finalDay 31, the summary of day 30 shows 0 remaining.
			dayCountdown.text = (30-dayNumber).ToString("F0") + "days remaining";
			//reputation bar update
			repFull.transform.localScale = new Vector3(0.0045333332f * Stand.reputation, repFull.transform.localScale.y, repFull.transform.localScale.z);
			repFull.transform.localPosition = new Vector3(0.0045333332f * Stand.reputation/2.0f - 0.34f, repFull.transform.localPosition.y, repFull.transform.localPosition.z);
			repFullE.transform.localScale = new Vector3(0.0045333332f * Stand2.reputation, repFullE.transform.localScale.y, repFullE.transform.localScale.z);
			repFullE.transform.localPosition = new Vector3(0.0045333332f * Stand2.reputation/2.0f - 0.34f, repFullE.transform.localPosition.y, repFullE.transform.localPosition.z);

			// Compares the two stands' profit for the day; a tie counts as a win for the player.
			if (Stand.money-tempMoney >= Stand2.money-tempMoney2) {
				if (PlayerPrefs.GetString("Pick") == "Nerd") {
					heroSum.GetComponent<SpriteRenderer>().sprite = happyNerd;
					enemySum.GetComponent<SpriteRenderer>().sprite = sadBeauty;
				} else {
					heroSum.GetComponent<SpriteRenderer>().sprite = happyBeauty;
					enemySum.GetComponent<SpriteRenderer>().sprite = sadNerd;
				}
			} else if (PlayerPrefs.GetString("Pick") == "Nerd") {
				heroSum.GetComponent<SpriteRenderer>().sprite = sadNerd;
				enemySum.GetComponent<SpriteRenderer>().sprite = happyBeauty;
			} else {
				heroSum.GetComponent<SpriteRenderer>().sprite = sadBeauty;
				enemySum.GetComponent<SpriteRenderer>().sprite = happyNerd;
			}
			//destroying all people in the line
			foreach (Transform child in GameObject.Find("People").transform) {
				Destroy(child.gameObject);
			}
			// Blocks the continue click for one second so a click from play does not skip the
			// summary.
			daySummaryCountdown = 1.0f;
			//decrementing all adsCounts
			for (int i=0; i<8; i++) {
				Ads.adsCount[i]--;
				PlayerPrefs.SetInt("adsCount"+i, Ads.adsCount[i]);
				if (Ads.adsCount[i] > 0) {
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().text = Ads.adsCount[i] + "d left";
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().fontSize = 22;
				} else if (Ads.adsCount[i] == 0) {
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().text = "$" + Ads.adsAr[i+1];
					GameObject.Find((i+1).ToString()+"aText").GetComponent<TextMesh>().fontSize = 24;
					GameObject.Find((i+1).ToString()+"ab").GetComponent<Renderer>().enabled = false;
					PeopleGenerator.numOfCustomers -= i+1;
					PlayerPrefs.DeleteKey("Ads"+(i+1));
					Ads.ad[i+1] = false;
				}
			}
			PlayerPrefs.SetInt("numOfCustomers", PeopleGenerator.numOfCustomers);
			for (int i=0; i<8; i++) {
				Stand2.adsCount[i]--;
				PlayerPrefs.SetInt("adsCount2"+i, Stand2.adsCount[i]);
				// The opponent pays for an ad when its counter reaches exactly zero.
				if (Stand2.adsCount[i] == 0) {
					Stand2.money -= Ads.adsAr[i+1];
				}
			}
			// Trace: first day end in debt sets warning to 2, and the click makes it 1. A second
			// day end in debt leaves it at 1, and the click makes it 0, which ends the run.
			// Leaving debt resets it to -1.
			if (Stand.money < 0) {
				debtText.text = "You're in DEBT";
				if (warning != 1) warning = 2;
			} else {
				debtText.text = string.Empty;
				warning = -1;
			}
			}
			// Runs every summary frame: the panel grows toward scale 1.5 and the fade quad eases
			// toward half alpha.
			daySummary.transform.localScale = Vector3.MoveTowards(daySummary.transform.localScale, new Vector3(1.5f, 1.5f, 1), 15.0f * Time.deltaTime);
			color = fadeQuad.GetComponent<Renderer>().material.color;
			color.a = Mathf.Lerp(fadeQuad.GetComponent<Renderer>().material.color.a, 0.5f, 6.0f*Time.deltaTime);
			fadeQuad.GetComponent<Renderer>().material.color = color;

			//close everything on the screen
			if (Buttons.opened != string.Empty) {
				GameObject.Find("Ingredients").GetComponent<Buttons>().CloseMenu (GameObject.Find(Buttons.opened + "_menu"));
				Buttons.ingClicked = false;
				Buttons.priceClicked = false;
				Buttons.upgClicked = false;
				Buttons.adsClicked = false;
			}
			//continue to next day
			if (Input.GetMouseButtonDown(0) &&  daySummaryCountdown <= 0) {
				dayBar.GetComponent<Renderer>().enabled = true;
				dayEmpty.GetComponent<Renderer>().enabled = true;
				dayCounter.GetComponent<Renderer>().enabled = true;
				// Decremented on every click, so without debt it drifts from -1 to -2 until the
				// next day end resets it.
				warning--;
				dayNumber++;
				if (dayNumber == finalDay || warning==0) {
					// Ending through debt always records the opponent as winner (2). The final
					// totals are ordered by the first letter of the hero's name.
					if (warning == 0) {
						PlayerPrefs.DeleteKey("contAllowed");
						PlayerPrefs.SetString("character", Stand.hero.name);
						PlayerPrefs.SetInt("winner",2);
						if (Stand.hero.name[0] == 'N') {
							PlayerPrefs.SetFloat("final1", Stand.totalMoney);
							PlayerPrefs.SetFloat("final2", Stand2.totalMoney);
							PlayerPrefs.SetInt ("warning", 1);
						} else {
							PlayerPrefs.SetFloat("final1", Stand2.totalMoney);
							PlayerPrefs.SetFloat("final2", Stand.totalMoney);
							PlayerPrefs.SetInt ("warning", 2);
						}
					} else {
						PlayerPrefs.DeleteKey("contAllowed");
						PlayerPrefs.SetString("character", Stand.hero.name);
						// A tie in total money goes to the player.
						if (Stand.totalMoney >= Stand2.totalMoney) PlayerPrefs.SetInt("winner",1);
						else PlayerPrefs.SetInt("winner",2);
						if (Stand.hero.name[0] == 'N') {
							PlayerPrefs.SetFloat("final1", Stand.totalMoney);
							PlayerPrefs.SetFloat("final2", Stand2.totalMoney);
						} else {
							PlayerPrefs.SetFloat("final1", Stand2.totalMoney);
							PlayerPrefs.SetFloat("final2", Stand.totalMoney);
						}
					}
					goToFinal = true;
					PlayerPrefs.SetInt("scoreToSubmit", (int) (Stand.totalMoney*100));
				} else {
					// Every fourth day (4, 8, 12, …) requests an ad before the new day starts.
					if (dayNumber%4 == 0) {
						GameObject.Find("SpilGamesAPI").GetComponent<SpilGamesAPI>().ShowSpilAd();
						print ("Ad show");
					}
					dayOver = false;
					// Restores the day's starting state: hidden summary, clear fade, full-width
					// bar and reset spawners on both stands.
					daySummary.transform.localScale = new Vector3(0.0f, 0.0f, 1);
					day = true;
					color.a = 0;
					fadeQuad.GetComponent<Renderer>().material.color = color;
					dayBar.transform.localScale = new Vector3(6.7f, dayBar.transform.localScale.y, dayBar.transform.localScale.z);
					dayBar.transform.localPosition = new Vector3(0.0f, dayBar.transform.localPosition.y, dayBar.transform.localPosition.z);
					Buttons.opened = string.Empty;
					this.gameObject.GetComponent<PeopleGenerator>().NewDay();
					GameObject.Find("Stand2").GetComponent<PeopleGenerator2>().NewDay();
					PeopleGenerator.counter = 0;
					PeopleGenerator.timerForSpawn = 0.0f;
					PeopleGenerator2.counter = 0;
					PeopleGenerator2.timerForSpawn = 0.0f;
				
					// Arms the same event check used in Start for the new day.
					if (dayNumber == chefTime1 || dayNumber == chefTime2 || dayNumber == chefTime3 || dayNumber == chefTime4) {
						chefHappen = true;
						chefCountdown = UnityEngine.Random.Range(10.0f, 50.0f);
					}
					if (dayNumber == thiefTime1 || dayNumber == thiefTime2 || dayNumber == thiefTime3) {
						thiefHappen = true;
						thiefCountdown = UnityEngine.Random.Range(10.0f, 50.0f);
					}
				}
			}
		}
		
	}
	
	//startovanje chef eventa
	void ChefEvent () {
		if (Buttons.opened != string.Empty) {
			GameObject.Find(Buttons.opened+"_menu").transform.localScale = new Vector3(0, 0, 1);
			Buttons.opened = string.Empty;
			Buttons.ingClicked = false;
			Buttons.priceClicked = false;
			Buttons.upgClicked = false;
			Buttons.adsClicked = false;
		}
		EventsChef.open = true;
		color.a = 0.5f;
		fadeQuad.GetComponent<Renderer>().material.color = color;
	}

	/// <summary>
	/// Same menu handling and dimming as ChefEvent, but opens the thief event.
	/// </summary>
	void ThiefEvent() {
		if (Buttons.opened != string.Empty) {
			GameObject.Find(Buttons.opened+"_menu").transform.localScale = new Vector3(0, 0, 1);
			Buttons.opened = string.Empty;
			Buttons.ingClicked = false;
			Buttons.priceClicked = false;
			Buttons.upgClicked = false;
			Buttons.adsClicked = false;
		}
		EventsThief.open = true;
		color.a = 0.5f;
		fadeQuad.GetComponent<Renderer>().material.color = color;
	}

	void Reshuffle(string[] texts) {
		// Knuth shuffle algorithm 
		for (int i=1; i<5; i++) {
			string tmp = texts[i]; 
			int r = UnityEngine.Random.Range(i, 5); 
			texts[i] = texts[r]; 
			texts[r] = tmp;
		}
	}
}
