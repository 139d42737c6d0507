using UnityEngine;

/// <summary>
/// The camera that follows the player in a run.
/// </summary>
public class PlayerCamera : MonoBehaviour
{
}
