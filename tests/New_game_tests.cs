/*
 * Runs New_game's Start on the example's scene and checks what it leaves on the scene and on
 * Game_control, with one level, weapon or mode per test. Each test starts from cleared prefs and a
 * fresh scene, so any argument left out reads as 0.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds the example's scene, saves the prefs as the menu does and calls Start as the engine does.
/// </summary>
public class New_game_tests {

static New_game Start_with(params string[] args) {
	// Prefs live in a static dictionary for the whole run. Without clearing them, a weapon or
	// arcade flag saved by an earlier test would carry into a test that passes fewer arguments.
	PlayerPrefs.DeleteAll();
	return Program.Start_level(args);
}

[Fact]
public void Level_8_sets_scenery_colliders_targets_and_counts() {
	New_game game = Start_with("8");
	Assert.Equal("level_03_1024_P1", Program.Texture_name(game.Base));
	Assert.Equal("level_03_1024_P2", Program.Texture_name(game.Base2));
	Assert.Equal(new[] { false, false, true, false, false, false }, Array.ConvertAll(game.Collider_enabled, root => root.active));
	// Collider_2 has one child, so 1 means its child is active along with the root.
	Assert.Equal(1, Program.Active_below(game.Collider_enabled[2].transform));
	Assert.True(game.Level_for_enabled[7].active);
	// The root holds a chain of three targets, and 2 means two of them were switched on.
	Assert.Equal(2, Program.Active_below(game.Level_for_enabled[7].transform));
	Game_control control = game.script_control;
	Assert.Equal((6, 0, 1.5f), (control.count_simple_target, control.RPG_target, control.complexity));
	Assert.Equal((6, 6, 0), (control.all_start_target, control.start_simple_target, control.start_RPG_target));
}

[Fact]
public void Every_level_uses_its_own_collider_root_target_root_and_scenery() {
	for (int n = 1; n <= 18; n++) {
		New_game game = Start_with(n.ToString());
		// Three levels share each collider root: n = 7 gives (7 - 1) / 3 = 2, and no other root
		// may be active.
		Assert.Equal(new[] { (n - 1) / 3 }, Array.FindAll(new[] { 0, 1, 2, 3, 4, 5 }, i => game.Collider_enabled[i].active));
		// The first and last active index both equal n - 1, so exactly one target root is on.
		Assert.Equal(n - 1, Array.FindIndex(game.Level_for_enabled, root => root.active));
		Assert.Equal(n - 1, Array.FindLastIndex(game.Level_for_enabled, root => root.active));
		Assert.Equal("level_0" + ((n - 1) / 3 + 1) + "_1024_P1", Program.Texture_name(game.Base));
		Assert.Equal("level_0" + ((n - 1) / 3 + 1) + "_1024_P2", Program.Texture_name(game.Base2));
	}
}

[Fact]
public void Weapon_1_sets_scope_wind_table_and_ballistics() {
	New_game game = Start_with("1", "1");
	Game_control control = game.script_control;
	Assert.Equal("1_scope", Program.Texture_name(game.Aim));
	Assert.Equal("t_5", Program.Texture_name(game.Table_Wind));
	Assert.Equal((5f, 0.8f, 0.8f, 0.6f), (control.Gravity, control.Linear_offset.x, control.Linear_offset.y, control.angular_spread));
}

[Theory]
[InlineData("2", "2", 20)]
[InlineData("2", "3", 8)]
[InlineData("2", "4", 8)]
[InlineData("13", "1", 12)]
public void Shot_budget_is_targets_plus_bonus_times_bullet(string level, string weapon, int shots) {
	Game_control control = Start_with(level, weapon).script_control;
	Assert.Equal(shots, control.count_fire);
	Assert.Equal(shots, control.start_count_fire);
}

[Fact]
public void Arcade_mode_doubles_the_live_budget_and_forces_the_spread() {
	Game_control control = Start_with("2", "1", "1").script_control;
	// 28 is twice the start budget of 14, which stays as it was.
	Assert.Equal((28, 14, 1000f, true), (control.count_fire, control.start_count_fire, control.angular_spread, control.fl_test_shot_act));
}

[Fact]
public void Keys_never_saved_set_nothing_and_keep_the_counts() {
	PlayerPrefs.DeleteAll();
	New_game game = Program.Build_scene();
	// Find matches only active objects. ScriptControl is built active, and Build_scene removed the
	// previous scene, so the match is the new one.
	Game_control control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");
	control.count_simple_target = 3;
	control.RPG_target = 2;
	game.gameObject.SendMessage("Start");
	Assert.All(new[] { game.Base, game.Base2, game.Aim, game.Table_Wind }, view => Assert.Equal("none", Program.Texture_name(view)));
	Assert.DoesNotContain(game.Collider_enabled, root => root.active);
	Assert.DoesNotContain(game.Level_for_enabled, root => root.active);
	// With no keys saved, the totals come from the counts set above: 3 + 2 gives 5 targets and 5
	// shots.
	Assert.Equal((3, 2, 5, 5), (control.count_simple_target, control.RPG_target, control.all_start_target, control.count_fire));
}
}
