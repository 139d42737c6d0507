using System.Collections.Generic;
using UnityEngine;
using PlatformSdk;

/// <summary>
/// Purchases through the platform's carrier billing, with SomeCode's price and pay code.
/// </summary>
public static class PayALL
{
	public delegate void PayCallBack(List<object> list, Enum_PayResult result);

	/// <summary>
	/// A paid purchase adds its price to the total paid (GodBLL.totalPayRMB).
	/// </summary>
	public static void Pay_New(SomeCode.Enum_PayCodeType eType, PayCallBack callBack)
	{
		int price = SomeCode.GetPrice(eType);
		Billing.Pay(SomeCode.arrMM[(int)eType], price, isPaid => {
			Enum_PayResult result = Enum_PayResult.Failed;
			if (isPaid)
			{
				PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyTotolPayRMB.ToString(), GodBLL.totalPayRMB + price);
				PlayerPrefs.Save();
				result = Enum_PayResult.Success;
			}
			callBack(new List<object> { eType }, result);
		});
	}
}
