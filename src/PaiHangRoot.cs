using UnityEngine;

/// <summary>
/// The ranking screen that holds the PaiHangLine rows.
/// </summary>
public class PaiHangRoot : MonoBehaviour
{
}
