using UnityEngine;

/// <summary>
/// The stage list; bJustFinish marks that a stage was just finished and the next one unlocked.
/// </summary>
public class NSNSSelectStageRoot_Dynamic : MonoBehaviour
{
	public static bool bJustFinish = false;
}
