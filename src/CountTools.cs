/*
 * Forwards game analytics to Umeng's GA: level starts, item and coin bonuses with their source,
 * and purchases. Each enum value is sent as its member name.
 */
using dradevan.Item;
using Umeng;

/// <summary>
/// The game's analytics events, sent to Umeng.
/// </summary>
public static class CountTools
{
	public enum Enum_BuyType
	{
		跳过任务,
	}

	public static void UM_StageStart(string stage)
	{
		GA.StartLevel(stage);
	}

	public static void UM_OtherJiangLi(Enum_ItemID item, int num, double price, GA.BonusSource source)
	{
		GA.Bonus(item.ToString(), num, price, source);
	}

	public static void UM_EarnCoin(int coin, GA.BonusSource source)
	{
		GA.Bonus(coin, source);
	}

	public static void UM_Buy(Enum_BuyType type, int num, int price)
	{
		GA.Buy(type.ToString(), num, price);
	}
}
