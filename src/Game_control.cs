using UnityEngine;

/// <summary>
/// Holds the level's state that New_game sets up in Start: target counts, difficulty, ballistics and the
/// shot budget. New_game finds it on the scene object "ScriptControl".
/// </summary>
public class Game_control : MonoBehaviour {

/// <summary>
/// Live target counters, which go down during play.
/// </summary>
public int count_simple_target;
public int RPG_target;
/// <summary>
/// The level's starting totals, kept while the live counters go down.
/// </summary>
public int all_start_target;
public int start_simple_target;
public int start_RPG_target;
/// <summary>
/// Shots left, and the level's budget before arcade mode doubled it.
/// </summary>
public int count_fire;
public int start_count_fire;

public float complexity;
/// <summary>
/// The weapon's ballistics for shot handling.
/// </summary>
public float Gravity;
public Vector2 Linear_offset;
public float angular_spread;
/// <summary>
/// True in arcade mode.
/// </summary>
public bool fl_test_shot_act;
}
