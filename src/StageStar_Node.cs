/// <summary>
/// One row of the StageStar_Data table: 0 stage id, 1/2 extra-mission ids, 5/6 and 7/8 reward options
/// ("id*count:...") and their weights, 16 voucher cost, 17 stars needed, 18 description ("k": no
/// treasure hunt).
/// </summary>
public class StageStar_Node
{
	public string[] strStageStarData;
}
