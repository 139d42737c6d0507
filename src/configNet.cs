namespace BrabeRo
{
	/// <summary>
	/// The network configuration; started first when the game starts. No request is made here.
	/// </summary>
	public class configNet
	{
		private static configNet instance = null;

		public static configNet Singleton()
		{
			if (instance == null)
			{
				instance = new configNet();
			}
			return instance;
		}

		/// <summary>
		/// Nothing to set up here: the game makes no request.
		/// </summary>
		public void Start()
		{
		}
	}
}
