using UnityEngine;

/// <summary>
/// The run's UI: the stage time that Times_CS counts.
/// </summary>
public class UIRootBLL : MonoBehaviour
{
	public float fTimeGame_stage = 0f;
}
