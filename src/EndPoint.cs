using UnityEngine;

/// <summary>
/// Where a target escapes. While enabled, a target entering the trigger fails the level with the
/// target-escaped panel; UserInterface reads and clears enemyescape.
/// </summary>
public class EndPoint : MonoBehaviour {
	public static bool enemyescape;

	void OnTriggerEnter(Collider other) {
		enemyescape = true;
		GameObject.Find("User Interface").GetComponent<UserInterface>().LevelFailDelayFun();
	}
}
