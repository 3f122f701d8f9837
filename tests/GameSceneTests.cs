using UnityEngine;
using Xunit;

public class GameSceneTests {

	static float CameraX () {
		return Camera.main.transform.position.x;
	}

	[Fact]
	public void NewGameOpensTheGameSceneAsTheChosenCharacterOnlyAfterPlay () {
		Game.Start();
		Assert.DoesNotContain("scene 1", Game.Run("click Nerd", "wait 0.1"));
		Game.Run("click playBtn", "wait 1", "hover Nerd");
		Assert.True(Game.Get<Animator>("Nerd").GetBool("white"));
		Game.Run("hover Beauty");
		Assert.False(Game.Get<Animator>("Nerd").GetBool("white"));
		Assert.True(Game.Get<Animator>("Beauty").GetBool("white"));

		Assert.Contains("scene 1", Game.Run("click Beauty"));
		Assert.Equal("Beauty(Clone)", Stand.hero.name);
		Assert.Equal("Nerd(Clone)", Stand.enemy2.name);
		Assert.Equal(GameObject.Find("Stand").GetComponent<GUIElements>().cBeauty, Game.Get<TextMesh>("daySummary/summaryMoney").color);
		Assert.True(Game.Get<Animator>("Scenery/birds").GetBool("opt"));
	}

	[Fact]
	public void TheGuideLeadsThroughTheRivalAndEachMenuToOpenForBusiness () {
		Game.NewGame("Nerd");
		Game.Run("click Ingredients", "wait 0.3");
		Assert.Equal("", Buttons.opened);
		Game.Run("key RightArrow", "wait 1.5");
		Assert.Equal(2, Guide.guideCounter);
		Assert.Equal(15, CameraX());
		Game.Run("swipe left", "wait 1.5");
		Assert.Equal(15, CameraX());
		Game.Run("click", "key LeftArrow", "wait 1.5");
		Assert.Equal(4, Guide.guideCounter);
		Assert.Equal(0, CameraX());
		Game.Run("click Price", "click Ingredients", "wait 0.3", "click x_off");
		Assert.Equal(5, Guide.guideCounter);
		Game.Run("click", "click Price", "wait 0.3", "click x_offPrice");
		Assert.Equal(7, Guide.guideCounter);
		Game.Run("click Upgrade", "wait 0.3", "click x_off2", "click Ads", "wait 0.3", "click x_off3");
		Assert.Equal("Good luck Brains!", Game.Text("guideText"));
		Assert.Null(GameObject.Find("Skip_button"));

		Game.Run("wait 0.3", "click openForBusiness", "wait 0.1");
		Assert.True(GUIElements.day);
		Assert.Null(GameObject.Find("GuideWoman"));
	}

	[Fact]
	public void SkipStartsTheFirstDayAtOnce () {
		Game.FirstDay();
		Assert.True(GUIElements.day);
		Assert.True(Guide.guideDone);
		Assert.Null(GameObject.Find("GuideWoman"));
	}

	[Fact]
	public void KeysAndSwipesMoveTheViewToTheRivalAndBack () {
		Game.FirstDay();
		Game.Run("key D", "wait 1.5");
		Assert.Equal(15, CameraX());
		Game.Run("key LeftArrow", "wait 1.5");
		Assert.Equal(0, CameraX());
		Game.Run("swipe right", "wait 1.5");
		Assert.Equal(15, CameraX());
		Game.Run("swipe left", "wait 1.5");
		Assert.Equal(0, CameraX());
		Game.Run("swipe right", "wait 0.1", "swipe left", "wait 1.5");
		Assert.Equal(15, CameraX());
	}

	[Fact]
	public void IngredientsChangeTheRecipeWithinZeroToTenAndBuyTenAtATimeUpTo99 () {
		Game.FirstDay();
		Game.Run("click Ingredients", "wait 0.3");
		for (int i = 0; i < 6; i++) Game.Run("click ing1u", "click ing2d");
		Game.Run("click ing3u");
		for (int i = 0; i < 9; i++) Game.Run("click buy4Btn");
		Assert.Equal(new[] { 10, 0, 6, 5 }, Stand.ing[1..]);
		Assert.Equal("10", Game.Text("ingText1"));
		Assert.Equal(99, Stand.ingCount[4]);
		Assert.Equal("99", Game.Text("hud4"));
		Assert.Equal("99", Game.Text("ingStock4"));
		Assert.Equal(15 - 8.9f, Stand.money, 3);
	}

	[Fact]
	public void PriceArrowsChangeTheShownPriceWhichConfirmMakesThePizzaPrice () {
		Game.FirstDay();
		Game.Run("click Price", "wait 0.3", "click priceUp", "click priceUp", "wait 0.1");
		Assert.Equal("$3.2", Game.Text("priceText"));
		Game.Run("click x_offPrice");
		Assert.Equal(3, Stand.pizzaPrice);

		Game.Run("wait 0.3", "click Price", "wait 0.3", "click priceDown", "click y_offPrice");
		Assert.Equal(2.9f, Stand.pizzaPrice, 3);
		Game.Run("click Price", "wait 0.3");
		for (int i = 0; i < 80; i++) Game.Run("click priceUp");
		Assert.Equal(10, Price.tempPrice);
		for (int i = 0; i < 110; i++) Game.Run("click priceDown");
		Assert.Equal(0, Price.tempPrice);
	}

	[Fact]
	public void UpgradesAreBoughtThroughTheirDialogOrRefusedForTooLittleMoney () {
		Game.FirstDay();
		Game.Run("click Upgrade", "wait 0.3", "click 1u", "wait 0.3");
		Assert.Equal("Are you sure you want\nto buy a chef's hat?", Game.Text("Dialogue_menu_text"));
		Game.Run("click Dialogue_menu/x_upg_x", "wait 0.3");
		Assert.Equal(0, Game.ScaleX("Dialogue_menu"));
		Assert.Equal(15, Stand.money);

		Assert.Contains("sound: youBuy", Game.Run("click 1u", "wait 0.3", "click Dialogue_menu/x_upg_y", "wait 0.3"));
		Assert.Equal(10, Stand.money);
		Assert.Equal("bought", Game.Text("1uText"));
		Assert.True(Game.Get<Renderer>("Stand/Hat").enabled);
		Assert.Equal(2, Stand.chanceBonus);

		Assert.Contains("sound: error", Game.Run("click 3u", "wait 0.3"));
		Assert.Equal(0, Game.ScaleX("Dialogue_menu"));
	}

	[Fact]
	public void AdsAreBoughtThroughTheirDialogAndBringCustomers () {
		Game.FirstDay();
		Game.Run("click Ads", "wait 0.3", "click ad1", "wait 0.3");
		Assert.Equal("Would you like to buy\na newspaper ad for\n5 days?", Game.Text("Dialogue_menu2_text"));
		Game.Run("click Dialogue_menu2/x_upg_y", "wait 0.3");
		Assert.Equal(10, Stand.money);
		Assert.Equal("bought", Game.Text("1aText"));
		Assert.Equal(10, PeopleGenerator.numOfCustomers);

		Assert.Contains("sound: error", Game.Run("click ad3", "wait 0.3"));
		Assert.Equal(0, Game.ScaleX("Dialogue_menu2"));
	}

	[Fact]
	public void HelpOpensAndCloses () {
		Game.FirstDay();
		Game.Run("click Help", "wait 0.3");
		Assert.Equal(1.25f, Game.ScaleX("Help_menu"));
		Game.Run("click x_off_help", "wait 0.3");
		Assert.Equal(0, Game.ScaleX("Help_menu"));
	}

	[Fact]
	public void TheQuitDialogStopsTimeAndCancelsOrGoesToTheMainMenu () {
		Game.FirstDay();
		Game.Run("click mainMenu", "wait 0.3");
		Assert.Equal(0, Time.timeScale);
		Game.Run("click QuitMenu/quit_x", "wait 0.3");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Game.ScaleX("QuitMenu"));
		Assert.Contains("scene 0", Game.Run("click mainMenu", "wait 0.3", "click quit_y"));
	}

	[Fact]
	public void InGameMuteButtonsSwapSpritesPauseTheStallMusicAndAreKept () {
		Game.FirstDay();
		Game.Run("click muteSoundEffects");
		Assert.Equal("mutedSE2", Game.Sprite("muteSoundEffects"));
		Assert.Equal(1, PlayerPrefs.GetInt("muted"));
		Assert.DoesNotContain("sound:", Game.Run("click Help"));

		Assert.Contains("music: Stand pause", Game.Run("click muteMusic"));
		Assert.Equal("mutedM2", Game.Sprite("muteMusic"));
		Assert.Equal(1, PlayerPrefs.GetInt("mutedMusic"));
		Assert.Contains("music: Stand play", Game.Run("click muteMusic"));
		Assert.Equal(0, PlayerPrefs.GetInt("mutedMusic"));

		// music muted on the menu stays muted in the game scene
		Game.Start();
		Assert.DoesNotContain("music: Stand play", Game.Run("click muteMusic", "click playBtn", "wait 1", "click Nerd", "wait 0.1"));
	}
}
