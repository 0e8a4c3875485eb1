using System;
using UnityEngine;

/// <summary>
/// The start. It plays the engine's part and no more: builds the level's scene, saves the prefs as the
/// menu would, calls New_game.Start as the engine does and prints what Start set.
/// </summary>
public static class Program {

static GameObject scene;

/// <summary>
/// Builds the scene as the editor holds it, after taking the last one out. Collider and target roots
/// and all below them are inactive before Start.
/// </summary>
public static New_game Build_scene() {
	if (scene != null) {GameObject.DestroyImmediate(scene);}
	scene = new GameObject("Scene");
	Child("ScriptControl", scene, true).AddComponent<Game_control>();
	New_game game = Child("New_game", scene, true).AddComponent<New_game>();
	game.Base = Child("Base", scene, true);
	game.Base2 = Child("Base2", scene, true);
	game.Aim = Child("Aim", scene, true);
	game.Table_Wind = Child("Table_Wind", scene, true);
	foreach (GameObject view in new GameObject[] { game.Base, game.Base2, game.Aim, game.Table_Wind }) {view.AddComponent<Renderer>();}
	for (int i = 0; i < game.Collider_enabled.Length; i++) {
		game.Collider_enabled[i] = Child("Collider_" + i, scene, false);
		Child("Collider_child", game.Collider_enabled[i], false);
	}
	for (int i = 0; i < game.Level_for_enabled.Length; i++) {
		game.Level_for_enabled[i] = Child("Level_" + (i + 1), scene, false);
		Child("Target_3", Child("Target_2", Child("Target_1", game.Level_for_enabled[i], false), false), false);
	}
	return game;
}

static GameObject Child(string name, GameObject parent, bool active) {
	GameObject child = new GameObject(name);
	child.transform.parent = parent.transform;
	child.active = active;
	return child;
}

/// <summary>
/// Saves LEVEL WEAPON ARCADE as the menu does. An argument left out is not saved.
/// </summary>
static void Save_prefs(string[] args) {
	string[] keys = { "NextLevel", "CurWeapon", "ArcadeMod" };
	for (int i = 0; i < args.Length && i < keys.Length; i++) {PlayerPrefs.SetInt(keys[i], int.Parse(args[i]));}
}

/// <summary>
/// How many objects below root are active.
/// </summary>
public static int Active_below(Transform root) {
	int count = 0;
	foreach (Transform child in root) {count += (child.active ? 1 : 0) + Active_below(child);}
	return count;
}

/// <summary>
/// The name of the texture on view's renderer, or "none".
/// </summary>
public static string Texture_name(GameObject view) {
	Texture texture = view.renderer.material.mainTexture;
	return texture == null ? "none" : texture.name;
}

static string Active_root(GameObject[] roots) {
	int index = Array.FindIndex(roots, root => root.active);
	return index < 0 ? "none" : index + " (" + Active_below(roots[index].transform) + " active below)";
}

/// <summary>
/// Builds the scene, saves args and calls Start on New_game as the engine does.
/// </summary>
public static New_game Start_level(string[] args) {
	New_game game = Build_scene();
	Save_prefs(args);
	game.gameObject.SendMessage("Start");
	return game;
}

public static void Main(string[] args) {
	New_game game = Start_level(args);
	Game_control control = game.script_control;
	Console.WriteLine("Base: " + Texture_name(game.Base) + ", Base2: " + Texture_name(game.Base2));
	Console.WriteLine("Aim: " + Texture_name(game.Aim) + ", Table_Wind: " + Texture_name(game.Table_Wind));
	Console.WriteLine("collider root: " + Active_root(game.Collider_enabled));
	Console.WriteLine("target root: " + Active_root(game.Level_for_enabled));
	Console.WriteLine("bonus_bullet: " + game.bonus_bullet + ", bullet: " + game.bullet);
	Console.WriteLine("count_simple_target: " + control.count_simple_target + ", RPG_target: " + control.RPG_target + ", complexity: " + control.complexity);
	Console.WriteLine("all_start_target: " + control.all_start_target + ", start_simple_target: " + control.start_simple_target + ", start_RPG_target: " + control.start_RPG_target);
	Console.WriteLine("Gravity: " + control.Gravity + ", Linear_offset: (" + control.Linear_offset.x + ", " + control.Linear_offset.y + "), angular_spread: " + control.angular_spread);
	Console.WriteLine("count_fire: " + control.count_fire + ", start_count_fire: " + control.start_count_fire + ", fl_test_shot_act: " + control.fl_test_shot_act);
}
}
