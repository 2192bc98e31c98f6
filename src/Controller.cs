using UnityEngine;

/// <summary>
/// Holds the game's shared state on the scene object named "Controller": the bike and level chosen,
/// the round's flags and counters, the coins and the level unlocks with their prices.
/// </summary>
[System.Serializable]
public class Controller : MonoBehaviour {

	public static int Player = 1;
	public static int level = 1;
	public static int gameMode = 3;
	public static int criminals = 10;
	public static int times = 1;
	public static int overtakes;
	public static int score;

	public static float distance;
	public static float highSpeed;
	public static float total;
	public static float totalAmount;
	public static float speed;
	public static float time = 60;

	public static bool canPlay;
	public static bool complete;
	public static bool crashed;
	public static bool giro;
	public static bool magnet;
	public static bool paused;
	public static bool showingQuestion;
	public static bool timesUp;

	public static int level01 = 1, level02, level03, level04, level05, level06;
	public static int level07, level08, level09, level10, level11, level12;

	public static int level01Price = 0, level02Price = 1000, level03Price = 2000, level04Price = 3000;
	public static int level05Price = 4000, level06Price = 5000, level07Price = 6000, level08Price = 7000;
	public static int level09Price = 8000, level10Price = 9000, level11Price = 10000, level12Price = 11000;

	/// <summary>
	/// Set once the saved values are read; later scenes keep what is in memory.
	/// </summary>
	public static bool loaded;

	void Awake () {
		if (loaded) return;
		loaded = true;
		totalAmount = PlayerPrefs.GetInt("totalAmount", (int)totalAmount);
		level01 = PlayerPrefs.GetInt("level01", level01);
		level02 = PlayerPrefs.GetInt("level02", level02);
		level03 = PlayerPrefs.GetInt("level03", level03);
		level04 = PlayerPrefs.GetInt("level04", level04);
		level05 = PlayerPrefs.GetInt("level05", level05);
		level06 = PlayerPrefs.GetInt("level06", level06);
		level07 = PlayerPrefs.GetInt("level07", level07);
		level08 = PlayerPrefs.GetInt("level08", level08);
		level09 = PlayerPrefs.GetInt("level09", level09);
		level10 = PlayerPrefs.GetInt("level10", level10);
		level11 = PlayerPrefs.GetInt("level11", level11);
		level12 = PlayerPrefs.GetInt("level12", level12);
	}

	void Update () {
		// Player publishes speed every frame; while playing it becomes distance and top speed.
		if (canPlay) {
			distance += speed * Time.deltaTime;
			if (speed > highSpeed) highSpeed = speed;
		}
	}

	/// <summary>
	/// Saves the coins and the level unlocks; sent by the quit button and the score table.
	/// </summary>
	public void SetInt () {
		PlayerPrefs.SetInt("totalAmount", (int)totalAmount);
		PlayerPrefs.SetInt("level01", level01);
		PlayerPrefs.SetInt("level02", level02);
		PlayerPrefs.SetInt("level03", level03);
		PlayerPrefs.SetInt("level04", level04);
		PlayerPrefs.SetInt("level05", level05);
		PlayerPrefs.SetInt("level06", level06);
		PlayerPrefs.SetInt("level07", level07);
		PlayerPrefs.SetInt("level08", level08);
		PlayerPrefs.SetInt("level09", level09);
		PlayerPrefs.SetInt("level10", level10);
		PlayerPrefs.SetInt("level11", level11);
		PlayerPrefs.SetInt("level12", level12);
	}
}
