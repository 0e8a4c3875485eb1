/*
 * Sets up a shooting level once, in Start, from two saved preferences and writes the results into
 * the shared Game_control component. The "NextLevel" value chooses the background textures for
 * Base and Base2, one collider group, one level object tree, the simple and RPG target counts, a
 * bonus-shot count and a complexity factor. The "CurWeapon" value chooses the scope and wind-table
 * textures, gravity, linear offset, angular spread and a multiplier for the bonus shots. The level
 * values have to be set before the target totals and the shot budget are worked out from them.
 * Arcade mode then changes the budget and spread last, after the starting budget has been saved.
 */
using UnityEngine;

public class New_game : MonoBehaviour {
	
/// <summary>
/// Start always overwrites this by looking up the object named "ScriptControl", so any value set in
/// the inspector is replaced.
/// </summary>
public Game_control script_control;
public GameObject Base;
public GameObject Base2;
public GameObject Aim;
public GameObject Table_Wind;


/// <summary>
/// Each collider group covers three levels in a row: levels 1–3 use index 0, 4–6 use index 1, and
/// so on up to 16–18 using index 5.
/// </summary>
public GameObject[] Collider_enabled = new GameObject[6];
/// <summary>
/// Holds one object tree per level, at index level minus one; level 7, for example, turns on index
/// 6.
/// </summary>
public GameObject[] Level_for_enabled = new GameObject[18];

/// <summary>
/// Extra shots for the level; the shot budget adds bonus_bullet times bullet, so the weapon can
/// scale these shots or remove them.
/// </summary>
public int bonus_bullet;
/// <summary>
/// The weapon's multiplier for bonus_bullet; weapons 3, 4, 5 and 8 set it to 0, so they get no
/// bonus shots at all.
/// </summary>
public int bullet;


	
	// Use this for initialization
	void Start () {

		// Finds the object by name and the component by its type-name string; the Start code below
		// uses the result without checking it.
		script_control = (Game_control)GameObject.Find("ScriptControl").GetComponent("Game_control");

// GetInt gives 0 when the key is not stored; 0 or any value outside 1–18 matches no branch, so
// nothing is turned on and Game_control's target counts keep their earlier values.
int next_level =  PlayerPrefs.GetInt("NextLevel");

// Every level branch follows the same steps: two textures, one collider group with its direct
// children, then one level tree with its children and grandchildren, each turned on explicitly;
// objects deeper than that are not touched here.
if (next_level==1) {
	
Base.renderer.material.mainTexture = Resources.Load ("levels/level_01_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_01_1024_P2") as Texture;

Collider_enabled[ 0].active = true;
foreach (Transform child in Collider_enabled[ 0].transform) {child.active = true;}
Level_for_enabled[ 0].active = true;
foreach (Transform child in Level_for_enabled[ 0].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}

// Level 1 needs 2 simple targets and no RPG targets, and gives 10 bonus shots, the most of any
// level.
script_control.count_simple_target = 2;
script_control.RPG_target = 0;
bonus_bullet=10;
// Complexity goes up by 0.25 every three levels, from 1.0 for levels 1–3 to 2.25 for levels 16–18.
script_control.complexity = 1.0F;
}
else if (next_level==2) {
	
Base.renderer.material.mainTexture = Resources.Load ("levels/level_01_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_01_1024_P2") as Texture;
Collider_enabled[ 0].active = true;
foreach (Transform child in Collider_enabled[ 0].transform) {child.active = true;}
Level_for_enabled[ 1].active = true;
foreach (Transform child in Level_for_enabled[ 1].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}

script_control.count_simple_target = 8;
script_control.RPG_target =0;
bonus_bullet=6;
script_control.complexity = 1.0F;

}
else if (next_level==3) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_01_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_01_1024_P2") as Texture;
Collider_enabled[ 0].active = true;
foreach (Transform child in Collider_enabled[ 0].transform) {child.active = true;}
Level_for_enabled[ 2].active = true;
foreach (Transform child in Level_for_enabled[ 2].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 6;
script_control.RPG_target =0;
// Within a group of three, later levels often give fewer bonus shots; here it is 2, against 10 and
// 6 for the two levels before.
bonus_bullet=2;
script_control.complexity = 1.0F;
}
else if (next_level==4) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_02_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_02_1024_P2") as Texture;
Collider_enabled[ 1].active = true;
foreach (Transform child in Collider_enabled[ 1].transform) {child.active = true;}
Level_for_enabled[ 3].active = true;
foreach (Transform child in Level_for_enabled[ 3].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 8;
script_control.RPG_target =0;
bonus_bullet=6;
script_control.complexity = 1.25F;
}
else if (next_level==5) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_02_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_02_1024_P2") as Texture;
Collider_enabled[ 1].active = true;
foreach (Transform child in Collider_enabled[ 1].transform) {child.active = true;}
Level_for_enabled[ 4].active = true;
foreach (Transform child in Level_for_enabled[ 4].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 8;
script_control.RPG_target =0;
bonus_bullet=2;
script_control.complexity = 1.25F;
}
else if (next_level==6) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_02_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_02_1024_P2") as Texture;
Collider_enabled[ 1].active = true;
foreach (Transform child in Collider_enabled[ 1].transform) {child.active = true;}
Level_for_enabled[ 5].active = true;
foreach (Transform child in Level_for_enabled[ 5].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 6;
script_control.RPG_target =0;
// Level 6 gives no bonus shots, so every weapon's budget is exactly its target count of 6.
bonus_bullet=0;
script_control.complexity = 1.25F;
}
else if (next_level==7) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_03_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_03_1024_P2") as Texture;
Collider_enabled[ 2].active = true;
foreach (Transform child in Collider_enabled[ 2].transform) {child.active = true;}
Level_for_enabled[ 6].active = true;
foreach (Transform child in Level_for_enabled[ 6].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 6;
script_control.RPG_target =0;
bonus_bullet=6;
script_control.complexity = 1.5F;
}
else if (next_level==8) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_03_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_03_1024_P2") as Texture;
Collider_enabled[ 2].active = true;
foreach (Transform child in Collider_enabled[ 2].transform) {child.active = true;}
Level_for_enabled[ 7].active = true;
foreach (Transform child in Level_for_enabled[ 7].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 6;
script_control.RPG_target =0;
bonus_bullet=4;
script_control.complexity = 1.5F;
}
else if (next_level==9) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_03_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_03_1024_P2") as Texture;
Collider_enabled[ 2].active = true;
foreach (Transform child in Collider_enabled[ 2].transform) {child.active = true;}
Level_for_enabled[ 8].active = true;
foreach (Transform child in Level_for_enabled[ 8].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 8;
script_control.RPG_target =0;
bonus_bullet=2;
script_control.complexity = 1.5F;
}
else if (next_level==10) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_04_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_04_1024_P2") as Texture;
Collider_enabled[ 3].active = true;
foreach (Transform child in Collider_enabled[ 3].transform) {child.active = true;}
Level_for_enabled[ 9].active = true;
foreach (Transform child in Level_for_enabled[ 9].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 10;
script_control.RPG_target =0;
bonus_bullet=4;
script_control.complexity = 1.75F;
}
else if (next_level==11) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_04_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_04_1024_P2") as Texture;
Collider_enabled[ 3].active = true;
foreach (Transform child in Collider_enabled[ 3].transform) {child.active = true;}
Level_for_enabled[ 10].active = true;
foreach (Transform child in Level_for_enabled[ 10].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 8;
script_control.RPG_target =0;
bonus_bullet=2;
script_control.complexity = 1.75F;
}
else if (next_level==12) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_04_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_04_1024_P2") as Texture;
Collider_enabled[ 3].active = true;
foreach (Transform child in Collider_enabled[ 3].transform) {child.active = true;}
Level_for_enabled[ 11].active = true;
foreach (Transform child in Level_for_enabled[ 11].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 6;
script_control.RPG_target =0;
bonus_bullet=0;
script_control.complexity = 1.75F;
}
else if (next_level==13) {

Base.renderer.material.mainTexture = Resources.Load ("levels/level_05_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_05_1024_P2") as Texture;
Collider_enabled[ 4].active = true;
foreach (Transform child in Collider_enabled[ 4].transform) {child.active = true;}
Level_for_enabled[ 12].active = true;
foreach (Transform child in Level_for_enabled[ 12].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
// RPG targets first appear at level 13, with 5 simple and 5 RPG targets.
script_control.count_simple_target = 5;
script_control.RPG_target =5;
bonus_bullet=2;
script_control.complexity = 2.0F;
}
else if (next_level==14) {
	
Base.renderer.material.mainTexture = Resources.Load ("levels/level_05_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_05_1024_P2") as Texture;
Collider_enabled[ 4].active = true;
foreach (Transform child in Collider_enabled[ 4].transform) {child.active = true;}
Level_for_enabled[ 13].active = true;
foreach (Transform child in Level_for_enabled[ 13].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 4;
script_control.RPG_target =4; 
bonus_bullet=2;
script_control.complexity = 2.0F;	
}
else if (next_level==15){
	
Base.renderer.material.mainTexture = Resources.Load ("levels/level_05_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_05_1024_P2") as Texture;
Collider_enabled[ 4].active = true;
foreach (Transform child in Collider_enabled[ 4].transform) {child.active = true;}
Level_for_enabled[ 14].active = true;
foreach (Transform child in Level_for_enabled[ 14].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}

// Here bonus_bullet is assigned before the targets instead of after; the order inside a branch
// does not change the result.
bonus_bullet=0;
script_control.count_simple_target = 3;
script_control.RPG_target =3; 
script_control.complexity = 2.0F;
}
else if (next_level==16) {
	
Base.renderer.material.mainTexture = Resources.Load ("levels/level_06_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_06_1024_P2") as Texture;
Collider_enabled[ 5].active = true;
foreach (Transform child in Collider_enabled[ 5].transform) {child.active = true;}
Level_for_enabled[ 15].active = true;
foreach (Transform child in Level_for_enabled[ 15].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}

script_control.count_simple_target = 6;
script_control.RPG_target =4; 
bonus_bullet=0;
script_control.complexity = 2.25F;
}
else if (next_level==17) {
	
Base.renderer.material.mainTexture = Resources.Load ("levels/level_06_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_06_1024_P2") as Texture;
Collider_enabled[ 5].active = true;
foreach (Transform child in Collider_enabled[ 5].transform) {child.active = true;}
Level_for_enabled[ 16].active = true;
foreach (Transform child in Level_for_enabled[ 16].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
script_control.count_simple_target = 4;
script_control.RPG_target =4; 
bonus_bullet=0;
script_control.complexity = 2.25F;	
}
else if (next_level==18) {
	
Base.renderer.material.mainTexture = Resources.Load ("levels/level_06_1024_P1") as Texture;
Base2.renderer.material.mainTexture = Resources.Load ("levels/level_06_1024_P2") as Texture;
Collider_enabled[ 5].active = true;
foreach (Transform child in Collider_enabled[ 5].transform) {child.active = true;}
Level_for_enabled[ 17].active = true;
foreach (Transform child in Level_for_enabled[ 17].transform) { 
child.active = true; foreach (Transform child_child in child.transform) { child_child.active = true;}}
// The last level has only RPG targets: 0 simple plus 6 RPG, so the starting total becomes 6.
script_control.count_simple_target = 0;
script_control.RPG_target =6;
bonus_bullet=0;
script_control.complexity = 2.25F;	
}
// These totals are taken after the level branch, so they match the chosen level; for level 14 the
// total is 4+4=8, with start_RPG_target 4 and start_simple_target 4.
script_control.all_start_target = script_control.count_simple_target + script_control.RPG_target;
script_control.start_RPG_target = script_control.RPG_target;
script_control.start_simple_target = script_control.count_simple_target;

// As with the level, a missing key reads as 0; a value outside 1–9 changes no textures or
// ballistics, and bullet keeps whatever value it already had.
int Weapon =  PlayerPrefs.GetInt("CurWeapon");
if (Weapon==1) {
	
// Every weapon branch sets the same items: scope texture, wind-table texture, Gravity, both
// Linear_offset parts, angular_spread and bullet.
Aim.renderer.material.mainTexture = Resources.Load ("scope/1_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_5") as Texture;

// The gravity value always goes with a matching wind table: gravity 1 uses t_1, 2 uses t_2, and so
// on up to gravity 7 using t_6.
script_control.Gravity=5;
// In every branch Linear_offset.x and .y get the same value; weapons 1, 3, 4 and 5 use a nonzero
// offset.
script_control.Linear_offset.x= 0.8f; 
script_control.Linear_offset.y= 0.8f;
script_control.angular_spread = 0.6f ;
bullet =1;
}
else if (Weapon==2) {
	
Aim.renderer.material.mainTexture = Resources.Load ("scope/2_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_6") as Texture;

script_control.Gravity=7;
script_control.Linear_offset.x=0; 
script_control.Linear_offset.y=0; 
script_control.angular_spread = 0.5f ;
bullet =2;
}
else if (Weapon==3) {
	
Aim.renderer.material.mainTexture = Resources.Load ("scope/3_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_1") as Texture;

script_control.Gravity=1;
script_control.Linear_offset.x=1.2f; 
script_control.Linear_offset.y=1.2f; 
// Weapons 3 and 5 have wide spreads (8 and 9) next to 0.5–2 for weapons 1, 2, 4 and 6.
script_control.angular_spread = 8f ;
bullet =0;
}
else if (Weapon==4) {
	
Aim.renderer.material.mainTexture = Resources.Load ("scope/4_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_3") as Texture;

script_control.Gravity=3;
script_control.Linear_offset.x=0.3f; 
script_control.Linear_offset.y=0.3f; 
script_control.angular_spread = 2 ;
bullet =0;
}
else if (Weapon==5) {

Aim.renderer.material.mainTexture = Resources.Load ("scope/5_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_1") as Texture;
script_control.Gravity=1;
script_control.Linear_offset.x=0.8f; 
script_control.Linear_offset.y=0.8f; 
script_control.angular_spread = 9f ;
bullet =0;
}
else if (Weapon==6) {

Aim.renderer.material.mainTexture = Resources.Load ("scope/6_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_4") as Texture;

script_control.Gravity=4;
script_control.Linear_offset.x=0; 
script_control.Linear_offset.y=0; 
script_control.angular_spread = 1f ;
bullet =2;
}
else if (Weapon==7) {

Aim.renderer.material.mainTexture = Resources.Load ("scope/7_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_2") as Texture;

script_control.Gravity=2;
script_control.Linear_offset.x=0; 
script_control.Linear_offset.y=0; 
script_control.angular_spread = 5.5f ;
bullet =1;
}
else if (Weapon==8) {
	
Aim.renderer.material.mainTexture = Resources.Load ("scope/8_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_1") as Texture;

script_control.Gravity=1;
script_control.Linear_offset.x=0; 
script_control.Linear_offset.y=0; 
// Weapons 8 and 9 use a spread of 1000, the same value arcade mode forces below.
script_control.angular_spread = 1000f ;
bullet =0;
}
else if (Weapon==9) {
	
Aim.renderer.material.mainTexture = Resources.Load ("scope/9_scope") as Texture;
Table_Wind.renderer.material.mainTexture = Resources.Load ("Wind_table/t_3") as Texture;

script_control.Gravity=3;
script_control.Linear_offset.x=0; 
script_control.Linear_offset.y=0; 
script_control.angular_spread = 1000f ;
bullet =2;
}
		
// The shot budget is one shot per target plus the weapon-scaled bonus; for level 2 (8 simple, 0
// RPG, bonus 6) this gives 8+0+6×2=20 with weapon 2, and just 8 with weapon 3 because its bullet
// is 0.
script_control.count_fire = script_control.count_simple_target +
							script_control.RPG_target +
							(bonus_bullet * bullet);
// The starting budget is saved before arcade doubling, so it always holds the normal, undoubled
// count.
script_control.start_count_fire = script_control.count_fire;

// Arcade mode turns on the test-shot flag, doubles the remaining budget and overrides the weapon's
// spread; in the level 2, weapon 2 case count_fire becomes 40 while start_count_fire stays 20.
if (PlayerPrefs.GetInt("ArcadeMod")==1) {	
script_control.fl_test_shot_act = true;
script_control.count_fire = script_control.count_fire * 2;
script_control.angular_spread = 1000f ;
}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
