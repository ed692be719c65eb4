/*
 * Builds every scene and prefab from plain objects and the game's own components, for Host to load
 * by name. Register gives Host one builder per scene and builds the prefabs at once. Host.Load
 * later runs a builder inside Host.Build, which holds back Awake and OnEnable until the builder
 * returns, so fields set right after AddComponent are in place when the components wake.
 * Everything goes through Make; Button, Label, Pad, Camera and Solid add the components and
 * position that a role needs. Game and Shop share ShopContent and Dialogs, and Menu and Success
 * share LoadLevel.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds the game's scenes and prefabs from the real components, as the editor
/// would have laid them out. Art is left blank; every behaviour comes from src/.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// These names are the ones Host.Load, Program and the LoadLevel buttons below use; Program
		// loads menu first.
		Host.Scene("menu", Menu);
		Host.Scene("game", Game);
		Host.Scene("shop", Shop);
		Host.Scene("success", Success);
		// Each prefab is built as a root and passed to Host.Prefab, which removes its whole tree
		// from the scene objects and marks it as an asset, so Build finds nothing new to wake and
		// prefabs never get frames.
		Host.Build(Prefabs);
	}

	/// <summary>
	/// A null parent makes a root, and roots are what Host.Load destroys when the next scene loads
	/// unless they are kept.
	/// </summary>
	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		foreach (Type type in components) go.AddComponent(type);
		return go;
	}

	/// <summary>A sprite that takes clicks.</summary>
	static GameObject Button(string name, Transform parent, params Type[] components)
	{
		// The BoxCollider2D is what makes the button clickable: Host.Click sends mouse messages
		// only to an object with an enabled Collider2D.
		return Make(name, parent, new[] { typeof(SpriteRenderer), typeof(BoxCollider2D) }.Concat(components).ToArray());
	}

	/// <summary>
	/// x and y are viewport fractions, because a GUIElement anchors at its position times the
	/// screen size. At 800 x 480, a label at (0.5, 0.3) anchors at (400, 144), and with font size
	/// 20 the text "buy" covers 60 by 20 pixels.
	/// </summary>
	static GUIText Label(string name, Transform parent, float x, float y, string text, params Type[] components)
	{
		GameObject go = Make(name, parent, new[] { typeof(GUIText) }.Concat(components).ToArray());
		go.transform.position = new Vector3(x, y, 0);
		var label = go.GetComponent<GUIText>();
		label.fontSize = 20;
		label.text = text;
		return label;
	}

	/// <summary>
	/// The inset is a square that starts at the anchor. At 800 x 480, the jump pad at (0.85, 0.1)
	/// with size 80 covers x 680 to 760 and y 48 to 128, and Tap presses the centre of that square.
	/// </summary>
	static GUITexture Pad(string name, Transform parent, float x, float y, float size)
	{
		GameObject go = Make(name, parent, typeof(GUITexture));
		go.transform.position = new Vector3(x, y, 0);
		var pad = go.GetComponent<GUITexture>();
		pad.pixelInset = new Rect(0, 0, size, size);
		return pad;
	}

	static GameObject Camera(Transform parent, params Type[] components)
	{
		GameObject go = Make("camera", parent, new[] { typeof(Camera) }.Concat(components).ToArray());
		// The tag is how Camera.mainCamera picks this camera out from the other active ones.
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 0, -10);
		return go;
	}

	/// <summary>The click sound that every button plays while sound is on.</summary>
	static GameObject AudioButton()
	{
		GameObject go = Button("audio", null, typeof(AudioSource));
		go.tag = "AudioButton";
		return go;
	}

	static void Prefabs()
	{
		// Builds one prefab per entry that XML lists, keyed "shell/" or "armor/" plus its path,
		// which are the keys Resources.Load checks first. If two entries share a path, the last
		// one stays registered.
		foreach (GoodsBean shell in XML.LoadShellsFromXML())
			Host.Prefab("shell/" + shell.path, Make(shell.path, null, typeof(Rigidbody2D), typeof(AudioSource), typeof(BoxCollider2D), typeof(Shell)));
		foreach (GoodsBean armor in XML.LoadArmorsFromXML())
			Host.Prefab("armor/" + armor.path, Make(armor.path, null, typeof(AudioSource), typeof(Armor)));
		Host.Prefab("BloodSplatterPrefab", Make("BloodSplatter", null));
	}

	static void Menu()
	{
		Camera(null);
		GameObject audio = AudioButton();
		audio.AddComponent<AudioControl>();
		Make("Data", null, typeof(Data));
		Make("JavaData", null, typeof(JavaData));
		Make("Gift", null, typeof(Gift));
		// new and continue both open game and differ in Style, NEW against READ; continue also
		// carries a Continue component.
		LoadLevel(Button("new", null), "game", Style.NEW);
		LoadLevel(Button("continue", null, typeof(Continue)), "game", Style.READ);
		LoadLevel(Button("shop", null), "shop", Style.OTHERS);
		Button("more", null, typeof(More));
		GameObject share = Button("share", null, typeof(Share));
		share.GetComponent<Share>().shareTip = Make("shareTip", share.transform, typeof(ShareTip));
		Button("quit", null, typeof(Quit));
		Make("BackToMenu", null, typeof(BackToMenu));
	}

	static void LoadLevel(GameObject button, string levelName, Style style)
	{
		// Fields set here, while the scene is still being built, are in place before Awake, which
		// Host.Build holds back until the builder returns.
		var load = button.AddComponent<LoadLevel>();
		load.levelName = levelName;
		load.style = style;
	}

	static void Game()
	{
		AudioButton();
		GameObject game = Make("game", null);
		// The level hangs under this Game-tagged root; the inner shop and the dialogs are built
		// outside it.
		game.tag = "Game";
		GameObject camera = Camera(game.transform, typeof(ScreenAdaptive));
		Cells(camera.AddComponent<CoordsStatus>(), game.transform);

		Solid("ground", game.transform, 8, 0, -1);
		// The save point, the pickup and the ladder get trigger colliders, so a contact with them
		// sends OnTrigger messages; a contact between two plain colliders sends OnCollision
		// messages instead.
		Make("save", game.transform, typeof(SaveGame)).AddComponent<BoxCollider2D>().isTrigger = true;
		Solid("monster", game.transform, 11, 2, -0.3f).AddComponent<Monsters>();
		GameObject pickup = Make("pickup", game.transform, typeof(GetTool));
		pickup.AddComponent<BoxCollider2D>().isTrigger = true;
		Solid("ladder", game.transform, 14, -1, 0).GetComponent<BoxCollider2D>().isTrigger = true;
		GameObject boss = Solid("boss", game.transform, 11, 3, -0.3f);
		boss.AddComponent<Monsters>().blood = 2;
		boss.AddComponent<Boss>().bossName = "boss";
		boss.AddComponent<Success>();
		Make("bossBar", game.transform, typeof(Blood)).GetComponent<Blood>().boss = boss.transform;

		// Program's default contact party and its show status look this object up by the Player
		// tag.
		GameObject player = Solid("Player", game.transform, 9, 0, 0);
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<PlayerStatus>();
		player.AddComponent<PlayerControl>();
		GameObject model = Make("player", player.transform, typeof(Animator));
		var tools = Make("Tools", model.transform, typeof(Tools)).GetComponent<Tools>();
		// Four empty tool objects are created in this order under Tools; only the wing gets a
		// behaviour, and all four start inactive.
		tools.tools = new[] { "wing", "umbrella", "torch", "rod" }.Select(n => Make(n, tools.transform).transform).ToArray();
		tools.tools[0].gameObject.AddComponent<Wing>();
		foreach (Transform tool in tools.tools) tool.active = false;

		GUITexture jump = Pad("jump", game.transform, 0.85f, 0.1f, 80);
		jump.gameObject.AddComponent<TouchEvent>().buttonStyle = ButtonStyle.JUMP;
		GUITexture shoot = Pad("shoot", game.transform, 0.7f, 0.1f, 80);
		shoot.gameObject.AddComponent<TouchEvent>().buttonStyle = ButtonStyle.SHOOT;
		var finger = Make("FingerTouch", game.transform, typeof(FingerTouch)).GetComponent<FingerTouch>();
		// FingerTouch receives the pads in the order jump, shoot; the finger and its background
		// pads start hidden.
		finger.btn = new[] { jump.transform, shoot.transform };
		finger.finger = Pad("finger", game.transform, 0, 0, 30).transform;
		finger.fingerBg = Pad("fingerBg", game.transform, 0, 0, 100).transform;
		finger.finger.active = finger.fingerBg.active = false;
		Label("health", game.transform, 0.05f, 0.95f, "", typeof(Test));
		Label("recover", game.transform, 0.2f, 0.95f, "", typeof(RecoverNum));
		Make("back", game.transform, typeof(BackToMenuQuickBtn));
		QuickBar(Button("menu", game.transform, typeof(ShowMenu)).GetComponent<ShowMenu>());

		// The inner shop is a root of its own, with a second MainCamera-tagged camera at x 100.
		// Because the shop is inactive once built, Camera.mainCamera still finds the game camera,
		// and Host.Build skips waking the shop's tree.
		GameObject shop = Make("innerShop", null, typeof(InnerShop));
		shop.tag = "Shop";
		GameObject shopCamera = Make("shopCamera", shop.transform, typeof(Camera), typeof(ShopCamera));
		shopCamera.tag = "MainCamera";
		shopCamera.transform.position = new Vector3(100, 0, -10);
		ShopContent(shop.transform);
		Button("backToGame", shop.transform, typeof(BackToGame)).GetComponent<BackToGame>().game = game.transform;
		// The dialogs form a separate root; each dialog button holds the shop transform only in
		// its shop field.
		Dialogs(shop.transform);
		shop.active = false;
	}

	static GameObject Solid(string name, Transform parent, int layer, float x, float y)
	{
		GameObject go = Make(name, parent, typeof(BoxCollider2D));
		// The layer is what Physics2D.GetIgnoreLayerCollision is checked against when Host
		// delivers a contact.
		go.layer = layer;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>Five rows of level cells, one screen each, from x -5 to 5 and y -2 to 2.</summary>
	static void Cells(CoordsStatus coords, Transform game)
	{
		// Range(-2, 5) yields y -2 to 2 and Range(-5, 11) yields x -5 to 5, giving 5 rows of 11.
		// rows[0] is y = -2, so game1 is the lowest row. Cell (3, -1) is cell_3_-1 at (24, -4.8).
		// Each step is one camera view: with an orthographic size of 2.4 the view is 4.8 high and
		// 4.8 x 800/480 = 8 wide.
		Transform[][] rows = Enumerable.Range(-2, 5).Select(y => Enumerable.Range(-5, 11).Select(x =>
		{
			GameObject cell = Make("cell_" + x + "_" + y, game);
			cell.transform.position = new Vector3(x * 8, y * 4.8f, 0);
			cell.active = false;
			return cell.transform;
		}).ToArray()).ToArray();
		coords.game1 = rows[0];
		coords.game2 = rows[1];
		coords.game3 = rows[2];
		coords.game4 = rows[3];
		coords.game5 = rows[4];
	}

	/// <summary>The quick bar: a QuickSelect a catalog, a QuickButton an item named by its path.</summary>
	static void QuickBar(ShowMenu menu)
	{
		// The bar sits beside the menu button under the same parent, and ShowMenu.menu points at
		// it; the bar starts hidden.
		GameObject bar = Make("quickBar", menu.transform.parent);
		menu.menu = bar.transform;
		QuickSelect(bar.transform, GoodsType.SHELLS, Data.shells);
		QuickSelect(bar.transform, GoodsType.ARMORS, Data.armors);
		bar.active = false;
	}

	/// <summary>
	/// Makes one QuickButton per entry of goods, with num set to the entry's index, which also
	/// indexes select.selected. An empty list gives no buttons and an empty selected array.
	/// Data.shells and Data.armors are read at build time.
	/// </summary>
	static void QuickSelect(Transform bar, GoodsType type, ArrayList goods)
	{
		var select = Make(type.ToString().ToLower(), bar, typeof(QuickSelect)).GetComponent<QuickSelect>();
		select.goodsType = type;
		select.selected = new Transform[goods.Count];
		for (int i = 0; i < goods.Count; i++)
		{
			var button = Button(((GoodsBean) goods[i]).path, select.transform, typeof(QuickButton)).GetComponent<QuickButton>();
			button.goodsType = type;
			button.num = i;
			select.selected[i] = Make("selected", button.transform).transform;
			Label("count", Make("label", button.transform).transform, 0, 0, "", typeof(QuickText));
		}
	}

	/// <summary>
	/// Parallel to dialogTitles: entry i holds dialog i's button styles and dialogTitles[i] its
	/// title. Dialogs loops over this array's length and indexes the titles with it, so both arrays
	/// need the same length.
	/// </summary>
	static readonly string[][] dialogButtons =
	{
		new[] { "PAY", "CANCEL" }, new[] { "BACKTOMENU", "CANCEL" }, new[] { "USE", "GOTOSHOP", "DONTGOTOSHOP" }, new[] { "GOTOSHOP", "CANCEL" }
	};
	static readonly string[] dialogTitles = { "金币不足", "返回菜单？", "你死了", "没有可用的道具" };

	/// <summary>Dialogs 0 to 3; their buttons are named by style and dialog, as cancel0 or use2.</summary>
	static void Dialogs(Transform shop)
	{
		var dialog = Make("Dialog", null, typeof(Dialog)).GetComponent<Dialog>();
		dialog.dialogs = new Transform[dialogButtons.Length];
		for (int i = 0; i < dialogButtons.Length; i++)
		{
			GameObject box = Make("dialog" + i, dialog.transform);
			var fade = box.AddComponent<DialogFadeIn>();
			fade.dialogNum = i;
			fade.texture = new[] { Pad("bg" + i, box.transform, 0.3f, 0.3f, 320).transform };
			// The title comes first, then the buttons in table order.
			fade.text = new[] { Label("title" + i, box.transform, 0.4f, 0.7f, dialogTitles[i]).transform }
				.Concat(dialogButtons[i].Select((style, n) =>
				{
					// Buttons run left to right from x 0.3 in steps of 0.2, so dialog 2's third
					// button is dontgotoshop2 at 0.7. Each style string must be an exact
					// ButtonType name, or Enum.Parse throws.
					GUIText label = Label(style.ToLower() + i, box.transform, 0.3f + 0.2f * n, 0.4f, style.ToLower(), typeof(DialogButtonTouchEvent));
					var touch = label.GetComponent<DialogButtonTouchEvent>();
					touch.btnStyle = (ButtonType) Enum.Parse(typeof(ButtonType), style);
					touch.shop = shop;
					return label.transform;
				})).ToArray();
			// Boxes start hidden; dialog.dialogs[i] is dialog number i, matching fade.dialogNum.
			box.active = false;
			dialog.dialogs[i] = box.transform;
		}
		Pad("close", dialog.transform, 0.9f, 0.8f, 40).gameObject.AddComponent<GUITextureTouchClose>();
		Make("dialogBg", dialog.transform, typeof(SpriteRenderer), typeof(DialogBg));
	}

	/// <summary>An item a catalog entry, the detail panel with its buy button, and the coins.</summary>
	static void ShopContent(Transform parent)
	{
		// row keeps counting across both catalogs, shells first, so item labels stack down 0.1 at
		// a time and the third item overall sits at y 0.7. An item's NAME and PRICE labels share
		// one position.
		int row = 0;
		foreach (GoodsType type in new[] { GoodsType.SHELLS, GoodsType.ARMORS })
			foreach (GoodsBean bean in type == GoodsType.SHELLS ? Data.shells : Data.armors)
			{
				var goods = Button("goods_" + bean.path, parent, typeof(GoodsDetail)).GetComponent<GoodsDetail>();
				goods.goodsType = type;
				goods.good = Make(bean.path, goods.transform, typeof(AudioSource)).transform;
				Transform info = Make("info", goods.good).transform;
				foreach (GoodsText text in new[] { GoodsText.NAME, GoodsText.PRICE })
					Label(bean.path + "_" + text, info, 0.1f, 0.9f - 0.1f * row, "", typeof(GoodsProperty)).GetComponent<GoodsProperty>().goodsText = text;
				row++;
			}
		GameObject detail = Make("detail", parent, typeof(ShowDetail));
		// Each detail field is a child that holds a label named after it, such as priceText under
		// price.
		foreach (string field in new[] { "name", "seller", "price", "content" })
			Label(field + "Text", Make(field, detail.transform).transform, 0.5f, 0.9f, "");
		GameObject status = Make("status", detail.transform);
		Label("hasBuy", status.transform, 0.5f, 0.3f, "");
		Button("buyBtn", status.transform, typeof(BuyButton));
		Label("money", parent, 0.8f, 0.95f, "", typeof(Money));
	}

	/// <summary>
	/// The stand-alone shop reuses ShopContent and Dialogs at the root, so its dialog buttons' shop
	/// field is null.
	/// </summary>
	static void Shop()
	{
		AudioButton();
		Camera(null, typeof(ScreenAdaptive));
		ShopContent(null);
		Button("back", null, typeof(ShopBackToMenu));
		Make("BackToMenu", null, typeof(BackToMenu));
		Dialogs(null);
	}

	static void Success()
	{
		AudioButton();
		Camera(null);
		Make("BackToMenu", null, typeof(BackToMenu));
		LoadLevel(Button("menu", null), "menu", Style.OTHERS);
	}
}
