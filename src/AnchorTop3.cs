using UnityEngine;

/// <summary>
/// The top bar.
/// </summary>
public class AnchorTop3 : MonoBehaviour
{
}
