using UnityEngine;

public static class iTween_Move
{
	/// <summary>
	/// Moves the target to the local position over the time, then sends the callback message to
	/// callbackTarget.
	/// </summary>
	public static void Method_EndCall3(Vector3 position, float time, GameObject target, GameObject callbackTarget, string callback)
	{
		iTween.MoveTo(target, iTween.Hash("position", position, "time", time, "islocal", true, "oncomplete", callback, "oncompletetarget", callbackTarget));
	}
}
