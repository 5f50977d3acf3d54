using UnityEngine;

/// <summary>
/// The fired bullet. While enabled it flies on forward at its speed.
/// </summary>
public class AS_Bullet : MonoBehaviour {
	public float speed = 100f;

	void Update () {
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
}
