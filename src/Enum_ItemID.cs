namespace dradevan.Item
{
	/// <summary>
	/// Items in the order of the DaoJu_Data table's rows: the coin bags, big, middle and small.
	/// </summary>
	public enum Enum_ItemID
	{
		DaCaiBuDai,
		ZhongCaiBuDai,
		XiaoCaiBuDai,
	}
}
