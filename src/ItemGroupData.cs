/// <summary>
/// The state of one group of items placed on the track, kept between runs by GodBLL.
/// </summary>
public class ItemGroupData
{
	public bool isUsed = false;

	public void Reset()
	{
		isUsed = false;
	}
}
