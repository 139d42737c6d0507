// Stand-in for the phone platform's SDK used by PayALL and AndroidManager: carrier billing and the
// exit dialog. Billing answers unpaid; only a test's own call to SetAnswerForTest changes that. The
// exit dialog is an object "PlatformExitDialog" at the scene root whose buttons are ClickCancel and
// ClickQuit; it is modal, so a second Show while it is open only takes the new callbacks.
using System;
using UnityEngine;

namespace PlatformSdk
{
	public static class Billing
	{
		private static bool answerPaid;

		public static void SetAnswerForTest(bool paid) { answerPaid = paid; }

		public static void Pay(string payCode, int price, Action<bool> done)
		{
			Debug.Log("[Billing] " + payCode + " " + price + " RMB: " + (answerPaid ? "paid" : "unpaid"));
			done(answerPaid);
		}
	}

	public class ExitDialog : MonoBehaviour
	{
		private static ExitDialog dialog;
		private Action onCancel;
		private Action onQuit;

		public static void Show(Action onCancel, Action onQuit)
		{
			if (!dialog)
			{
				dialog = new GameObject("PlatformExitDialog").AddComponent<ExitDialog>();
			}
			dialog.onCancel = onCancel;
			dialog.onQuit = onQuit;
		}

		public void ClickCancel()
		{
			Destroy(gameObject);
			onCancel();
		}

		public void ClickQuit()
		{
			Destroy(gameObject);
			onQuit();
		}
	}
}
