using UnityEngine;

/// <summary>
/// The player model's materials.
/// </summary>
public class PlayerMaterial : MonoBehaviour
{
}
