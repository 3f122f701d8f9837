// The game's four scenes, built in code in place of Unity's scene files: only the objects, components
// and field values that the scripts look up. Art and sound are empty named placeholders.
using UnityEngine;

/// <summary>
/// Scene builders handed to Engine.Start; each one creates its objects in order and wires the
/// scripts' fields directly, so a field that is never assigned here stays at its default.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Takes a scene index; 0 to 3 each build one scene, and any other index builds nothing. The
	/// tests are separate ifs rather than an else chain, but since the indexes differ at most one
	/// runs.
	/// </summary>
	public static void Build (int level) {
		if (level == 0) MainMenuScene();
		if (level == 1) GameScene();
		if (level == 2) PodiumScene();
		if (level == 3) CreditsScene();
	}

	/// <summary>
	/// Creates a named object, attaches it under the parent when one is given, then sets
	/// localPosition, so x, y and z are relative to that parent; with no parent, as for Stand2 at
	/// (15, -15), they place the object itself.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// With shown false the SpriteRenderer starts disabled, as for the stall parts and upgrade
	/// markers. A sprite is set only when a name is passed; otherwise it stays null and
	/// Program.Show lists the object without a sprite name.
	/// </summary>
	static GameObject Shape (string name, GameObject parent = null, bool shown = true, string sprite = null) {
		GameObject go = Obj(name, parent);
		SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
		renderer.enabled = shown;
		if (sprite != null) renderer.sprite = Art(sprite);
		return go;
	}

	/// <summary>
	/// A shown Shape plus a BoxCollider; every object that gets a click script in these scenes is
	/// built through here.
	/// </summary>
	static GameObject Button (string name, GameObject parent = null, string sprite = null) {
		GameObject go = Shape(name, parent, true, sprite);
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>
	/// Returns the TextMesh rather than the object, because the callers store it straight into text
	/// fields such as Stand.hud1 or Guide.guideText. The MeshRenderer is what Program.Show checks
	/// for enabled before printing the text.
	/// </summary>
	static TextMesh Text (string name, GameObject parent = null) {
		GameObject go = Obj(name, parent);
		go.AddComponent<MeshRenderer>();
		return go.AddComponent<TextMesh>();
	}

	/// <summary>
	/// The material colour is black with the given alpha: 0 for the game's fade quads, which start
	/// clear, and 1 for stripes, the podium's fadeQuad2 and the summary's rep bars.
	/// </summary>
	static GameObject Quad (string name, float alpha, GameObject parent = null) {
		GameObject go = Obj(name, parent);
		go.AddComponent<MeshRenderer>().material.color = new Color(0, 0, 0, alpha);
		return go;
	}

	/// <summary>
	/// Sets x and y scale to 0 and keeps z at 1. It returns the same object so the call can wrap a
	/// builder inline.
	/// </summary>
	static GameObject Zero (GameObject go) {
		go.transform.localScale = new Vector3(0, 0, 1);
		return go;
	}

	/// <summary>
	/// Each call makes a new Sprite, so two Art("chef") calls give distinct objects that only share
	/// a name; the loops below create one set per button.
	/// </summary>
	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	static GameObject Animated (GameObject go) {
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>
	/// The camera sits at z = -10 and carries SoundCreate; this scene's click sound lives on the
	/// Sounds object instead.
	/// </summary>
	static void MainMenuScene () {
		GameObject camera = Obj("Main Camera", null, 0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<SoundCreate>();

		GameObject playBtn = Button("playBtn", null, "play"), continueBtn = Button("continueBtn", null, "cont");
		GameObject credits = Button("credits", null, "credits"), moreGames = Button("moreGames", null, "moreGames");
		GameObject nerd = Animated(Button("Nerd")), beauty = Animated(Button("Beauty"));
		// Credits and moreGames get CreditsBtns rather than MainMenuButton, though credits is
		// still passed to each MainMenuButton as guideBtn.
		credits.AddComponent<CreditsBtns>();
		moreGames.AddComponent<CreditsBtns>();
		GameObject logo = Shape("logo"), select = Shape("select"), stripes = Quad("stripes", 1);
		GameObject textNerd = Zero(Shape("textNerd")), textBeauty = Zero(Shape("textBeauty"));
		GameObject shadow1 = Shape("shadow1"), shadow2 = Shape("shadow2");
		// All four of these clickable objects get their own MainMenuButton, wired to the same
		// shared objects, so whichever one is clicked can reach all the others.
		foreach (GameObject button in new[] { playBtn, continueBtn, nerd, beauty }) {
			MainMenuButton m = button.AddComponent<MainMenuButton>();
			m.playBtn = playBtn; m.guideBtn = credits; m.continueBtn = continueBtn; m.moregamesBtn = moreGames;
			m.logo = logo; m.select = select; m.nerd = nerd; m.beauty = beauty;
			m.textNerd = textNerd; m.textBeauty = textBeauty; m.shadow1 = shadow1; m.shadow2 = shadow2; m.stripes = stripes;
			m.clickSound = Clip("click"); m.cont = Art("cont"); m.contBW = Art("contBW");
		}

		// the persistent sound objects and mute buttons, made once by MuteMM
		GameObject muteBtns = Obj("muteBtns");
		// Both mute buttons are children of muteBtns, so they are carried along when that object
		// is given to Engine.Prefab below.
		foreach (string name in new[] { "muteSoundEffects", "muteMusic" }) {
			MuteMM mute = Button(name, muteBtns).AddComponent<MuteMM>();
			mute.mutedSE = Art("mutedSE"); mute.mutedSE2 = Art("mutedSE2"); mute.mutedM = Art("mutedM"); mute.mutedM2 = Art("mutedM2");
		}
		GameObject sounds = Obj("Sounds"), sounds2 = Obj("Sounds2");
		sounds.AddComponent<AudioSource>();
		sounds.AddComponent<SoundsMM>().click = Clip("click");
		sounds2.AddComponent<AudioSource>();
		MuteMM maker = Obj("soundMaker").AddComponent<MuteMM>();
		// The MuteMM on soundMaker receives whatever Engine.Prefab returns for muteBtns, Sounds
		// and Sounds2, all of which are built above.
		maker.muteBtns = Engine.Prefab(muteBtns);
		maker.soundObject = Engine.Prefab(sounds);
		maker.soundObject2 = Engine.Prefab(sounds2);

		Button("SpilLogo").AddComponent<SpilLogoScript>();
		Obj("SpilGamesAPI").AddComponent<SpilGamesAPI>();
	}

	/// <summary>
	/// Both buttons use CreditsBtns, and this moreGames button has the same name and sprite as the
	/// main menu's.
	/// </summary>
	static void CreditsScene () {
		Button("back").AddComponent<CreditsBtns>();
		Button("moreGames", null, "moreGames").AddComponent<CreditsBtns>();
		Obj("SpilGamesAPI").AddComponent<SpilGamesAPI>();
	}

	static void PodiumScene () {
		GameObject camera = Obj("Main Camera", null, 0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		// Here the click sound comes from the camera itself, which carries both the AudioSource
		// and the SoundsMM.
		camera.AddComponent<SoundsMM>().click = Clip("click");
		GameObject podiumObj = Obj("Podium");
		Podium podium = podiumObj.AddComponent<Podium>();
		podium.char1 = Animated(Shape("char1", podiumObj));
		podium.char2 = Animated(Shape("char2", podiumObj));
		podium.badLuck = Art("badLuck");
		// Congratulations is a shown object with its sprite, while badLuck is only a sprite and
		// has no object of its own.
		podium.congratulations = Shape("congratulations", null, true, "congratulations");
		podium.score1 = Text("score1");
		podium.score2 = Text("score2");
		podium.trophy = Obj("trophy", null, 3.75f);
		podium.fadeQuad2 = Quad("fadeQuad2", 1);
		Button("menuFinal").AddComponent<CreditsBtns>();
	}

	/// <summary>
	/// The camera is raised to y = 1.36. It holds SoundEffects, which Price reaches through
	/// Camera.main; in this engine that is the first active object with a Camera, so the scene
	/// keeps just one.
	/// </summary>
	static void GameScene () {
		GameObject camera = Obj("Main Camera", null, 0, 1.36f, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		SoundEffects effects = camera.AddComponent<SoundEffects>();
		effects.dayOver = Clip("dayOver"); effects.error = Clip("error"); effects.theyBuy = Clip("theyBuy");
		effects.youBuy = Clip("youBuy"); effects.click1 = Clip("click1"); effects.click2 = Clip("click2");
		Guide guide = camera.AddComponent<Guide>();
		Swipe swipe = camera.AddComponent<Swipe>();
		GameObject fadeQuad = Quad("fadeQuad", 0), fadeQuad2 = Quad("fadeQuad2", 0), fadeLayer = Quad("fadeLayer", 0);

		// the five menu buttons, their menus (scaled to zero until opened) and the buttons that close them
		GameObject ingMenu = Zero(Obj("Ingredients_menu")), priceMenu = Zero(Obj("Price_menu")), upgMenu = Zero(Obj("Upgrade_menu"));
		GameObject adsMenu = Zero(Obj("Ads_menu")), helpMenu = Zero(Obj("Help_menu"));
		GameObject ingBtn = Button("Ingredients", null, "btn1bw"), priceBtn = Button("Price", null, "btn2bw");
		GameObject upgBtn = Button("Upgrade", null, "btn3bw"), adsBtn = Button("Ads", null, "btn4bw"), helpBtn = Button("Help", null, "help");
		// All eleven objects get the same Buttons component with the same five menu references.
		// Each close button is a child of the menu it closes, for example x_offPrice and
		// y_offPrice under Price_menu.
		GameObject[] menuButtons = { ingBtn, priceBtn, upgBtn, adsBtn, helpBtn,
			Button("x_off", ingMenu), Button("x_offPrice", priceMenu), Button("y_offPrice", priceMenu),
			Button("x_off2", upgMenu), Button("x_off3", adsMenu), Button("x_off_help", helpMenu) };
		foreach (GameObject button in menuButtons) {
			Buttons b = button.AddComponent<Buttons>();
			b.fadeQuad = fadeQuad; b.ingMenu = ingMenu; b.priceMenu = priceMenu; b.upgMenu = upgMenu; b.adsMenu = adsMenu; b.helpMenu = helpMenu;
		}

		// The arrays have length 5, but only indexes 1 to 4 are filled and index 0 stays null, so
		// they are indexed by ingredient number.
		TextMesh[] ingText = new TextMesh[5], ingText2 = new TextMesh[5];
		for (int i = 1; i <= 4; i++) {
			// Each ingredient gets up, down and buy buttons, all with Ingredients and with the
			// number in the name; i = 3 gives ing3u, ing3d and buy3Btn.
			Button("ing" + i + "u", ingMenu).AddComponent<Ingredients>();
			Button("ing" + i + "d", ingMenu).AddComponent<Ingredients>();
			Button("buy" + i + "Btn", ingMenu).AddComponent<Ingredients>();
			ingText[i] = Text("ingText" + i, ingMenu);
			ingText2[i] = Text("ingStock" + i, ingMenu);
		}
		Button("priceUp", priceMenu).AddComponent<Price>();
		Button("priceDown", priceMenu).AddComponent<Price>();
		TextMesh priceText = Text("priceText", priceMenu);
		// For i = 3 this makes 3u, a hidden 3b and 3uText under the upgrade menu, and ad3, a
		// hidden 3ab and 3aText under the ads menu.
		for (int i = 1; i <= 8; i++) {
			Button(i + "u", upgMenu).AddComponent<Upgrades>();
			Shape(i + "b", upgMenu, false);
			Text(i + "uText", upgMenu);
			Button("ad" + i, adsMenu).AddComponent<Ads>();
			Shape(i + "ab", adsMenu, false);
			Text(i + "aText", adsMenu);
		}
		// Both dialogs contain buttons named x_upg_x and x_upg_y. Only their parent and their
		// script differ: Upgrades for the first dialog and Ads for the second.
		GameObject dialogue = Zero(Obj("Dialogue_menu")), dialogue2 = Zero(Obj("Dialogue_menu2"));
		Text("Dialogue_menu_text", dialogue);
		Button("x_upg_x", dialogue).AddComponent<Upgrades>();
		Button("x_upg_y", dialogue).AddComponent<Upgrades>();
		Text("Dialogue_menu2_text", dialogue2);
		Button("x_upg_x", dialogue2).AddComponent<Ads>();
		Button("x_upg_y", dialogue2).AddComponent<Ads>();

		// the HUD and the day's summary
		GameObject dayBar = Shape("dayBar");
		dayBar.transform.localScale = new Vector3(6.7f, 1, 1);
		TextMesh hud1 = Text("hud1"), hud2 = Text("hud2"), hud3 = Text("hud3"), hud4 = Text("hud4");
		GameObject summary = Zero(Obj("daySummary"));

		// the player's stall and the rival's, each with a box across its customers' path
		GameObject[] customers = new GameObject[3];
		// There are three customer templates, each with a default 1 by 1 Collider2D. The same
		// array is given to both PeopleGenerator and PeopleGenerator2 below.
		for (int i = 0; i < 3; i++) {
			customers[i] = Engine.Prefab(Animated(Shape("Customer" + (i + 1))));
			customers[i].AddComponent<Collider2D>();
		}
		GameObject standObj = Obj("Stand"), stand2Obj = Obj("Stand2", null, 15, -15);
		foreach (GameObject stall in new[] { standObj, stand2Obj }) {
			Collider2D box = stall.AddComponent<Collider2D>();
			// The box is 4 by 1.5, centred 1.6 below the stall. Against a 1 by 1 customer,
			// Overlaps needs |dx| < 2.5 and |dy| < 1.25; a customer at (0, -1) near Stand gives
			// |-1.6 + 1| = 0.6, so it overlaps.
			box.size = new Vector2(4, 1.5f);
			box.offset = new Vector2(0, -1.6f);
			// Both stalls get the same hidden parts and a shown Sign with the logo sprite.
			foreach (string part in new[] { "Hat", "PizzaSign", "Lights", "Purple", "Fire", "Speaker" }) Shape(part, stall, false);
			Shape("Sign", stall, true, "logo");
			GameObject spotlight = Obj("Spotlight", stall);
			Shape("light1", spotlight, false);
			Shape("light2", spotlight, false);
		}
		// Only the player's stall gets an AudioSource.
		standObj.AddComponent<AudioSource>();

		Stand stand = standObj.AddComponent<Stand>();
		stand.ingText = ingText; stand.ingText2 = ingText2; stand.priceText = priceText;
		stand.nerdPrefab = Engine.Prefab(Shape("Nerd"));
		stand.beautyPrefab = Engine.Prefab(Shape("Beauty"));
		stand.standGreen = Engine.Prefab(Shape("standGreen"));
		stand.standPink = Engine.Prefab(Shape("standPink"));
		stand.logoNew = Art("logoNew");
		stand.hud1 = hud1; stand.hud2 = hud2; stand.hud3 = hud3; stand.hud4 = hud4;

		// GUIElements, Stand and PeopleGenerator all sit on the same Stand object.
		GUIElements gui = standObj.AddComponent<GUIElements>();
		gui.dayBar = dayBar; gui.dayEmpty = Shape("dayEmpty"); gui.fadeQuad = fadeQuad; gui.fadeQuad2 = fadeQuad2; gui.daySummary = summary;
		gui.repFull = Quad("repFull", 1, summary); gui.repFullE = Quad("repFullE", 1, summary);
		gui.repEmpty = Shape("repEmpty", summary); gui.repEmptyE = Shape("repEmptyE", summary);
		gui.money = Text("money"); gui.dayCounter = Text("dayCounter");
		gui.summarySales = Text("summarySales", summary); gui.summaryMoney = Text("summaryMoney", summary); gui.summaryTotal = Text("summaryTotal", summary);
		gui.summarySales2 = Text("summarySales2", summary); gui.summaryMoney2 = Text("summaryMoney2", summary); gui.summaryTotal2 = Text("summaryTotal2", summary);
		gui.dayCountdown = Text("dayCountdown", summary); gui.debtText = Text("debtText", summary);
		gui.cNerd = new Color(0.36f, 1, 0, 1); gui.cBeauty = new Color(1, 0.4f, 0.7f, 1);
		gui.redBar = new Texture { name = "redBar" }; gui.greenBar = new Texture { name = "greenBar" };
		gui.barEmpty = Art("barEmpty"); gui.barEmptyE = Art("barEmptyE");
		gui.heroSum = Shape("heroSum", summary); gui.enemySum = Shape("enemySum", summary);
		gui.sadBeauty = Art("sadBeauty"); gui.sadNerd = Art("sadNerd"); gui.happyBeauty = Art("happyBeauty"); gui.happyNerd = Art("happyNerd");

		PeopleGenerator people = standObj.AddComponent<PeopleGenerator>();
		people.personPrefab = customers;
		people.unhappy = Engine.Prefab(Shape("unhappy"));
		people.coinPrefab = Engine.Prefab(Animated(Shape("coin")));
		stand2Obj.AddComponent<Stand2>();
		stand2Obj.AddComponent<PeopleGenerator2>().personPrefab = customers;
		// An empty object named People, created only by name.
		Obj("People");

		// the chef, the thief and the quit dialog, scaled to zero until they appear
		GameObject chef = Zero(Shape("ChefEvent", null, true, "chef")), thief = Zero(Shape("ThiefEvent", null, true, "thief"));
		TextMesh chefText = Text("chefText", chef), thiefText = Text("thiefText", thief);
		// Both buttons get their own copies of the same two sprites and share the one chefText.
		foreach (string name in new[] { "nBtn", "yBtn" }) {
			ChefBtns b = Button(name, chef).AddComponent<ChefBtns>();
			b.oldChefSprite = Art("chef"); b.newChefSprite = Art("chefTip"); b.chefText = chefText;
		}
		foreach (string name in new[] { "nBtn2", "yBtn2" }) {
			ThiefBtns b = Button(name, thief).AddComponent<ThiefBtns>();
			b.oldThiefSprite = Art("thief"); b.newThiefSprite = Art("thiefDone"); b.thiefText = thiefText;
		}
		// These lookups by path come after the buttons are created above; moved earlier, Find
		// would have nothing to return.
		chef.AddComponent<EventsChef>().yBtn = GameObject.Find("ChefEvent/yBtn");
		thief.AddComponent<EventsThief>().yBtn = GameObject.Find("ThiefEvent/yBtn2");
		Shape("Tomatoes", null, false);
		GameObject quit = Zero(Obj("QuitMenu"));
		quit.AddComponent<QuitMenu>();
		Button("quit_x", quit).AddComponent<QuitMenuBtns>().fadeQuad = fadeQuad;
		Button("quit_y", quit).AddComponent<QuitMenuBtns>().fadeQuad = fadeQuad;
		// The mainMenu button also uses MuteButtons, with the same sprites, fadeQuad and clip as
		// the two mute buttons.
		foreach (string name in new[] { "muteMusic", "muteSoundEffects", "mainMenu" }) {
			MuteButtons mute = Button(name).AddComponent<MuteButtons>();
			mute.mutedSE = Art("mutedSE"); mute.mutedSE2 = Art("mutedSE2"); mute.mutedM = Art("mutedM"); mute.mutedM2 = Art("mutedM2");
			mute.fadeQuad = fadeQuad; mute.mainClip = Clip("mainClip");
		}

		// the guide
		GameObject guideWoman = Shape("GuideWoman"), bubble = Shape("BubbleSpeech", guideWoman);
		guide.guideText = Text("guideText", bubble); guide.clickToCont = Text("ClickToContinue", bubble);
		guide.speechBubble = bubble; guide.arrow = Shape("arrowpointer");
		guide.openBusiness = Button("openForBusiness");
		guide.openBusiness.AddComponent<OpenBusinessBtn>();
		// The open-for-business button starts inactive, while the skip button, which has the same
		// OpenBusinessBtn script, starts active.
		guide.openBusiness.SetActive(false);
		guide.skipBtn = Button("Skip_button");
		guide.skipBtn.AddComponent<OpenBusinessBtn>();
		// These are the coloured and grey pairs for the four menu buttons, which start with their
		// bw sprites; Help is not among the buttons the guide is given.
		guide.btn1 = Art("btn1"); guide.btn2 = Art("btn2"); guide.btn3 = Art("btn3"); guide.btn4 = Art("btn4");
		guide.btn1bw = Art("btn1bw"); guide.btn2bw = Art("btn2bw"); guide.btn3bw = Art("btn3bw"); guide.btn4bw = Art("btn4bw");
		guide.ingBtn = ingBtn; guide.priceBtn = priceBtn; guide.upgBtn = upgBtn; guide.adsBtn = adsBtn;
		swipe.fadeLayer = fadeLayer;
		swipe.guide = guideWoman;

		GameObject scenery = Obj("Scenery");
		Animated(Shape("birds", scenery));
		Animated(Shape("clouds", scenery));
		scenery.AddComponent<Optimization>();
		Obj("SpilGamesAPI").AddComponent<SpilGamesAPI>();
	}
}
