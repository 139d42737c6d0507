namespace BrabeRo
{
	/// <summary>
	/// The current endless run's data.
	/// </summary>
	public class EndlessData
	{
	}
}
