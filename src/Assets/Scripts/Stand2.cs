/*
 * Runs the rival stand as an automatic player. Start rebuilds its money, price, reputation and
 * purchase progress from PlayerPrefs or seeds defaults, replaying bought upgrades visually and
 * re-adding advertised customers to PeopleGenerator2.numOfCustomers. Each Update recomputes
 * chanceLimit, deducts money and raises the price on every fifth sale, and buys the next upgrade
 * and the next ad once money passes a discounted threshold. OnTriggerEnter2D stops passing Persons
 * using that limit, and MakePizza settles each sale with a one-in-ten failure chance. The fifth
 * upgrade signals Stand to hide its copy of the rival stand.
 */
using UnityEngine;

public class Stand2 : MonoBehaviour {
	
	public static float money = 15.0f;
	public static float totalMoney = 15.0f;
	public static float reputation = 0.0f;
	public static float pizzaPrice = 2.0f;
	float chance;
	public static float chanceBonus = 0;
	public static int sales = 0;
	
	/// <summary>
	/// Ad and upgrade price tables, indexed 1 to 9; buying stops once a counter reaches 9.
	/// </summary>
	public static int[] adsAr = new int[10];
	public static int[] upg = new int[10];
	
	/// <summary>
	/// Index of the next upgrade or ad to buy; it is set to 0 once all eight have been bought.
	/// </summary>
	public static int upgCounter = 1;
	public static int adsCounter = 1;
	
	float originalChance = 65.0f;
	float chanceLimit = 25.0f;
	
	public static int tomatoChance = 0;
	
	/// <summary>
	/// The sales count at which the fifth-sale step last ran, so that step fires once per multiple.
	/// </summary>
	int salesHelp;
	
	bool boughtEverything = false;
	bool boughtAllAds = false;
	
	/// <summary>
	/// Per-ad markers indexed 0 to 7, one less than the ad number; any positive value makes Start
	/// re-add that ad's customers.
	/// </summary>
	public static int[] adsCount = new int[10];
	
	void Start()
	{
		
		// Base customer count, before the ad bonuses are re-added below.
		PeopleGenerator2.numOfCustomers = 9;
		chanceBonus = 0f;
		if(PlayerPrefs.HasKey("Saved"))
		{
			money = PlayerPrefs.GetFloat("Stand2-money");
			totalMoney = PlayerPrefs.GetFloat("Stand2-totalMoney");
			reputation = PlayerPrefs.GetFloat("Stand2-reputation");
			sales = PlayerPrefs.GetInt("Stand2-sales");
			pizzaPrice = PlayerPrefs.GetFloat("Stand2-pizzaPrice");
			salesHelp = sales;
			
			upgCounter = PlayerPrefs.GetInt("upgCounter");
			// adsCounter is stored under the key "upgCounter2".
			adsCounter = PlayerPrefs.GetInt("upgCounter2");
			
			// BuyItem in mode 1 restores visuals only, so the chance bonus is re-added here.
			// Having bought upgrades 1 to 3 gives 2 + 4 + 6 = 12.
			for(int i = 1; i < upgCounter; i++)
			{
				chanceBonus += i*2;
				BuyItem(i, 1);
			}
			
			for(int i = 0; i < 8; i++)
			{
				adsCount[i] = PlayerPrefs.GetInt("adsCount2"+i);
				if(adsCount[i] > 0)
				{
					// The ad at index i adds i + 1 customers, the same amount BuyAd added when it
					// was bought.
					PeopleGenerator2.numOfCustomers += i+1;
				}
			}
		}
		else
		{
			money = 15.0f;
			totalMoney = 15.0f;
			reputation = 0;
			pizzaPrice = 2.0f;
			sales = 0;
			upgCounter = 1;
			adsCounter = 1;
			PlayerPrefs.SetFloat("Stand2-money", money);
			PlayerPrefs.SetFloat("Stand2-totalMoney", totalMoney);
			PlayerPrefs.SetFloat("Stand2-reputation", reputation);
			PlayerPrefs.SetInt("Stand2-sales", sales);
			PlayerPrefs.SetFloat("Stand2-pizzaPrice", pizzaPrice);
			
			for(int i = 0; i < 8; i++)
			{
				adsCount[i] = 0;
			}
		}
		
		adsAr[1] = 5;
		adsAr[2] = 15;
		adsAr[3] = 30;
		adsAr[4] = 75;
		adsAr[5] = 175;
		adsAr[6] = 350;
		adsAr[7] = 600;
		adsAr[8] = 1000;
		adsAr[9] = 100000;
		
		upg[1] = 5;
		upg[2] = 15;
		upg[3] = 30;
		upg[4] = 80;
		upg[5] = 175;
		upg[6] = 350;
		upg[7] = 700;
		upg[8] = 1500;
		upg[9] = 100000;
		
		if(PlayerPrefs.HasKey("Saved"))
		{
			tomatoChance = PlayerPrefs.GetInt("tomatoChance");
		}
		else
		{
			tomatoChance = 0;
		}
		
	}
	
	void Update(){
		
		// Unlike Stand there is no recipe term: a flat 8 is subtracted, tomatoChance lowers the
		// limit, and the day number raises it. Example: a fresh save on day 1 with price 2 gives
		// 65 - 8 - 13 + 1 = 45.
		chanceLimit = chanceBonus + originalChance + reputation/2.0f - 8.0f - pizzaPrice * 6.5f - tomatoChance + GUIElements.dayNumber;
		
		// salesHelp starts equal to the loaded sales, so a loaded multiple of five does not fire
		// again. Each new multiple costs 10 money and adds 0.5 to the price.
		if(sales != salesHelp && sales % 5 == 0)
		{
			salesHelp = sales;
			money -= 10;
			pizzaPrice += 0.5f;
		}
		
		// The threshold multiplier drops by 0.05 per step: upgrade 4 costs 80 but is bought once
		// money exceeds 80 × 1.35 = 108. At most one upgrade and one ad are bought per frame.
		if(money > upg[upgCounter]*(1.5f - (upgCounter-1)*0.05f) && !boughtEverything)
		{
			BuyItem(upgCounter, 0);
			upgCounter++;
			if(upgCounter == 9)
			{
				boughtEverything = true;
				upgCounter = 0;
			}
		}
		
		if(money > adsAr[adsCounter]*(1.5f - (adsCounter-1)*0.05f) && !boughtAllAds)
		{
			BuyAd(adsCounter);
			adsCounter++;
			if(adsCounter == 9)
			{
				boughtAllAds = true;
				adsCounter = 0;
			}
		}
		
		
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		
		if(coll.name == "Person")
		{
			
			chance = UnityEngine.Random.Range(0f, 100f);
			if(chance < chanceLimit)
			{
				coll.GetComponent<Person>().shouldIStop = true;
				// The stop point is within 1.5 units of x = 15, where this stand sits.
				coll.GetComponent<Person>().stopPos = UnityEngine.Random.Range(13.5f, 16.5f);
				coll.GetComponent<Person>().stand = gameObject;
			}
		}
		
	}
	
	public void MakePizza(){
		

		// Integer Range(0, 10) returns 0 to 9, so one order in ten fails and only costs
		// reputation.
		if(UnityEngine.Random.Range (0, 10) == 1)
		{
			reputation--;
			reputation = Mathf.Clamp(reputation, 0.0f, 300.0f);
		}
		else
		{
			Invoke("PlaySoundForPurchase", 0.2f);
			reputation++;
			reputation = Mathf.Clamp(reputation, 0.0f, 300.0f);
			money += pizzaPrice;
			totalMoney += pizzaPrice;
			sales++;
		}
	}
	
	/// <summary>
	/// Shows the child visuals for upgrade num, from 1 to 8. Mode 0 also charges upg[num], adds num
	/// × 2 to chanceBonus and raises the price by num × 0.4. Any other mode, used when replaying a
	/// save, changes no numbers.
	/// </summary>
	void BuyItem(int num, int mode)
	{
		if(num == 1)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "Hat")
				{
					t.gameObject.GetComponent<Renderer>().enabled = true;
					// The hat is raised by 0.15 unless the player picked "Beauty".
					if(PlayerPrefs.GetString("Pick") != "Beauty")
					{
						t.Translate(0,0.15f,0);
					}
				}
			}
			
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += 0.4f;
			}
		}
		
		if(num == 2)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "PizzaSign")
				{
					t.gameObject.GetComponent<Renderer>().enabled = true;
				}
			}
			
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += num*0.4f;
			}
		}
		
		if(num == 3)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "Lights")
				{
					t.gameObject.GetComponent<Renderer>().enabled = true;
				}
			}
			
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += num*0.4f;
			}
		}
		
		if(num == 4)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "Sign")
				{
					// The replacement sprite comes from the Stand component on the object named
					// "Stand".
					t.gameObject.GetComponent<SpriteRenderer>().sprite = GameObject.Find("Stand").GetComponent<Stand>().logoNew;
				}
			}
			
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += num*0.4f;
			}
		}
		
		if(num == 5)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "Purple")
				{
					t.gameObject.GetComponent<Renderer>().enabled = true;
				}
			}
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += num*0.4f;
			}
			
			// This is set in every mode, so each reload that replays this upgrade raises the flag
			// again.
			Stand.hideEnemyStand = true;
		}
		
		if(num == 6)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "Fire")
				{
					t.gameObject.GetComponent<Renderer>().enabled = true;
				}
			}
			
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += num*0.4f;
			}
		}
		
		if(num == 7)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "Speaker")
				{
					t.gameObject.GetComponent<Renderer>().enabled = true;
				}
			}
			
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += num*0.4f;
			}
		}
		
		if(num == 8)
		{
			foreach(Transform t in transform)
			{
				if(t.name == "Spotlight")
				{
					// Spotlight's own renderer is left as it is; only its children are shown.
					foreach(Transform t2 in t)
					{
						t2.gameObject.GetComponent<Renderer>().enabled = true;
					}
				}
			}
			
			if(mode == 0)
			{
				money -= upg[num];
				chanceBonus += num*2;
				pizzaPrice += num*0.4f;
			}
		}
		
	}
	
	/// <summary>
	/// Ad num, from 1 to 8, adds num customers, charges adsAr[num] and marks adsCount[num - 1]; any
	/// other value does nothing.
	/// </summary>
	void BuyAd(int num)
	{
		if(num == 1)
		{
			PeopleGenerator2.numOfCustomers += 1;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
		if(num == 2)
		{
			PeopleGenerator2.numOfCustomers += 2;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
		if(num == 3)
		{
			PeopleGenerator2.numOfCustomers += 3;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
		if(num == 4)
		{
			PeopleGenerator2.numOfCustomers += 4;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
		if(num == 5)
		{
			PeopleGenerator2.numOfCustomers += 5;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
		if(num == 6)
		{
			PeopleGenerator2.numOfCustomers += 6;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
		if(num == 7)
		{
			PeopleGenerator2.numOfCustomers += 7;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
		if(num == 8)
		{
			PeopleGenerator2.numOfCustomers += 8;
			money -= adsAr[num];
			adsCount[num-1] = 6;
		}
		
	}
	void PlaySoundForPurchase(){
		
		// Plays only while the camera sits at exactly x = 15, the rival's view.
		if(!SoundEffects.muted && Camera.main.transform.position.x == 15.0f)
		{
					
			Camera.main.GetComponent<SoundEffects>().SoundTheyBuy();
		}
		
	}
}
