/*
 * Builds each scene's objects in code when Loop loads that scene. Register maps the names opening,
 * main and ending to builder methods, and each builder creates GameObjects, adds the game's
 * behaviours and fills their fields with the labels, sprites, animations and other objects they
 * use. Loop runs a builder with its loading flag set, so no Awake or OnEnable fires until the
 * whole scene exists and the fields set here are in place. Objects passed to Loop.Template leave
 * the scene and serve as prefabs, and an object built inactive gets no Awake until something
 * activates it. The helpers at the end each create one named object, optionally under a parent,
 * with a component set up.
 */
using System.Linq;
using UnityEngine;

/// <summary>An NGUI button's event target: the object whose method a click on this button calls.</summary>
public class ButtonTarget : MonoBehaviour
{
	/// <summary>
	/// Host.Click sends the clicked method to this object; a button without a ButtonTarget receives
	/// it itself.
	/// </summary>
	public GameObject target;
}

/// <summary>
/// The engine's part: the game's three scenes, built in code from the src/ scripts and wired the way
/// the scripts look each other up. Objects taken out with Loop.Template are prefabs that the scripts
/// instantiate. Sprites are names only; there is no art.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These names are what Loop.Launch and Application.LoadLevel take; the host launches opening.
	/// </summary>
	public static void Register()
	{
		Loop.Register("opening", Opening);
		Loop.Register("main", Main);
		Loop.Register("ending", Ending);
	}

	static void Opening()
	{
		var opening = Obj("Opening");
		var manager = opening.AddComponent<OpeningManager>();
		manager.wipeAnim = Anim("Wipe", null, "wipeIn");
		manager.wipeAnimName = "wipeIn";
		manager.nextSceneName = "main";
		Sprite("OpeningImage", opening, "opening");
		var delay = opening.AddComponent<calneniaDelayActive>();
		delay.delayTime = 2;
		delay.obj = Sprite("TapToStart", opening, "tapToStart", false).gameObject;
		var voice = Obj("Voice").AddComponent<calneniaAudioLocalize>();
		voice.audioJPN = Voice("VoiceJPN");
		voice.audioENG = Voice("VoiceENG");
		// Music returns a template outside the scene, so the _BGM object itself gets no Awake or
		// Update; only copies made from it can.
		Obj("BGMSpawn").AddComponent<calneniaBGMSpawn>().bgmObj = Music();
	}

	static void Main()
	{
		Obj("CalneniaLocalizeRoot").AddComponent<CalneniaLocalizeRoot>();
		Obj("CameraHome").AddComponent<Camera>();
		var adfurikun = Obj("AdfurikunUtility").AddComponent<AdfurikunUtility>();
		Obj("AdMobManager").AddComponent<AdMobManager>();
		var chartBoost = Obj("ChartBoostManager").AddComponent<CalneniaChartBoost>();
		chartBoost.CB_APP_ID_ANDROID = "YOUR_CB_APP_ID_ANDROID";
		chartBoost.CB_APP_SIG_ANDROID = "YOUR_CB_APP_SIG_ANDROID";
		var tapjoy = Obj("TapjoySample").AddComponent<TapjoySample>();
		Obj("BGMSpawn").AddComponent<calneniaBGMSpawn>().bgmObj = Music();
		Obj("BGMPitch").AddComponent<calneniaBGMPitchSet>().newPitch = 1;
		Obj("SetFPS").AddComponent<SetFPS>().fps = 60;
		var fps = Obj("ShowFPS");
		fps.AddComponent<GUIText>();
		fps.AddComponent<ShowFPS>();
		var size = Obj("ScreenSize").AddComponent<calneniaCheckScreenSize>();
		size.widthText = Obj("ScreenWidth").AddComponent<GUIText>();
		size.heightText = Obj("ScreenHeight").AddComponent<GUIText>();
		var gameFeat = Obj("GameFeat").AddComponent<GameFeatStart>();
		gameFeat.useCustom = gameFeat.useIcon = gameFeat.usePopup = true;
		Obj("IconAd").AddComponent<calneniaAstIconAd>().isTop = true;
		Obj("GameCenter").AddComponent<GameCenterStart>();
		Obj("LocalPush").AddComponent<CalneniaLocalPush>();
		var reset = Obj("ResetSaveData").AddComponent<ResetSaveData>();
		reset.saveName = "spawnOK";
		reset.startNum = 1;
		var flags = Obj("FlagDebug").AddComponent<CalneniaFlagDebug>();
		flags.debugMode = true;
		// Fifty-one keys, charaGet00 to charaGet50: Range(0, 51) yields 0 through 50, and the "00"
		// format pads each number to two digits.
		flags.saveData = Enumerable.Range(0, 51).Select(i => "charaGet" + i.ToString("00")).ToArray();

		// This one Wipe animation is shared by the hero list and book managers and by the hero
		// list, book and stats buttons.
		var wipe = Anim("Wipe", null, "wipeIn");
		var home = Obj("UI Home");
		var ad = Obj("AdManager").AddComponent<CalneniaAdManager>();
		ad.fullScreenOn = true;
		ad.androidIconTag = "YOUR_ADFURIKUN_ICON_TAG";
		ad.hideUI = home;

		var game = Obj("GameManager");
		var manager = game.AddComponent<GameManager>();
		manager.DEBUG = true;
		manager.playerAnim = Obj("Player").AddComponent<Animator>();
		manager.healthNum = Label("HealthNum", home);
		manager.healthGage = Sprite("HealthGage", home, "gage");
		manager.coinNum = Label("CoinNum", home);
		manager.levelNow = Label("LevelNow", home);
		manager.levelPrice = Label("LevelPrice", home);
		// Clicks on LevelButton go to the GameManager object, so `click LevelButton` calls OnClick
		// there.
		Button("LevelButton", home, game);
		Obj("ClickButton", home).AddComponent<UIButtonClick>();
		// Auto0 to Auto3 get setTime 0 to 3; endTimes and clickPerTimes below also have four
		// entries each.
		for (int i = 0; i < 4; i++) Obj("Auto" + i, home).AddComponent<UIButtonAuto>().setTime = i;
		var auto = Obj("AutoClickManager").AddComponent<AutoClickManager>();
		auto.DEBUG = true;
		auto.endTimes = new float[] { 30, 60, 180, 600 };
		auto.clickPerTimes = new float[] { 1, 1, 0.5f, 0.5f };
		game.AddComponent<TotalTimeManager>();

		var director = game.AddComponent<GemDirector>();
		director.DEBUG = true;
		director.goldUi = Label("Gold", home);
		director.seObj = Sound("GemSound");
		director.seLevelObj = Sound("LevelUpSound");
		var levelUp = Obj("LevelUpButton", home).AddComponent<UIButtonLevelUp>();
		// The on and off sprites are children of LevelUpButton, and its Animation sits on the
		// button object itself.
		levelUp.onObj = Sprite("LevelUpOn", levelUp.gameObject, "levelUpOn").gameObject;
		levelUp.offObj = Sprite("LevelUpOff", levelUp.gameObject, "levelUpOff").gameObject;
		levelUp.levelUp = levelUp.gameObject.AddComponent<Animation>();
		levelUp.levelUp.clip = "levelUp";
		director.levelButtonUi = levelUp;
		// HeroList and Book return templates, so these buttons hold whole UIs that stay out of the
		// scene until copied.
		var heroes = ZukanButton("HeroListButton", home, wipe, HeroList(home, wipe));
		heroes.newObj = Sprite("HeroNew", heroes.gameObject, "new", false).gameObject;
		var book = ZukanButton("BookButton", home, wipe, Book(home, wipe, ad));
		// One New marker object is shared by the book button and GemDirector.
		book.newObj = director.newObj = Sprite("New", book.gameObject, "new", false).gameObject;

		// Built inactive, so its behaviours get no Awake at load; StatsButton and StatsBack are
		// wired the same way except for isBackButton.
		var stats = Obj("UI Stats", null, false);
		var statsDirector = stats.AddComponent<StatsDirector>();
		statsDirector.mapSprite = Sprite("Map", stats, "map");
		statsDirector.ningenLabel = Label("Ningen", stats);
		statsDirector.mazokuLabel = Label("Mazoku", stats);
		statsDirector.goldLabel = Label("TotalGold", stats);
		statsDirector.heroLabel = Label("TotalHero", stats);
		statsDirector.timeLabel = Label("PlayTime", stats);
		StatsButton("StatsButton", home, wipe, stats, home, false);
		StatsButton("StatsBack", stats, wipe, stats, home, true);

		Obj("IntersAdButton", home).AddComponent<UIButtonIntersAd>().ad = ad;
		Obj("MoreGamesButton", home).AddComponent<CalneniaMoreGamesAd>().chartBoost = chartBoost;
		var ticket = Obj("AdTicket", home);
		ticket.AddComponent<CalneniaAdTicket>();
		// VideoButton sits under the AdTicket object, while VideoBack hangs off UI Home and is
		// flagged as the back button.
		Obj("VideoButton", ticket).AddComponent<UIButtonVideo>().tapjoy = tapjoy;
		var back = Obj("VideoBack", home).AddComponent<UIButtonVideo>();
		back.tapjoy = tapjoy;
		back.isBackButton = true;

		var items = Obj("ItemGetManager");
		// An x of 320 is half of the 640 Screen.width.
		items.transform.localPosition = new Vector3(320, 600, 0);
		var itemManager = items.AddComponent<ItemGetManager>();
		var item = Obj("Item");
		item.AddComponent<UISprite>();
		var fall = item.AddComponent<ItemControl>();
		fall.moveSpeed = 20;
		fall.effect = Obj("CoinEff");
		fall.effect.AddComponent<UISprite>().spriteName = "coin";
		fall.effect.AddComponent<CoinEffControl>();
		// CoinEff has no parent, so Template(item) would not take it out of the scene; it becomes
		// a template on its own here. Copies of Item keep pointing at this one template, because
		// Instantiate remaps only references inside the copied tree.
		Loop.Template(fall.effect);
		itemManager.itemSprite = Loop.Template(item);

		// One burst template serves every gem, for both its destroy and reborn effects.
		var burst = Effect("GemEffect", "burst");
		var field = Obj("Field");
		director.gems = new GemGetControl[10];
		for (int i = 0; i < 10; i++)
		{
			var gem = Obj("Gem" + i, field);
			// Two rows of five: Gem7 sits at x 100 + 110 × 2 = 320 and y 250 + 150 × 1 = 400, and
			// x runs from 100 to 540.
			gem.transform.localPosition = new Vector3(100 + 110 * (i % 5), 250 + 150 * (i / 5), 0);
			// 100-unit boxes on a 110 step leave 10 units between neighbours and 50 between rows.
			gem.AddComponent<Collider>().size = new Vector3(100, 100, 0);
			var control = director.gems[i] = gem.AddComponent<GemGetControl>();
			control.animRootObj = gem.AddComponent<Animation>();
			control.animRootObj.clip = "charaFw";
			control.fallAnimName = "charaFall";
			control.liveSprite = Sprite("Live", gem, "", false);
			control.deadSprite = Sprite("Dead", gem, "", false);
			control.destroyEffect = control.rebornEffect = burst;
			control.itemManager = itemManager;
		}
	}

	static void Ending()
	{
		var ending = Obj("Ending");
		var flag = ending.AddComponent<CalneniaFlagOn>();
		flag.flagName = "ending";
		flag.flagInput = 1;
		// A skip returns to the main scene, not to the opening.
		ending.AddComponent<CalneniaTapToSkip>().nextScene = "main";
		Sprite("EndingImage", ending, "ending");
		Obj("BGMPitch").AddComponent<calneniaBGMPitchSet>().newPitch = 0.8f;
	}

	/// <summary>The hero list's UI, and its row, as prefabs.</summary>
	static GameObject HeroList(GameObject home, Animation wipe)
	{
		var row = Obj("HeroRow");
		var set = row.AddComponent<HeroZukanListSet>();
		set.spriteObj = Sprite("Sprite", row, "");
		set.labelName = Label("Name", row);
		set.labelButtonName = Label("ButtonName", row);
		set.labelButtonPrice = Label("Price", row);
		set.starObj = Enumerable.Range(0, 5).Select(i => Sprite("Star" + i, row, "star")).ToArray();
		// The buy effect is a separate root template, so every copied row shares it rather than
		// getting its own.
		set.buyEffObj = Effect("BuyEffect", "buy");
		// The row becomes a template before root exists, so List holds no rows at load and listObj
		// gets the template, not a scene object.
		Loop.Template(row);

		var root = Obj("UI Root heroList");
		var manager = root.AddComponent<HeroZukanManager>();
		manager.listObj = row;
		manager.listRootObj = Obj("List", root);
		manager.gridObj = manager.listRootObj.AddComponent<UIGrid>();
		manager.gridObj.enabled = false;
		manager.coinLabel = Label("Gold", root);
		manager.uiHome = home;
		manager.wipeAnim = wipe;
		manager.wipeInAnimName = "wipeIn";
		manager.wipeOutAnimName = "wipeOut";
		// Close sends its click to the UI root, the object that holds HeroZukanManager.
		Button("Close", root, root);
		// Template removes root together with all its children, List, Gold and Close among them.
		return Loop.Template(root);
	}

	/// <summary>The item book's UI with its detail popup, and its row, as prefabs.</summary>
	static GameObject Book(GameObject home, Animation wipe, CalneniaAdManager ad)
	{
		var row = Obj("BookRow");
		var set = row.AddComponent<ZukanListSet>();
		set.spriteObj = Sprite("Sprite", row, "");
		set.numLabel = Label("Num", row);
		set.numName = Label("Name", row);
		set.newObj = Sprite("New", row, "new").gameObject;
		Loop.Template(row);

		var root = Obj("UI Root zukan");
		var manager = root.AddComponent<ZukanManager>();
		manager.listObj = row;
		manager.listRootObj = Obj("List", root);
		manager.gridObj = manager.listRootObj.AddComponent<UIGrid>();
		manager.gridObj.enabled = false;
		manager.completeLabel = Label("Complete", root);
		manager.endingButton = Sprite("EndingButton", root, "endingButton").gameObject;
		manager.uiHome = home;
		manager.wipeAnim = wipe;
		manager.wipeInAnimName = "wipeIn";
		manager.wipeOutAnimName = "wipeOut";
		manager.adManager = ad;
		Button("Close", root, root);
		// The detail popup is a child of the book root, so it leaves the scene along with the
		// root.
		var popup = Obj("heroListSubWIndow", root);
		popup.AddComponent<Animation>().clip = "popup";
		var sub = popup.AddComponent<ZukanSubWindow>();
		sub.charaSprite = Sprite("Sprite", popup, "");
		sub.nameLabel = Label("Name", popup);
		sub.catchLabel = Label("Catch", popup);
		sub.textLabel = Label("Text", popup);
		sub.sonogoLabel = Label("Sonogo", popup);
		return Loop.Template(root);
	}

	static UIButtonZukanOpen ZukanButton(string name, GameObject home, Animation wipe, GameObject ui)
	{
		var open = Obj(name, home).AddComponent<UIButtonZukanOpen>();
		open.wipeAnim = wipe;
		open.wipeInAnimName = "wipeIn";
		open.wipeOutAnimName = "wipeOut";
		open.uiHome = home;
		// 0.333 seconds is ten frames at Loop's fallback rate of 30 frames a second.
		open.eipeTime = 0.333f;
		open.zukanUI = ui;
		return open;
	}

	static void StatsButton(string name, GameObject parent, Animation wipe, GameObject stats, GameObject home, bool back)
	{
		var button = Obj(name, parent).AddComponent<UIButtonStats>();
		button.wipeAnim = wipe;
		button.wipeInAnimName = "wipeIn";
		button.wipeOutAnimName = "wipeOut";
		button.uiStats = stats;
		button.uiHome = home;
		button.eipeTime = 0.333f;
		button.isBackButton = back;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		// During a scene build Loop ignores activation changes, so active false just leaves the
		// object asleep until it is later activated.
		go.SetActive(active);
		return go;
	}

	static UILabel Label(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<UILabel>();
	}

	static UISprite Sprite(string name, GameObject parent, string sprite, bool active = true)
	{
		var s = Obj(name, parent, active).AddComponent<UISprite>();
		s.spriteName = sprite;
		return s;
	}

	static void Button(string name, GameObject parent, GameObject target)
	{
		Obj(name, parent).AddComponent<ButtonTarget>().target = target;
	}

	static Animation Anim(string name, GameObject parent, string clip)
	{
		var a = Obj(name, parent).AddComponent<Animation>();
		a.clip = clip;
		return a;
	}

	static AudioSource Sound(string name)
	{
		return Obj(name).AddComponent<AudioSource>();
	}

	static GameObject Voice(string name)
	{
		var voice = Obj(name, null, false);
		voice.AddComponent<AudioSource>();
		voice.AddComponent<calneniaDelaySound>().delayTime = 1;
		return voice;
	}

	static GameObject Music()
	{
		var bgm = Obj("_BGM");
		bgm.AddComponent<AudioSource>().playOnAwake = true;
		return Loop.Template(bgm);
	}

	/// <summary>An effect prefab that removes itself.</summary>
	static GameObject Effect(string name, string sprite)
	{
		var effect = Obj(name);
		effect.AddComponent<UISprite>().spriteName = sprite;
		// A destroyTime of 0.5 is 15 frames at Loop's fallback rate of 30 frames a second.
		effect.AddComponent<calneniaAutoDestroy>().destroyTime = 0.5f;
		return Loop.Template(effect);
	}
}
