using UnityEngine;

/// <summary>
/// Enabled by level five's start flow; it has no behaviour of its own.
/// </summary>
public class AttackOnCivilian : MonoBehaviour
{
}
