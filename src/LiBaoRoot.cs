using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The gift-pack screen: one pack, bought through PayALL (ClickBuy), or closed (ClickClose).
/// </summary>
public class LiBaoRoot : MonoBehaviour
{
	/// <summary>
	/// The packs by the index Init takes: 0 the one pushed by the missions, 3 the activation-code pack.
	/// </summary>
	private static readonly SomeCode.Enum_PayCodeType[] arrLiBao = new SomeCode.Enum_PayCodeType[] {
		SomeCode.Enum_PayCodeType.冲关大礼包,
		SomeCode.Enum_PayCodeType.复活大礼包,
		SomeCode.Enum_PayCodeType.挑战大礼包,
		SomeCode.Enum_PayCodeType.体验礼包,
		SomeCode.Enum_PayCodeType.理工男礼包,
		SomeCode.Enum_PayCodeType.碎片礼包,
	};

	public UILabel label_name;
	public UILabel label_price;

	private SomeCode.Enum_PayCodeType ePayCode;

	public void Init(int index)
	{
		ePayCode = arrLiBao[index];
		label_name.text = ePayCode.ToString();
		label_price.text = SomeCode.GetPrice(ePayCode) + "元";
	}

	public void ClickBuy()
	{
		PayALL.Pay_New(ePayCode, OnPay);
	}

	private void OnPay(List<object> list, Enum_PayResult result)
	{
		if (result == Enum_PayResult.Success)
		{
			ClickClose();
		}
	}

	public void ClickClose()
	{
		Destroy(gameObject);
	}
}
