using UnityEngine;

/// <summary>
/// Level one's start flag. Static, so the briefing shows once per run; menu.Start sets it back.
/// </summary>
public class StartManagerLevelone : MonoBehaviour {
	public static bool help = true;
}
