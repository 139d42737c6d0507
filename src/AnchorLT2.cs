using UnityEngine;

/// <summary>
/// The left-top bar.
/// </summary>
public class AnchorLT2 : MonoBehaviour
{
	public enum Enum_LT_TYPE
	{
		None,
	}

	public Enum_LT_TYPE stateScript;
}
