// The game's scenes, built in code in the editor's place: only the objects that the scripts use,
// with blank placeholder art and fixed positions and rects on an 800 x 480 screen.
using UnityEngine;

/// <summary>
/// Host sets PlayerLoop.buildScene to Build and PlayerLoop.levels to levels, so each load of a name
/// in levels comes back here to create that scene's objects once the old ones are cleared.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The build order: "mainmenu" first, then "select level" and the forty levels.
	/// </summary>
	public static readonly string[] levels = LevelNames();

	static string[] LevelNames () {
		// Forty-two entries: the two menus at indexes 0 and 1, and level n at index n + 1, so
		// levelnos_1 is build index 2 and levelnos_40 is index 41.
		string[] names = new string[42];
		names[0] = "mainmenu";
		names[1] = "select level";
		for (int n = 1; n <= 40; n++)
			names[n + 1] = "levelnos_" + n;
		return names;
	}

	public static void Build (string level) {
		// PlayerLoop calls this only with names found in levels, so any name but the two menus has
		// the levelnos_ prefix and a number; levelnos_12 builds Level(12).
		if (level == "mainmenu")
			MainMenu();
		else if (level == "select level")
			SelectLevel();
		else
			Level(int.Parse(level.Substring("levelnos_".Length)));
	}

	static void MainMenu () {
		AudioClip click = new AudioClip("click");
		new GameObject("ads").AddComponent<AdsInit>();

		GUITexture sound = Gui("speaker", 20, 400, 60, 60, null);
		speaker toggle = sound.gameObject.AddComponent<speaker>();
		toggle.guitexture = sound;
		toggle.level_tex2d = Textures("sound_on", "sound_off");
		toggle.click_BtnSound = click;

		// The object's name is also the button type, and its images are named after it, such as
		// play and play_pressed; each button first shows image 0.
		foreach (GUITexture button in new[] { Gui("play", 300, 240, 200, 80, null), Gui("more", 300, 140, 200, 80, null) }) {
			menubtns menu = button.gameObject.AddComponent<menubtns>();
			menu.btn_type = button.gameObject.name;
			menu.level_guitexture = button;
			menu.level_tex2d = Textures(menu.btn_type, menu.btn_type + "_pressed");
			menu.click_BtnSound = click;
			button.texture = menu.level_tex2d[0];
		}

		GUITexture store = Gui("store", 720, 400, 60, 60, new Texture2D("store"));
		StoreButtonController storeButton = store.gameObject.AddComponent<StoreButtonController>();
		storeButton.BtnGuiTexture = store;
		storeButton.normalBtnImage = (Texture2D)store.texture;
		storeButton.SelecterBtnImage = new Texture2D("store_pressed");

		creditmove credits = new GameObject("credits").AddComponent<creditmove>();
		credits.guitexture = Gui("credits_text", 200, 20, 400, 60, new Texture2D("credits_text"));
		credits.backgourndtexture = Gui("credits_background", 180, 10, 440, 80, new Texture2D("credits_background"));

		// A loopback address, so the Ping stub's echo request goes only to this machine.
		new GameObject("internetconnection").AddComponent<internetconnection>().address = "127.0.0.1";
	}

	static void SelectLevel () {
		AudioClip click = new AudioClip("click");
		Texture2D[] levelImages = new Texture2D[40], pressedImages = new Texture2D[40];
		for (int n = 0; n < 40; n++) {
			levelImages[n] = new Texture2D("level_" + (n + 1));
			pressedImages[n] = new Texture2D("level_" + (n + 1) + "_pressed");
		}
		Texture2D[] stars = Textures("stars_0", "stars_1", "stars_2", "stars_3");
		Texture2D[] locks = Textures("lock", "lock_pressed");
		Texture2D[] pages = Textures("page_1", "page_2", "page_3", "page_4");
		GUITexture page = Gui("page", 300, 420, 200, 50, pages[0]);
		GUITexture loading = Gui("loading", 0, 0, 800, 480, new Texture2D("loading"));
		// Hidden from the start, so FindObjectsOfType and the host's show command pass over it
		// until it is made active.
		loading.active = false;

		GUITexture[] slots = new GUITexture[10], slotStars = new GUITexture[10];
		for (int i = 0; i < 10; i++) {
			// Two rows of five: column i % 5 gives x = 130 + 110 per column, and row i / 5 lowers
			// y by 140. Slot 7 (i = 6) sits at x 240, y 140, with its stars just below at y 110.
			slots[i] = Gui("slot" + (i + 1), 130 + i % 5 * 110, 280 - i / 5 * 140, 80, 80, null);
			slotStars[i] = Gui("star" + (i + 1), 130 + i % 5 * 110, 250 - i / 5 * 140, 80, 25, null);
			LevelButton slot = slots[i].gameObject.AddComponent<LevelButton>();
			slot.levelsno = i + 1;
			slot.level_guitexture = slots[i];
			slot.star_guitexture = slotStars[i];
			// Normal and pressed images of the level this slot shows on each of four pages: slot i
			// holds levels i + 1, i + 11, i + 21 and i + 31, so i = 2 gets 3, 13, 23 and 33.
			slot.level_tex2d = new[] { levelImages[i], pressedImages[i], levelImages[i + 10], pressedImages[i + 10], levelImages[i + 20], pressedImages[i + 20], levelImages[i + 30], pressedImages[i + 30] };
			slot.lock_tex2d = locks;
			slot.star_texture2d_normal = stars;
			slot.star_texture2d_selector = Textures("stars_0_pressed", "stars_1_pressed", "stars_2_pressed", "stars_3_pressed");
			slot.loading_guitexture = loading;
			slot.click_BtnSound = click;
		}

		GUITexture left = Gui("left", 20, 200, 60, 60, new Texture2D("left")), right = Gui("right", 720, 200, 60, 60, new Texture2D("right"));
		// Both arrows get the same script, with references to both arrows, all ten slots and their
		// stars; only btn_type, left or right from the name, tells them apart.
		foreach (GUITexture arrow in new[] { left, right }) {
			lockandunlocklevels pager = arrow.gameObject.AddComponent<lockandunlocklevels>();
			pager.btn_type = arrow.gameObject.name;
			pager.leftArrow_guitexture = left;
			pager.leftArrow_tex2d = new[] { (Texture2D)left.texture, new Texture2D("left_pressed") };
			pager.rightArrow_guitexture = right;
			pager.rightArrow_tex2d = new[] { (Texture2D)right.texture, new Texture2D("right_pressed") };
			pager.levels_guitexture = slots;
			pager.levels_normal = levelImages;
			pager.star_guitexture = slotStars;
			pager.star_texture2d = stars;
			pager.lock_normal = locks[0];
			pager.lock_selector = locks[1];
			pager.click_BtnSound = click;
			pager.selectshower_guitexture = page;
			pager.selectshower_texture2d_normal = pages;
		}
	}

	/// <summary>
	/// The board lies at the origin under a camera that looks down from 20 units up. The ball starts
	/// in its middle, with the goal to the far side (+z), the hazard to the right (+x), the spinner
	/// to the near side and a wall to the left.
	/// </summary>
	static void Level (int number) {
		AudioClip click = new AudioClip("click");
		GameObject view = new GameObject("camera");
		view.tag = "MainCamera";
		view.transform.position = new Vector3(0, 20, 0);
		// Pitched 90 degrees about x: with the stub's Transform, forward turns to -y and screen-up
		// to +z, so the goal at +z shows at the top.
		view.transform.eulerAngles = new Vector3(90, 0, 0);
		view.AddComponent<Camera>();

		GUITexture prompt = Gui("taptoplay", 200, 100, 400, 100, new Texture2D("taptoplay"));
		touchtoplay tap = prompt.gameObject.AddComponent<touchtoplay>();
		tap.TapPrompt = prompt;
		tap.levelnoGuiText = new GameObject("leveltext").AddComponent<GUIText>();
		tap.LevelNo = number;

		// The ball's box spans y 0.5 to 1.5 and the board's top is at 0.5; the physics stub counts
		// faces that only touch as apart, so ball and board send no message.
		GameObject ball = Body("ball", new Vector3(0, 1, 0), new Vector3(1, 1, 1), false);
		ball.tag = "playerball";
		// The stub's AddForce divides by mass, so with timeScale 1 a force of 100 held for one
		// 0.02 s frame adds 0.02 to the velocity.
		ball.AddComponent<Rigidbody>().mass = 100;
		ball.AddComponent<playerball>().sounds = new AudioClip("knock");

		// The 10 by 10 board spans -5 to 5 on x and z, so the objects at 4.5 sit on its edges.
		ballrotation board = Body("board", new Vector3(0, 0, 0), new Vector3(10, 1, 10), false).AddComponent<ballrotation>();
		board.ball = ball;
		board.timerguitext = new GameObject("timer").AddComponent<GUIText>();
		board.total_time_for_level_completed = 15;
		board.ThreeStarMaxTime = 10;
		board.TwoStarMaxTime = 20;

		GameObject panel = new GameObject("panel");
		Texture2D[] starImages = Textures("star_1", "star_2", "star_3");
		GUITexture star = Gui("result_star", 300, 300, 200, 60, null);
		GUITexture menuButton = Gui("menu", 190, 150, 100, 60, new Texture2D("menu"));
		levelcompletedmenu result = menuButton.gameObject.AddComponent<levelcompletedmenu>();
		result.btn_type = "menu";
		result.star_guitexture = star;
		result.star_tex2d = starImages;
		result.BtnGuiTexture = menuButton;
		result.normalBtnImage = (Texture2D)menuButton.texture;
		result.SelecterBtnImage = new Texture2D("menu_pressed");
		GUITexture back = Gui("back", 310, 150, 100, 60, new Texture2D("back"));
		GUITexture replay = Gui("replay", 420, 150, 100, 60, new Texture2D("replay"));
		GUITexture next = Gui("next", 530, 150, 100, 60, new Texture2D("next"));
		// Parented under the panel so that one SetActiveRecursively call on it shows or hides all
		// five.
		foreach (GUITexture button in new[] { star, menuButton, back, replay, next })
			button.transform.parent = panel.transform;
		// Each of these three gets its own level_completed with references to all three buttons,
		// and btn_type from the name picks its role; the menu button has levelcompletedmenu
		// instead.
		foreach (GUITexture button in new[] { back, replay, next }) {
			level_completed buttons = button.gameObject.AddComponent<level_completed>();
			buttons.btn_type = button.gameObject.name;
			buttons.back_guitexture = back;
			buttons.back_tex2d = new[] { (Texture2D)back.texture, new Texture2D("back_pressed") };
			buttons.replay_guitexture = replay;
			buttons.replay_tex2d = new[] { (Texture2D)replay.texture, new Texture2D("replay_pressed") };
			buttons.next_guitexture = next;
			buttons.next_tex2d = new[] { (Texture2D)next.texture, new Texture2D("next_pressed") };
			buttons.star_guitexture = star;
			buttons.star_tex2d = starImages;
			buttons.click_BtnSound = click;
		}
		// Hidden before the first frame, so its scripts are not found and get neither Start nor
		// Update until it is shown.
		panel.SetActiveRecursively(false);

		// Goal and wall are triggers, so the ball entering them sends OnTriggerEnter, while hazard
		// and spinner send OnCollisionEnter. The ball is 1 wide, so its centre must pass x 3.5
		// before its box overlaps the hazard's 4 to 5.
		GameObject goal = Body("goal", new Vector3(0, 1, 4.5f), new Vector3(1, 1, 1), true);
		gamecomplete complete = goal.AddComponent<gamecomplete>();
		complete.level_completed = panel;
		complete.gamecomplete_BtnSound = new AudioClip("complete");
		Body("hazard", new Vector3(4.5f, 1, 0), new Vector3(1, 1, 1), false).AddComponent<gameover>().gameover_BtnSound = new AudioClip("gameover");
		Body("spinner", new Vector3(0, 1, -4.5f), new Vector3(1, 1, 1), false).AddComponent<ratation>().speed = 90;
		Body("wall", new Vector3(-4.5f, 1, 0), new Vector3(1, 1, 1), true).tag = "wall";
	}

	/// <summary>
	/// An object with a sound source and a box collider.
	/// </summary>
	static GameObject Body (string name, Vector3 position, Vector3 size, bool isTrigger) {
		// Every body also gets an AudioSource, so its audio property is not null; the box is size
		// wide around position and ignores rotation.
		GameObject body = new GameObject(name);
		body.transform.position = position;
		body.AddComponent<AudioSource>();
		Collider box = body.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = isTrigger;
		return body;
	}

	static GUITexture Gui (string name, float x, float y, float width, float height, Texture2D texture) {
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		GUITexture gui = go.AddComponent<GUITexture>();
		gui.pixelInset = new Rect(x, y, width, height);
		gui.texture = texture;
		return gui;
	}

	static Texture2D[] Textures (params string[] names) {
		Texture2D[] textures = new Texture2D[names.Length];
		for (int i = 0; i < names.Length; i++)
			textures[i] = new Texture2D(names[i]);
		return textures;
	}
}
