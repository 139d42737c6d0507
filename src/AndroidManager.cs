using UnityEngine;
using PlatformSdk;

/// <summary>
/// The platform SDK once started: its exit dialog; cancelling it resumes through GodBLL.CancelQuit_SDK.
/// </summary>
public class AndroidManager : MonoBehaviour
{
	public static AndroidManager ins = null;

	void Awake()
	{
		ins = this;
	}

	public void QuitGame_SDK()
	{
		ExitDialog.Show(GodBLL.ins.CancelQuit_SDK, GodBLL.ins.QuitGame);
	}
}
