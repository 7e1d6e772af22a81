/*
 * Register makes the templates that Place and the scripts clone, then maps each level name to a
 * builder that Engine.Load runs on an emptied scene. Templates leave the scene through
 * Engine.Prefab, so they get no frames or collisions, while objects made inside a builder stay in
 * the scene. Scene1 wires the butterfly, its bubble, the camera and six symbols. Each symbol is
 * cloned from one of three templates that point at the seed and monster templates.
 */
using UnityEngine;

/// <summary>
/// Does the host's part of the engine: builds each level's objects in code, with the names, tags and
/// references that the scripts look up.
/// </summary>
public static class Scenes {
	public static void Register() {
		// A radius of 0 gives the flower no collider, so flowers never take part in triggers.
		GameObject flower = Engine.Prefab(Make("flower", "Untagged", 0, 0, 0, 0));
		GameObject seed = Engine.Prefab(Make("seed", "Collect", 0, 0, 0, 0.3f));
		// Cloning copies public fields, so every seed cloned from this template points at the same
		// flower template.
		seed.AddComponent<CollisionSeed>().flower = flower;
		GameObject monster = Engine.Prefab(Make("monster", "Monster", 0, 0, 0, 0.3f));
		monster.AddComponent<CollisionMonster>();
		monster.AddComponent<RotateAndScaleMonster>();
		Symbol("Symbol50_50", "Symb1", seed, monster);
		Symbol("SymbolCol_7525", "Symb2", seed, monster);
		Symbol("SymbolMon_7525", "Symb3", seed, monster);

		Engine.levels["StartSplash"] = () => new GameObject("StartSplash").AddComponent<StartSplash_UI>();
		Engine.levels["ChoiceMenu"] = () => {
			ChoiceMenu_UI menu = new GameObject("ChoiceMenu").AddComponent<ChoiceMenu_UI>();
			// The names matter: a texture button is recorded, and printed by look, under its
			// texture's name.
			menu.texture2D_1 = new Texture2D(256, 128) { name = "texture2D_1" };
			menu.texture2D_2 = new Texture2D(256, 128) { name = "texture2D_2" };
			menu.texture2D_3 = new Texture2D(256, 128) { name = "texture2D_3" };
		};
		Engine.levels["Scene1"] = Scene1;
		Engine.levels["WinLoss_Scene"] = () => {
			GUIText text = new GameObject("WinLossText").AddComponent<GUIText>();
			new GameObject("WinLoss").AddComponent<EndLevel_UI>().won_lost_text = text;
		};
	}

	static void Scene1() {
		GameObject butterfly = Make("Butterfly", "Player", -3, 0, 0, 0.2f);
		butterfly.AddComponent<ButterflyMovement>();
		butterfly.AddComponent<CollisionPlayer>();
		GameObject bubble = Make("BF_sphere", "Sphere", -3, 0, 0, 1);
		SphereController sphere = bubble.AddComponent<SphereController>();
		sphere.sphere = bubble;
		sphere.popSound = new AudioClip { name = "pop" };
		bubble.AddComponent<AudioSource>();
		new GameObject("CentralGameData").AddComponent<EndLevel>();
		// The camera looks down from above and meets the Boundary when the butterfly flies far left.
		Make("Main Camera", "MainCamera", -3, 10, 0, 0.5f).AddComponent<MouseAimCamera>().target = butterfly;
		// Camera and Boundary share y 10 and radius 0.5, so the two touch once the camera's x gets
		// left of -6, one unit from the Boundary's -7.
		Make("Boundary", "Boundary", -7, 10, 0, 0.5f);
		Place("Symbol50_50", -6, 1.5f);
		Place("Symbol50_50", -1, -1.5f);
		Place("SymbolCol_7525", -6, -1.5f);
		Place("SymbolCol_7525", -1, 1.5f);
		Place("SymbolMon_7525", -4.5f, 2);
		Place("SymbolMon_7525", 0.5f, 0);
		Make("Rock", "Untagged", -7.5f, 0, 0, 0.3f).AddComponent<CollisionInanimate>();
	}

	/// <summary>
	/// Each new object joins the scene as it is constructed. Only a radius above zero adds a
	/// collider, and the engine scales that radius by localScale.x.
	/// </summary>
	static GameObject Make(string name, string tag, float x, float y, float z, float radius) {
		GameObject obj = new GameObject(name);
		obj.tag = tag;
		obj.transform.position = new Vector3(x, y, z);
		if(radius > 0) {
			obj.AddComponent<Collider>().radius = radius;
		}
		return obj;
	}

	static void Symbol(string name, string tag, GameObject seed, GameObject monster) {
		ChangeObject symbol = Engine.Prefab(Make(name, tag, 0, 0, 0, 0.3f)).AddComponent<ChangeObject>();
		symbol.collectable = seed;
		symbol.monster = monster;
	}

	static void Place(string name, float x, float z) {
		// The rename drops the "(Clone)" suffix, so the placed symbol keeps the template's name.
		// Its x and z come from the arguments, and y is always 0.
		Object.Instantiate(Resources.Load(name), new Vector3(x, 0, z), Quaternion.identity).name = name;
	}
}
