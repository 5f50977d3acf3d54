using UnityEngine;

/// <summary>
/// Level six's start flag. Static, so the briefing shows once per run; menu.Start sets it back.
/// </summary>
public class StartManagerLevelSix : MonoBehaviour {
	public static bool help = true;
}
