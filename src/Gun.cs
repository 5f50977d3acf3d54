using UnityEngine;

/// <summary>
/// The rifle. Zooming is true while the scope is up; ZoomDelta narrows or widens the scope
/// camera's field of view.
/// </summary>
public class Gun : MonoBehaviour {
	public static bool Zooming;
	public static bool isBullet1;
	public Camera scopeCamera;
	public float zoomStep = 5f;
	public float minFieldOfView = 10f;
	public float maxFieldOfView = 60f;

	/// <summary>
	/// Each step in narrows the view by zoomStep, each step out widens it, within the bounds.
	/// </summary>
	public void ZoomDelta(int steps)
	{
		scopeCamera.fieldOfView = Mathf.Clamp(scopeCamera.fieldOfView - steps * zoomStep, minFieldOfView, maxFieldOfView);
	}
	// The zoom button raises or lowers the scope.
	public void ZoomBtnClick()
	{
		Zooming = !Zooming;
	}
}
