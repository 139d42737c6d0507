using UnityEngine;

/// <summary>
/// The root of a run; removed when the run ends.
/// </summary>
public class GameRootBLL : MonoBehaviour
{
	public static GameRootBLL ins = null;

	void Awake()
	{
		ins = this;
	}

	public static void SetTimeScale(float scale)
	{
		Time.timeScale = scale;
	}
}
