using UnityEngine;

/// <summary>
/// The main menu's button bar.
/// </summary>
public class Button_CS : MonoBehaviour
{
}
