using UnityEngine;

/// <summary>
/// Keeps the player's coins: setting Coins credits that many to the saved gold, the same
/// "gold" that the break screen shows and the shop spends.
/// </summary>
public class manager {
	public static readonly manager Instance = new manager();

	public int Coins {
		set { PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + value); }
	}
}
