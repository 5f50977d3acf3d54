using UnityEngine;

/// <summary>
/// A hit on anything else. attackoncar is set when the car is shot; UserInterface resets it in
/// Start and shows the attack-on-car panel from it.
/// </summary>
public class Hit_Normal : MonoBehaviour {
	public static bool attackoncar;
}
