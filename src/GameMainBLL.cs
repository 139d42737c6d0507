using UnityEngine;
using dradevan.Define;

/// <summary>
/// A run: started when the game root comes up, it takes the stage's extra missions, counts the time,
/// and pauses and resumes.
/// </summary>
public class GameMainBLL : MonoBehaviour
{
	public static GameMainBLL ins = null;
	public static bool bPlayerInput_beforePause = true;

	public PlayerManager playerManager;
	public UIRootBLL uiRootBLL;
	public Times_CS times;
	public float fPrevTimeScale = 1f;
	public Mission_TeShu_NSNS mission_TeShu;

	void Awake()
	{
		ins = this;
		GodBLL.isPause = false;
		mission_TeShu = new Mission_TeShu_NSNS();
		GodBLL.ins.InitMissionInfo();
		GodBLL.gameState = Enum_GameState.Game_Running;
		times.attrCountType = Times_CS.Enum_TimeCountType.ZhengJi;
	}

	/// <summary>
	/// Stops time, keeping the time scale to resume to; a second pause keeps the first one's.
	/// </summary>
	public void Pause()
	{
		if (GodBLL.isPause)
		{
			return;
		}
		fPrevTimeScale = Time.timeScale;
		GameRootBLL.SetTimeScale(0);
		GodBLL.isPause = true;
	}

	/// <summary>
	/// A pause that the player's input cannot end; the pause screen is not part of this build.
	/// </summary>
	public void PauseForced(bool isShowPauseUi)
	{
		GodBLL.isForcePause = true;
		playerManager.isPlayerInput = false;
		Pause();
	}

	public void Resume()
	{
		GodBLL.isPause = false;
		GodBLL.isForcePause = false;
		GodBLL.showQuitMessage = false;
		playerManager.isPlayerInput = bPlayerInput_beforePause;
		times.attrCountType = Times_CS.Enum_TimeCountType.ZhengJi;
		GameRootBLL.SetTimeScale(fPrevTimeScale);
	}
}
