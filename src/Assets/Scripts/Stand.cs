/*
 * Runs the player's pizza stand. Start restores money, reputation, sales, price, the hidden
 * perfect recipe, the per-pizza recipe and the ingredient stock from PlayerPrefs when the "Saved"
 * key exists, or seeds defaults, then spawns the chosen character and its stand plus the rival
 * pair. Update refreshes the HUD and recomputes chanceLimit each frame. OnTriggerEnter2D uses that
 * limit to decide whether a passing Person stops, and MakePizza settles the order when a customer
 * is served. The money, recipe and stock fields are static, so other scripts read and change them,
 * and Stand2 takes logoNew from this component.
 */
using UnityEngine;
using System;

public class Stand : MonoBehaviour {
	
	/// <summary>
	/// Base stopping chance in percent, before Update applies recipe error, price and reputation.
	/// </summary>
	float originalChance = 70.0f;
	/// <summary>
	/// Update overwrites this every frame, so the starting value only matters before the first
	/// Update.
	/// </summary>
	float chanceLimit = 25.0f;
	
	public static float money = 15.0f;
	public static float totalMoney = 15.0f;
	public static float pizzaPrice = 3.0f;
	public static float reputation = 0.0f;
	float chance;
	public static float chanceBonus = 0;
	public static int sales;
	
	public static int perfIng1;
	public static int perfIng2;
	public static int perfIng3;
	public static int perfIng4;
	
	/// <summary>
	/// Per-pizza recipe, indexed 1 to 4 as pepperoni, tomatoes, dough and cheese, matching the
	/// GUIElements.perfIngs labels; MakePizza deducts these amounts from ingCount.
	/// </summary>
	public static int[] ing;
	/// <summary>
	/// Ingredient stock, using the same 1-to-4 indexing as ing.
	/// </summary>
	public static int[] ingCount;
	
	
	/// <summary>
	/// Scratch buffer for QuickSort; only the first three slots are filled.
	/// </summary>
	int[] perfIngSort = new int[10];
	
	public TextMesh[] ingText = new TextMesh[5];
	public TextMesh[] ingText2 = new TextMesh[5];
	public TextMesh priceText;
	public GameObject nerdPrefab;
	public GameObject beautyPrefab;
	public GameObject standGreen;
	public GameObject standPink;
	
	GameObject stand1;
	GameObject stand2;
	GameObject character;
	GameObject enemy;
	
	public static GameObject hero;
	public static GameObject heroStand;
	
	public static GameObject enemy2;
	public static GameObject enemyStand;
	
	public Sprite logoNew;
	
	public TextMesh hud1, hud2, hud3, hud4;
	
	public static bool hideEnemyStand;
	public static bool hideHeroStand;

	void Start()
	{
		
		// timeScale is global, so this undoes any pause carried over from before the scene
		// started.
		Time.timeScale = 1.0f;
		
		
		if(PlayerPrefs.HasKey("Saved"))
		{
			money = PlayerPrefs.GetFloat("Stand-money");
			totalMoney = PlayerPrefs.GetFloat("Stand-totalMoney");
			reputation = PlayerPrefs.GetFloat("Stand-reputation");
			sales = PlayerPrefs.GetInt("Stand-sales");
			pizzaPrice = PlayerPrefs.GetFloat("Stand-pizzaPrice");
		}
		else
		{
			money = 15.0f;
			totalMoney = 15.0f;
			reputation = 0;
			pizzaPrice = 3.0f;
			sales = 0;
			
			PlayerPrefs.SetFloat("Stand-money", money);
			PlayerPrefs.SetFloat("Stand-totalMoney", totalMoney);
			PlayerPrefs.SetFloat("Stand-reputation", reputation);
			PlayerPrefs.SetInt("Stand-sales", sales);
			PlayerPrefs.SetFloat("Stand-pizzaPrice", pizzaPrice);
		}
		
		if(PlayerPrefs.HasKey("Saved"))
		{
			perfIng1 = PlayerPrefs.GetInt("perfIng1");
			perfIng2 = PlayerPrefs.GetInt("perfIng2");
			perfIng3 = PlayerPrefs.GetInt("perfIng3");
			perfIng4 = PlayerPrefs.GetInt("perfIng4");
		}
		else
		{
			// Integer Random.Range excludes its upper bound, so the three cut points fall in 5–8,
			// 9–12 and 13–16. After sorting, the gaps between them split 20 into four amounts; for
			// example 7, 10 and 14 give 7, 3, 4 and 6.
			perfIng1 = UnityEngine.Random.Range(5, 9);
			perfIng2 = UnityEngine.Random.Range(9, 13);
			perfIng3 = UnityEngine.Random.Range(13, 17);
			perfIngSort[0] = perfIng1;
			perfIngSort[1] = perfIng2;
			perfIngSort[2] = perfIng3;
			QuickSort(0, 2);
			perfIng1 = perfIngSort[0];
			perfIng2 = perfIngSort[1] - perfIngSort[0];
			perfIng3 = perfIngSort[2] - perfIngSort[1];
			perfIng4 = 20 - perfIngSort[2];
			
			print(perfIng1+" "+perfIng2+" "+perfIng3+" "+perfIng4);
			
			PlayerPrefs.SetInt("perfIng1", perfIng1);
			PlayerPrefs.SetInt("perfIng2", perfIng2);
			PlayerPrefs.SetInt("perfIng3", perfIng3);
			PlayerPrefs.SetInt("perfIng4", perfIng4);
		}
		
		GUIElements.perfIngs[1] = perfIng1+" pepperoni!";
		GUIElements.perfIngs[2] = perfIng2+" tomatoes!";
		GUIElements.perfIngs[3] = perfIng3+" dough!";
		GUIElements.perfIngs[4] = perfIng4+" cheese!";
		
		// The length is 5 so that indices 1 to 4 line up with the ingredient numbering; index 0
		// stays zero.
		ing = new int[5];
		
		if(PlayerPrefs.HasKey("Saved"))
		{
			ing[1] = PlayerPrefs.GetInt("ing1");
			ing[2] = PlayerPrefs.GetInt("ing2");
			ing[3] = PlayerPrefs.GetInt("ing3");
			ing[4] = PlayerPrefs.GetInt("ing4");
		}
		else
		{
			ing[1] = 5;
			ing[2] = 5;
			ing[3] = 5;
			ing[4] = 5;
		}
		
		ingCount = new int[5];
		
		if(PlayerPrefs.HasKey("Saved"))
		{
			ingCount[1] = PlayerPrefs.GetInt("ingCount1");
			ingCount[2] = PlayerPrefs.GetInt("ingCount2");
			ingCount[3] = PlayerPrefs.GetInt("ingCount3");
			ingCount[4] = PlayerPrefs.GetInt("ingCount4");
		}
		else
		{
			ingCount[1] = 10;
			ingCount[2] = 10;
			ingCount[3] = 10;
			ingCount[4] = 10;
		}

		
		// Any value other than "Nerd", including a missing key, gives the player the beauty
		// character and the pink stand.
		if(PlayerPrefs.GetString("Pick") == "Nerd")
		{
			character = nerdPrefab;
			enemy = beautyPrefab;
			stand1 = standGreen;
			stand2 = standPink;
		}
		else
		{
			character = beautyPrefab;
			enemy = nerdPrefab;
			stand2 = standGreen;
			stand1 = standPink;
		}
		
		hero = Instantiate(character, new Vector3(0, 0.45f, 0.9f), character.transform.rotation) as GameObject;
		heroStand = Instantiate(stand1, new Vector3(0, 1.0f, 0.66f), stand1.transform.rotation) as GameObject;
		
		// The rival spawns around x = 15, the second camera position that Swipe moves to.
		enemy2 = Instantiate(enemy, new Vector3(15.0f, -14.55f, 0.9f), character.transform.rotation) as GameObject;
		enemyStand = Instantiate(stand2, new Vector3(15.0f, -14.0f, 0.66f), stand1.transform.rotation) as GameObject;
	}
	
	void Update(){
		
		// One-shot flags set by other scripts; Stand2 sets hideEnemyStand on its fifth upgrade.
		// Clearing the flag first means the renderer is switched off once per request.
		if(hideEnemyStand)
		{
			hideEnemyStand = false;
			enemyStand.GetComponent<Renderer>().enabled = false;
		}
		
		if(hideHeroStand)
		{
			hideHeroStand = false;
			heroStand.GetComponent<Renderer>().enabled = false;
		}
		
		hud1.text = ingCount[1].ToString();
		hud2.text = ingCount[2].ToString();
		hud3.text = ingCount[3].ToString();
		hud4.text = ingCount[4].ToString();
		
		// A stock of 10 or less shows red, and anything above shows green.
		if(ingCount[1] <= 10)
		{
			hud1.color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
		}
		else
		{
			hud1.color = new Color(0.36f, 1.0f, 0.0f, 1.0f);
		}
		
		if(ingCount[2] <= 10)
		{
			hud2.color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
		}
		else
		{
			hud2.color = new Color(0.36f, 1.0f, 0.0f, 1.0f);
		}
		
		if(ingCount[3] <= 10)
		{
			hud3.color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
		}
		else
		{
			hud3.color = new Color(0.36f, 1.0f, 0.0f, 1.0f);
		}
		
		if(ingCount[4] <= 10)
		{
			hud4.color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
		}
		else
		{
			hud4.color = new Color(0.36f, 1.0f, 0.0f, 1.0f);
		}
		
		for(int i = 1; i < 5; i++)
		{
			ingText[i].text = ing[i].ToString();
			ingText2[i].text = ingCount[i].ToString();
		}
		priceText.text = "$"+Price.tempPrice.ToString("F1");
		
		// Each unit the recipe is off from the perfect one costs one percentage point, each unit
		// of price costs 6.5 points, and reputation adds half its value. Example: no bonus, zero
		// reputation, exact recipe and price 3 give 70 - 19.5 = 50.5.
		chanceLimit = chanceBonus + originalChance + reputation/2.0f - (Mathf.Abs(ing[1] - perfIng1) + Mathf.Abs(ing[2] - perfIng2) + Mathf.Abs(ing[3] - perfIng3) + Mathf.Abs(ing[4] - perfIng4)) - pizzaPrice * 6.5f;
		
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		
		if(coll.name == "Person")
		{
			
			// The float roll spans 0 to 100, so a limit of 0 or less stops nobody and a limit
			// above 100 stops everyone.
			chance = UnityEngine.Random.Range(0f, 100f);
			if(chance < chanceLimit)
			{
				coll.GetComponent<Person>().shouldIStop = true;
				// The stop point is a random offset within 1.5 units of the stand at x = 0.
				coll.GetComponent<Person>().stopPos = UnityEngine.Random.Range(-1.5f, 1.5f);
				coll.GetComponent<Person>().stand = gameObject;
			}
		}
		
	}
	
	public void MakePizza(Transform customer){
		
		bool pizzaPossible = true;
		
		// All four stocks are checked before any is deducted, so a shortage leaves the stock
		// untouched.
		for(int i = 1; i < 5; i++)
		{
			if(ingCount[i] - ing[i] < 0)
			{
				pizzaPossible = false;
			}
		}
		if(pizzaPossible)
		{
			// Invoke calls the method by name after 0.2 seconds.
			Invoke("PlaySoundForPurchase", 0.2f);
			
			for(int i = 1; i < 5; i++)
			{
				ingCount[i] -= ing[i];
			}
			reputation++;
			// Reputation stays within 0 to 300, which caps its chanceLimit contribution at 150.
			reputation = Mathf.Clamp(reputation, 0.0f, 300.0f);
			money += pizzaPrice;
			totalMoney += pizzaPrice;
			
			sales++;
			
			// Only direct children named "coin" receive the "bought" trigger.
			foreach(Transform t in customer)
			{
				if(t.name == "coin")
				{
					t.gameObject.GetComponent<Animator>().SetTrigger("bought");
					
				}
			}
			
			if(Social.localUser.authenticated)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, delegate(bool success2){});
			}
		}
		else{
			// A failed order costs one reputation point and shows the customer's "unhappy" child.
			reputation--;
			reputation = Mathf.Clamp(reputation, 0.0f, 300.0f);
			foreach(Transform t in customer)
			{
				if(t.name == "unhappy")
				{
					t.gameObject.GetComponent<Renderer>().enabled = true;
					
				}
			}
		}
	}
	
	void PlaySoundForPurchase(){
		
		// The camera x is compared exactly. Swipe parks the camera at exactly 0 over this stand,
		// so the sound plays only while this stand is in view.
		if(!SoundEffects.muted && Camera.main.transform.position.x == 0.0f)
		{
					
			Camera.main.GetComponent<SoundEffects>().SoundTheyBuy();
		}
		
	}
	/// <summary>
	/// Sorts perfIngSort ascending in place between indices levi and desni, using the last element
	/// as pivot. i moves right past smaller values, j moves left past values not below the pivot,
	/// and out-of-place pairs are swapped. The pivot is then swapped into slot i, and each side is
	/// sorted recursively.
	/// </summary>
	void QuickSort(int levi, int desni)
	{
		if (levi < desni)
		{
			int pivot = perfIngSort[desni];
			int i = levi;
			int j = desni;
			
			while (i != j)
			{
				while (perfIngSort[i] < pivot) i++;
				while (perfIngSort[j] >= pivot && i < j) j--;
				if (i < j)
				{
					int p = perfIngSort[i];
					perfIngSort[i] = perfIngSort[j];
					perfIngSort[j] = p;
				}
			}
			
			int pom = perfIngSort[i];
			perfIngSort[i] = perfIngSort[desni];
			perfIngSort[desni] = pom;
			
			QuickSort(levi, i - 1);
			QuickSort(i + 1, desni);	
		}
	}
}
