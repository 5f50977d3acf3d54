using UnityEngine;

/// <summary>
/// A hit on a body. civiliankillsound is set when a civilian is killed; UserInterface resets it in
/// Start and shows the civilian-killed panel from it.
/// </summary>
public class Hit_Body : MonoBehaviour {
	public static bool civiliankillsound;
}
