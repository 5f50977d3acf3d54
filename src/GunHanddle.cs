using UnityEngine;

/// <summary>
/// Holds the gun picked in the shop: 0 to 5, set by menu and read by zoomcontroller.
/// </summary>
public class GunHanddle : MonoBehaviour {
	public static int gunnumber;
}
