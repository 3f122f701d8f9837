using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DayTests {

	static bool Any (string name, Func<GameObject, bool> test) {
		return Engine.Objects.Any(o => o.name == name && test(o));
	}

	[Fact]
	public void ThePlayersStallSellsWhileTheStockLastsThenCustomersLeaveUnhappy () {
		Game.FirstDay();
		Game.Run("click Ingredients", "wait 0.3");
		for (int i = 0; i < 5; i++) Game.Run("click ing1u", "click ing2u", "click ing3u", "click ing4u");
		Game.Run("click x_off");
		Game.PlayUntil(() => Stand.sales == 1);
		Assert.Equal(new[] { 0, 0, 0, 0 }, Stand.ingCount[1..]);
		Assert.Equal(18, Stand.money);
		Assert.Equal(18, Stand.totalMoney);
		Assert.Equal(1, Stand.reputation);
		Assert.True(Any("coin", o => o.GetComponent<Animator>().GetBool("bought")));

		Game.PlayUntil(() => Any("unhappy", o => o.GetComponent<Renderer>().enabled));
		Assert.Equal(0, Stand.reputation);
		Assert.Equal(1, Stand.sales);
		Assert.Equal(18, Stand.money);
	}

	[Fact]
	public void TheRivalSellsRaisesItsPriceAndBuysUpgradesAndAds () {
		Game.FirstDay();
		Assert.True(Game.Get<Renderer>("Stand2/Hat").enabled);
		Assert.Equal(6, Stand2.adsCount[0]);
		Assert.Equal(10, PeopleGenerator2.numOfCustomers);
		Game.PlayUntil(() => Stand2.sales >= 5);
		Game.Run("wait 0.02");
		Assert.Equal(2.9f, Stand2.pizzaPrice, 3);
	}

	[Fact]
	public void TheEndOfADayIsSavedAndSummedUpAndAClickStartsTheNext () {
		Game.FirstDay();
		Game.Run("click Ads", "wait 0.3", "click ad1", "wait 0.3", "click Dialogue_menu2/x_upg_y", "wait 0.3", "click x_off3");
		Game.Run("wait 60");
		Assert.False(GUIElements.day);
		Assert.Equal("yes", PlayerPrefs.GetString("contAllowed"));
		Assert.Equal(2, PlayerPrefs.GetInt("dayNumber"));
		Assert.Equal(Stand.money, PlayerPrefs.GetFloat("Stand-money"));
		Assert.Equal(1.5f, Game.ScaleX("daySummary"));
		Assert.Equal(Stand.sales.ToString(), Game.Text("summarySales"));
		Assert.Equal(Stand2.sales.ToString(), Game.Text("summarySales2"));
		Assert.Equal("$" + Stand.totalMoney.ToString("F2"), Game.Text("summaryTotal"));
		Assert.Equal("$" + Stand2.totalMoney.ToString("F2"), Game.Text("summaryTotal2"));
		Assert.Equal("29days remaining", Game.Text("dayCountdown"));
		Assert.Equal("", Game.Text("debtText"));
		Assert.Equal("5d left", Game.Text("1aText"));

		Game.Run("wait 1", "click", "wait 0.1");
		Assert.True(GUIElements.day);
		Assert.Equal("Day 2", Game.Text("dayCounter"));
		Assert.True(Game.ScaleX("dayBar") > 6.6f);
		Assert.Equal(0, Game.ScaleX("daySummary"));

		string days = Game.PlayUntil(() => Game.Text("1aText") == "$5");
		Assert.Equal(6, GUIElements.dayNumber);
		Assert.Equal(9, PeopleGenerator.numOfCustomers);
		Assert.Equal(9, PlayerPrefs.GetInt("numOfCustomers"));
		Assert.False(Game.Get<Renderer>("1ab").enabled);
		Assert.Single(days.Split('\n'), line => line == "portal: ad break");
	}

	[Fact]
	public void AfterDay30ThePodiumShowsTheWinnerAndMenuFinalLeadsBack () {
		Game.FirstDay();
		Game.Run("wait 61", "click", "wait 1");
		PlayerPrefs.SetInt("dayNumber", 30);
		Game.Run("click mainMenu", "wait 0.5", "click quit_y", "wait 0.5", "click continueBtn", "wait 0.5", "click openForBusiness", "wait 61");
		Assert.Equal("0days remaining", Game.Text("dayCountdown"));
		float player = Stand.totalMoney, rival = Stand2.totalMoney;

		Assert.Contains("scene 2", Game.Run("click", "wait 2"));
		Assert.Equal("$" + player.ToString("F2"), Game.Text("score1"));
		Assert.Equal("$" + rival.ToString("F2"), Game.Text("score2"));
		Assert.Equal(player >= rival ? "congratulations" : "badLuck", Game.Sprite("congratulations"));
		Assert.Contains("scene 0", Game.Run("click menuFinal"));
		Assert.Equal("contBW", Game.Sprite("continueBtn"));
	}

	[Fact]
	public void ASecondDayEndInDebtEndsTheGame () {
		Game.Continue(() => { PlayerPrefs.SetFloat("Stand-money", -50); PlayerPrefs.SetInt("chefTime1", 0); });
		Game.Run("wait 61");
		Assert.Equal("You're in DEBT", Game.Text("debtText"));
		Assert.DoesNotContain("scene 2", Game.Run("click", "wait 61", "click money"));
		Assert.Contains("scene 2", Game.Run("wait 2"));
		Assert.Equal("DEBT", Game.Text("score1"));
		Assert.Equal("badLuck", Game.Sprite("congratulations"));
	}

	[Fact]
	public void TheChefStopsTimeAndForThreeDollarsTellsHowMuchOfAnIngredient () {
		Game.Continue(() => PlayerPrefs.SetInt("chefTime1", 2));
		Game.PlayUntil(() => Time.timeScale == 0);
		Assert.Equal(1.25f, Game.ScaleX("ChefEvent"));
		float money = Stand.money;
		Game.Run("click ChefEvent/yBtn");
		Assert.Equal(money - 3, Stand.money, 3);
		Assert.Matches(@"^You should use \d+ (pepperoni|tomatoes|dough|cheese)!$", Game.Text("chefText"));

		Game.Run("click nBtn", "wait 0.5");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Game.ScaleX("ChefEvent"));
	}

	[Fact]
	public void TheThiefForFiveDollarsPeltsTheRivalWithTomatoes () {
		Game.Continue(() => { PlayerPrefs.SetInt("thiefTime1", 2); PlayerPrefs.SetInt("chefTime1", 0); });
		Game.PlayUntil(() => Time.timeScale == 0);
		float money = Stand.money;
		Game.Run("click ThiefEvent/yBtn2");
		Assert.Equal(money - 5, Stand.money, 3);
		Assert.True(Game.Get<Renderer>("Tomatoes").enabled);
		Assert.Equal(10, Stand2.tomatoChance);
		Assert.Equal(3, GUIElements.tomatoDays);

		Game.Run("click nBtn2", "wait 0.5");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Game.ScaleX("ThiefEvent"));
	}

	[Fact]
	public void ContinueRestoresTheSavedDayInANewRun () {
		File.Delete("PlayerPrefs.json");
		Game.Launch("click playBtn\nwait 1\nclick Nerd\nwait 0.1\nclick Skip_button\nclick Ingredients\nwait 0.3\nclick ing1u\nclick buy2Btn\nclick x_off\n"
			+ "click Price\nwait 0.3\nclick priceUp\nclick y_offPrice\nclick Upgrade\nwait 0.3\nclick 1u\nwait 0.3\nclick Dialogue_menu/x_upg_y\nclick x_off2\n"
			+ "click Ads\nwait 0.3\nclick ad1\nwait 0.3\nclick Dialogue_menu2/x_upg_y\nclick x_off3\nwait 61\n");
		PlayerPrefs.SetString("Upg2", "yes");
		PlayerPrefs.Save("PlayerPrefs.json");
		float money = Stand.money, price = Stand.pizzaPrice;
		int[] ing = (int[])Stand.ing.Clone(), stock = (int[])Stand.ingCount.Clone();

		Assert.Contains("[continueBtn: cont]", Game.Launch("show\nclick continueBtn\nwait 0.5\n"));
		Assert.Equal("Day 2", Game.Text("dayCounter"));
		Assert.Equal(money, Stand.money);
		Assert.Equal(3.1f, price, 3);
		Assert.Equal(price, Stand.pizzaPrice);
		Assert.Equal(6, ing[1]);
		Assert.Equal(ing, Stand.ing);
		Assert.Equal(stock, Stand.ingCount);
		Assert.Equal("bought", Game.Text("1uText"));
		Assert.Equal("bought", Game.Text("2uText"));
		Assert.True(Game.Get<Renderer>("Stand/Hat").enabled);
		Assert.Equal("5d left", Game.Text("1aText"));
		File.Delete("PlayerPrefs.json");
	}
}
