using UnityEngine;

/// <summary>
/// The loading screen that GodBLL.Awake loads: once the scene is set up, it loads the saves and the
/// tables, starts the game on the role screen or the main menu, and goes.
/// </summary>
public class StartLoadingRoot : MonoBehaviour
{
	void Start()
	{
		GodBLL god = GodBLL.ins;
		god.InitAwake();
		god.GetLoginDaysTotal();
		god.InitStart();
		god.StartGame();
		Destroy(gameObject);
	}
}
