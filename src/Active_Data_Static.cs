using System;
using System.Collections.Generic;

/// <summary>
/// The activity table (Active_Data): the forms an activity gives, with their level and how many were given.
/// </summary>
public class Active_Data_Static
{
	public static Active_Data_Static ins = null;

	public List<string[]> list_Data = new List<string[]>();
	private Dictionary<RoleData.NSNS_FormType, int[]> dicForm = new Dictionary<RoleData.NSNS_FormType, int[]>();

	/// <summary>
	/// Takes the rows read from the table: form, level, count.
	/// </summary>
	public void GetData_Active()
	{
		dicForm.Clear();
		foreach (string[] row in list_Data)
		{
			RoleData.NSNS_FormType form = (RoleData.NSNS_FormType)Enum.Parse(typeof(RoleData.NSNS_FormType), row[0]);
			dicForm[form] = new int[] { int.Parse(row[1]), int.Parse(row[2]) };
		}
	}

	/// <summary>
	/// Sets the form's level and count from the activity; a form with no activity leaves both as given.
	/// </summary>
	public void GetActive_JiangLi_FormType(RoleData.NSNS_FormType form, ref int iMaxLevel, ref int iBuyNum)
	{
		int[] data;
		if (dicForm.TryGetValue(form, out data))
		{
			iMaxLevel = data[0];
			iBuyNum = data[1];
		}
	}
}
