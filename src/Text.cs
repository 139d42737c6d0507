/// <summary>
/// Item names, icons and descriptions, by Enum_ItemID index, from the DaoJu_Data table.
/// </summary>
public static class Text
{
	public static string[] arrItemName;
	public static string[] arrItemIconName;
	public static string[] arrItemMiaoShu;
}
