// Stand-in for the game-server network client (NetWriter, Net). It sends nothing: it keeps the
// server address and the packet head formatter that the game sets, and no run or test makes a request.
public interface IHeadFormater { }

public static class NetWriter
{
	public static string Url { get; private set; }

	public static void SetUrl(string url) { Url = url; }
}

public class Net
{
	public static readonly Net Instance = new Net();

	public IHeadFormater HeadFormater { get; set; }
}
