/*
 * Builds the intro and main scenes from code. Make gives each object a sprite renderer, animator,
 * audio source, 2D body and box collider, plus its scripts. Template stores prefab roots, with
 * their pieces parented under them, in a dictionary that is emptied at the start of each scene.
 * Wire runs last and fills every still-null public Unity-object field on scene objects and
 * templates: a blank sprite, a prefab for a spawner script, a script found by type, or an object
 * found or made by name through the aliases. CS and US tell apart same-named scripts from two
 * assemblies.
 */
extern alias CS;
extern alias US;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The two scenes, built as Unity would load them. Art is a blank sprite named after its field.
static class Scenes
{
	/// <summary>
	/// Holds the prefabs of the scene being built, by key. Intro empties it and adds none, so no
	/// field in the intro scene resolves to a prefab.
	/// </summary>
	static Dictionary<string, GameObject> templates;

	// Fields that point somewhere other than the object named after them.
	static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
	{
		["gamecamera"] = "Main Camera", ["actualcamera"] = "Main Camera", ["tutorialtext1text"] = "tutorialtext1",
		["game_music"] = "music", ["game_music_object"] = "music_title",
		["price01"] = "price01text", ["price02"] = "price02text", ["price03"] = "price03text",
		["pricemenu"] = "pricemenutext", ["price001"] = "pricemenutext",
		["ach_banner"] = "achievementbanner", ["ach_text"] = "ach_text_obj", ["inapps.Coin"] = "shopCoin",
	};

	// Scripts whose prefab fields name a template.
	static readonly Type[] spawners =
	{
		typeof(level_controller_script), typeof(story_controller), typeof(hypemanscript), typeof(inapps), typeof(CS::buttonscript),
		typeof(CS::buttonscriptrevive), typeof(blockscript), typeof(groundscript), typeof(spikescript_right), typeof(spikescript_top)
	};

	public static void Intro()
	{
		templates = new Dictionary<string, GameObject>();
		Make("intro", typeof(introscript));
		// Only intro carries a script; the other three start inactive with just the kit.
		foreach (string hidden in new[] { "pizza", "kraftwerk", "loading" }) Make(hidden).SetActive(false);
		Wire();
	}

	public static void Main(string adOrder)
	{
		templates = new Dictionary<string, GameObject>();
		MainTemplates();
		Make("hypemantransmit", typeof(hypemantransmitscript), typeof(CS::_Achievementcontrollerscript), typeof(CS::recording_script)).tag = "transmit";
		Make("Registry", typeof(registry));
		GameObject hypeman = Make("hypeman", typeof(hypemanscript)).At(-0.5f, 0.4f);
		hypeman.tag = "player";
		// The shop closes before the menu reads shoptransmit in the same frame.
		GameObject shop = Make("shop", typeof(shopscript));
		GameObject menu = Make("intromenu", typeof(intromenuscript));
		Make("GOD", typeof(GOD));
		GameObject camera = Make("Main Camera", typeof(cameraBGscript)).At(-0.5f, -0.8f, -10);
		camera.tag = "MainCamera";
		Add(camera, typeof(Camera));
		camera.GetComponent<Camera>().backgroundColor = new Color(0.6980392f, 0.854902f, 0.9254903f, 1);
		// Set before Wire, which fills only null fields and would otherwise resolve this field by
		// name or type rather than take it from hypeman.
		camera.GetComponent<cameraBGscript>().hypemanTransform = hypeman.transform;
		Make("level_controller", typeof(level_controller_script));
		Make("story_controller", typeof(story_controller)).SetActive(false);
		Make("story_level1", typeof(story_level1_script));
		Add(Make("coinscore", typeof(coinscore)), typeof(Text));
		foreach (string sound in new[] { "coinsfx", "drillsfx", "star_get_1", "birdstarget", "birdspherecrash1", "music" }) Make(sound);
		Make("ingame_achievement_controller", typeof(ingame_achievement_script));
		Make("achievementbanner", typeof(achievementbanner)).Anchored(0, 28).SetActive(false);
		Add(Make("ach_text_obj", typeof(achievementbannertext)), typeof(Text)).SetActive(false);
		Make("bigstar", typeof(bigstarscript)).At(-0.5f, -3);
		Make("birdmandude").At(205, 150).GetComponent<SpriteRenderer>().enabled = false;
		Make("spikewall").At(210, 150);

		// The menu, its options and the shop.
		foreach (var (name, script) in new[]
		{
			("banner1", typeof(introbutton1script)), ("banner1_play", typeof(introbutton1script)), ("banner2", typeof(introbutton2script)),
			("banner2_up", typeof(introbutton2script)), ("banner3", typeof(introbutton3script)), ("banner3_down", typeof(introbutton3script)),
			("banner4", typeof(introbutton4script)), ("banner5", typeof(introbutton5script)), ("banner6", typeof(introbutton6script)),
			("button4waydown", typeof(buttonwaydown)), ("banner4buy", typeof(CS::shopbutton2)),
		})
			Make(name, script).Under(menu).SetActive(!name.Contains('_') && name != "banner4buy");
		// In the loop above, banners whose names contain an underscore start hidden, and so does
		// banner4buy: banner1_play, banner2_up, banner3_down and banner4buy. Banner3 is active, so
		// it is found here and gets a second script.
		Add(Game.Named("banner3"), typeof(CS::banner3scriptcs));
		Add(Make("pricemenutext").Under(menu), typeof(Text)).SetActive(false);
		GameObject options = Make("options", typeof(optionscript));
		// Options is hidden, so the tickboxes and buttons made under it next are active themselves
		// but not in the hierarchy until it is shown.
		options.SetActive(false);
		Make("tickbox1", typeof(tickbox1)).Under(options);
		Make("tickbox2", typeof(tickbox2)).Under(options);
		Make("tickbox3", typeof(tickbox3)).Under(options);
		Make("erasesave", typeof(erase_save_script)).Under(options);
		Make("backbutton", typeof(backbutton)).Under(options);
		Make("statistics", typeof(statisticscript)).Under(options);
		Make("statspage").SetActive(false);
		shop.SetActive(false);
		// These share the names tickbox1 to tickbox3 with the options' tickboxes, so a search by
		// name returns whichever one it meets first.
		for (int i = 1; i <= 4; i++) Make("tickbox" + i).Under(shop);
		Make("char1", typeof(menuchar1script)).Under(shop);
		Make("char2", typeof(menuchar2script)).Under(shop);
		Make("char3", typeof(menuchar3script)).Under(shop);
		Make("char4", typeof(menuchar4script)).Under(shop);
		Make("buycoinbanner", typeof(CS::shopbutton1), typeof(US::shopbutton1)).Under(shop);
		Make("buylevelbanner", typeof(CS::shopbutton2), typeof(US::shopbutton2)).Under(shop);
		Make("buymoneymanbanner", typeof(CS::shopbutton3), typeof(US::shopbutton3)).Under(shop);
		Make("restorepurchase", typeof(CS::shopbutton_x_script), typeof(US::shopbutton_x_script)).Under(shop);
		GameObject prices = Make("prices").Under(shop);
		prices.SetActive(false);
		foreach (string price in new[] { "price2", "price3" }) Make(price).Under(prices);
		foreach (string price in new[] { "price01text", "price02text", "price03text" }) Add(Make(price).Under(prices), typeof(Text));

		// What shows after a death.
		Make("goddude", typeof(goddudescript)).Anchored(0, 150).SetActive(false);
		Make("gameover", typeof(gameoverscript)).Anchored(0, 330).SetActive(false);
		GameObject finalscore = Make("finalfinalscore");
		finalscore.SetActive(false);
		Add(Make("finalfinalscoretext", typeof(finalfinalscorescript)).Under(finalscore), typeof(Text));
		Make("replaybutton", typeof(US::replaybutton), typeof(CS::replaybuttoncs));
		Make("restartbutton", typeof(US::restartbutton), typeof(CS::restartbuttoncs));
		Make("watchreplaybutton", typeof(US::watchreplaybuttonjs), typeof(CS::watchreplaybutton));
		Make("highscorebutton", typeof(highscorebuttonscript));
		Make("buttonscript", typeof(CS::buttonscript));
		Make("buttonscriptrevive", typeof(CS::buttonscriptrevive));
		Make("leaderboardbutton", typeof(CS::leaderboardbutton));
		Make("recordingbutton", typeof(CS::recordingbuttonscript));
		Make("soundbutton", typeof(soundbuttonscript));

		// Scenery and music.
		Make("sun", typeof(sunscript)).At(4, 3);
		GameObject birds = Make("storybirds");
		foreach (string bird in new[] { "bird", "bird2", "bird3", "bird4", "bird5" }) Make(bird).Under(birds);
		Make("bird6");
		Make("bird6sign", typeof(bird6script));
		Make("birdstatue", typeof(birdstatue)).At(45, 0).GetComponent<Rigidbody2D>().isKinematic = true;
		Make("music_space", typeof(music_space_script)).SetActive(false);
		foreach (string hidden in new[] { "music_title", "music_game", "birdmusic", "music_gamebirds", "birdmusic_entrance", "drillmusic",
			"birdspherebigstatues", "curtain", "extrastuff", "tutorialtext1", "tutorialgreen1", "birdentrancemusic", "endmusic", "sfx1" })
			Make(hidden).SetActive(false);
		Add(Game.Named("tutorialtext1"), typeof(GUIText));
		// Make("level0") makes a scene object separate from the level0 template. Under returns
		// introtile, so the floor tag goes on the tile, not on level0.
		Make("introtile", typeof(intro_cleanuptiles), typeof(bgtilescript)).Under(Make("level0").At(6.2f, -4.4f)).tag = "floor";
		Make("cloud1", typeof(clouds_script)).At(0, 4);
		Make("cloud2", typeof(clouds_script)).At(12, 5);
		Make("prop", typeof(propscript)).At(15, 3);
		Make("extraclouds1", typeof(extraclouds1)).At(-10, 6);
		Make("extraclouds2", typeof(extraclouds2)).At(10, 6);
		Make("kometsan", typeof(kometsanscript));
		Make("ship", typeof(shipscript));
		Make("yendor", typeof(yendorscript));
		Make("sfx", typeof(sfxscript));
		Make("coincollector", typeof(coincollectorscript));
		Make("p_char", typeof(p_char_script));

		// The services of 002.
		Make("inappcontroller", typeof(CS::Inappcontroller));
		Make("inappscript", typeof(inapps));
		Make("SocialManager", typeof(CS::SocialManager));
		GameObject ads = Make("AdController", typeof(CS::AdController), typeof(CS::AdMobAdPlatform), typeof(CS::iAdPlatform), typeof(CS::unityxadvertisements));
		ads.GetComponent<CS::AdController>().defaultPlatformOrder = new[] { "admob", "iad" };
		// The default order is fixed above. An --adorder value given to the program replaces
		// adOrderUrlAndroid; without one, that field keeps its own value.
		if (adOrder != null) ads.GetComponent<CS::AdController>().adOrderUrlAndroid = adOrder;
		// The store lists the game's three products.
		GoogleIAB.List(CS::Inappcontroller.coinsSKU, "coins", "0,99 €");
		GoogleIAB.List(CS::Inappcontroller.levelSKU, "level", "1,99 €");
		GoogleIAB.List(CS::Inappcontroller.moneymanSKU, "moneyman", "2,99 €");
		Wire();
	}

	static void MainTemplates()
	{
		Template(Make("Ghost", true, typeof(ghostscript)));
		Template(Make("Coin", true, typeof(coinscriptfall)));
		// Both roots are named Coin, so the second is stored under shopCoin to keep the first. A
		// GameObject field Coin on inapps would reach it through the inapps.Coin alias.
		Template(Make("Coin", true, typeof(coininappscript)), "shopCoin");
		// Three breakable pieces sit at x 0, 0.4 and 0.8, all tagged blockbreak. The first is the
		// root, and the other two are parented under it.
		Template(Piece("blockbreak", "blockbreak", 0, 0, typeof(breakyblocktileswap1), typeof(break_force_test)),
			Piece("blockbreak2", "blockbreak", 0.4f, 0, typeof(breakyblocktileswap2), typeof(break_force_test)),
			Piece("blockbreak3", "blockbreak", 0.8f, 0, typeof(breakyblocktileswap3), typeof(break_force_test)));
		// Parallel to hazardScripts by index; spikenice and spikesupple carry no script.
		string[] hazards = { "block", "spike", "spiketop", "spikebottom", "spikenice", "spikesupple", "drill" };
		Type[][] hazardScripts =
		{
			new[] { typeof(blockscript) }, new[] { typeof(spikescript_right) }, new[] { typeof(spikescript_top) }, new[] { typeof(spikescript_top) },
			new Type[0], new Type[0], new[] { typeof(drillscript) }
		};
		for (int n = 1; n <= 47; n++)
		{
			// The first segment, always spawned first, holds every kind of piece.
			var pieces = new List<GameObject> { Floor("floor", 0), Piece("coin", null, 4, 2, typeof(coinscript)) };
			for (int h = 0; h < hazards.Length; h++)
				if (n == 1 || h == n % hazards.Length) pieces.Add(Piece(hazards[h], hazards[h] == "drill" ? null : hazards[h], 6 + h, 0.8f, hazardScripts[h]));
			// Only level1 has endsphere2, at x 14.
			if (n == 1) pieces.Add(Piece("endsphere2", null, 14, 1, typeof(endspherescript2)));
			DrillSegment(Make("level" + n, true, typeof(level1_script)), pieces);
		}
		Template(Floor("level0", 0));
		Template(Floor("level0_0", 0));
		Template(Make("levelstairs", true, typeof(level1_script)), Floor("floor", 0), Floor("floor", 8));
		Template(Floor("levelstairs_prelude", 0)).AddComponent<level1_script>();
		Template(Piece("levelsupplement", "floor", 0, -1, typeof(waterscript)));
		DrillSegment(Make("level0drill", true, typeof(level1_script)), new List<GameObject> { Floor("floor", 0) });
		Template(Piece("levelbg", null, 0, 0, typeof(flowerscript), typeof(bgtile_cleanup)));
		Template(Piece("levelbg2", null, 0, 0, typeof(signscript), typeof(bgtile_cleanup)));
		Template(Piece("levelbg3", null, 0, 0, typeof(generic_props), typeof(cleanuptiles)));
		// Story levels 1 to 5 share pieces at x 0, 20, 40, 60, 80 and 200. From storylevel2 on, an
		// end marker at x 202 is named and tagged after the level, so storylevel3 gets level3end.
		for (int n = 1; n <= 5; n++)
		{
			var pieces = new List<GameObject>
			{
				Floor("floor", 0), Piece("coin", null, 20, 2, typeof(coinscript)), Piece("block", "block", 40, 0.8f, typeof(blockscript)),
				Piece("spiketop", "spiketop", 60, 0.8f, typeof(spikescript_top)), Piece("actualdrill", null, 80, 1, typeof(actualdrillscript_story)),
				Piece("endsphere", null, 200, 0.4f, typeof(endspherescript)),
			};
			if (n > 1) pieces.Add(Piece("level" + n + "end", "level" + n + "end", 202, 0));
			Template(Make("storylevel" + n, true), pieces.ToArray());
		}
		Template(Make("storylevel6", true), Piece("floor", "floor", 0, -0.6f, typeof(groundscript), typeof(birdspheregroundscript)),
			Piece("birdsphere", null, 215, 0.4f, typeof(endspherescript_bird)));
		Template(Piece("storylevel1_end", "level1end", 0, 0, typeof(story_level_script), typeof(level1_end_script)));
		Template(Piece("storylevelbird_end", null, 0, 0, typeof(levelbird_end_script)));
	}

	// A segment whose drill level1script_extra shows on a roll of six.
	static void DrillSegment(GameObject root, List<GameObject> pieces)
	{
		// The drill sits at x 12, y 1 and joins after the given pieces. Its references are set by
		// hand: level1script_extra is not a spawner, and Wire gives a template's other fields
		// null. Being set, they also survive Wire.
		GameObject drill = Piece("actualdrill", null, 12, 1, typeof(actualdrillscript));
		pieces.Add(drill);
		Template(root, pieces.ToArray());
		level1script_extra extra = root.AddComponent<level1script_extra>();
		extra.drill = drill;
		extra.drillscript = drill.GetComponent<actualdrillscript>();
	}

	/// <summary>
	/// Floors sit at y -0.6, tagged floor, with a groundscript.
	/// </summary>
	static GameObject Floor(string name, float x) { return Piece(name, "floor", x, -0.6f, typeof(groundscript)); }

	static GameObject Piece(string name, string tag, float x, float y, params Type[] scripts)
	{
		GameObject piece = Make(name, true, scripts).At(x, y);
		if (tag != null) piece.tag = tag;
		return piece;
	}

	// A prefab: a root and its pieces, kept under its own name or the key given.
	static GameObject Template(GameObject root, params GameObject[] pieces) { return Template(root, root.name, pieces); }

	static GameObject Template(GameObject root, string key, params GameObject[] pieces)
	{
		// Pieces become children of the root; a later template under the same key replaces the
		// earlier one in the dictionary.
		foreach (GameObject piece in pieces) piece.transform.SetParent(root.transform);
		templates[key] = root;
		return root;
	}

	static GameObject Make(string name, params Type[] scripts) { return Make(name, false, scripts); }

	// Every object carries the components that the scripts take from objects, and its own scripts.
	static GameObject Make(string name, bool template, params Type[] scripts)
	{
		// The template flag is what Resolve checks to leave a prefab's scene references null.
		var go = new GameObject(name, template);
		// The five kit components come before the scripts. Add skips a type the object already
		// has, so a script listed twice is attached once.
		foreach (Type kit in new[] { typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource), typeof(Rigidbody2D), typeof(BoxCollider2D) }) Add(go, kit);
		foreach (Type script in scripts) Add(go, script);
		return go;
	}

	static GameObject Add(GameObject go, Type type)
	{
		if (go.components.All(c => c.GetType() != type)) go.Attach((Component)Activator.CreateInstance(type));
		return go;
	}

	static GameObject At(this GameObject go, float x, float y, float z = 0)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Anchored(this GameObject go, float x, float y)
	{
		((RectTransform)go.transform).anchoredPosition = new Vector2(x, y);
		return go;
	}

	static GameObject Under(this GameObject go, GameObject parent)
	{
		go.transform.SetParent(parent.transform);
		return go;
	}

	// Fills the inspector references: an object by the field's name, a script by its type.
	static void Wire()
	{
		// Walks a copy taken before any lookup, so objects that Resolve makes on the way are not
		// wired themselves. Only null fields are filled, so values set by hand survive.
		foreach (GameObject go in Engine.objects.ToList().Concat(templates.Values.SelectMany(Tree)).ToList())
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (field.GetValue(script) == null && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
						field.SetValue(script, Resolve(go, script.GetType(), field));
	}

	static IEnumerable<GameObject> Tree(GameObject root)
	{
		return new[] { root }.Concat(root.transform.children.SelectMany(c => Tree(c.gameObject)));
	}

	static UnityEngine.Object Resolve(GameObject owner, Type scriptType, FieldInfo field)
	{
		// The cases run in order. A Sprite gets a new blank sprite named after the field. A
		// spawner's GameObject field gets a matching template. A template owner gets null for
		// everything else. A type from outside the engine's assembly gets the first such component
		// in the scene. Anything else is found by name.
		Type type = field.FieldType;
		if (type == typeof(Sprite)) return new Sprite(field.Name);
		bool spawner = spawners.Contains(scriptType);
		// Only Type.field aliases count here, such as inapps.Coin for shopCoin; plain aliases like
		// gamecamera apply only to the scene lookup below.
		if (type == typeof(GameObject) && spawner && templates.TryGetValue(aliases.GetValueOrDefault(scriptType.Name + "." + field.Name, field.Name), out GameObject prefab))
			return prefab;
		// A prefab can only point at prefabs; the rest it finds when it starts.
		if (owner.template) return null;
		string name = aliases.GetValueOrDefault(field.Name, field.Name);
		if (type.Assembly != typeof(GameObject).Assembly)
		{
			// Takes the first matching component in Engine.objects, so of the two clouds_script
			// objects the earlier one in that list wins; an abstract type with no instance gives
			// null.
			Component found = Engine.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
			if (found == null && !type.IsAbstract) throw new InvalidOperationException(scriptType.Name + "." + field.Name + ": no " + type.Name + " in the scene");
			return found;
		}
		// The search runs through the owner's descendants (excluding the owner), then any object
		// with that name, then a new root object carrying only the kit. A field named gamecamera,
		// for example, looks for Main Camera.
		GameObject target = Tree(owner).Skip(1).FirstOrDefault(o => o.name == name) ?? Engine.objects.FirstOrDefault(o => o.name == name) ?? Make(name);
		if (type == typeof(GameObject)) return target;
		// An existing component of that type or a subclass is used; otherwise one is added.
		return target.GetComponent(type) ?? Add(target, type).components.Last();
	}

	static Component GetComponent(this GameObject go, Type type) { return go.components.FirstOrDefault(type.IsInstanceOfType); }
}
