/*
 * Holds one leaderboard entry (a name index, the best distance and whether it is the player's own)
 * and sorts entries by ascending best distance through IComparable.
 */
using System;

public class MiniPaiHangLine : System.IComparable
{
	public int iIndexName = 0;
	public string strName;
	public int iPaihangID = 0;
	public int iMeterBest = 0;
	public bool isMe = false;
	public int iMyOrder = 0;

	public MiniPaiHangLine ()
	{
	}

	public MiniPaiHangLine (int iIndexName_, int iMeterBest_)
	{
		iIndexName = iIndexName_;
		iMeterBest = iMeterBest_;
	}

	/// <summary>
	/// 比较方法---按距离从低到高排序
	/// </summary>
	/// <param name="obj">Object.</param>
	public int CompareTo (object obj)
	{
		try {
			MiniPaiHangLine myobj = obj as MiniPaiHangLine;
			// Subtracting gives ascending order by best distance. If the argument is not a
			// MiniPaiHangLine, myobj is null and the access throws; the catch then rethrows it as
			// a plain Exception with the same message.
			return this.iMeterBest - myobj.iMeterBest;
		} catch (Exception er) {
			throw new Exception (er.Message);
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="strData">电脑对象里的列表</param>
	/// <param name="isMe_">是自己</param>
	public void Init (string strData, bool isMe_)
	{
		isMe = isMe_;

		string[] ss = strData.Split (',');
		// Only the second comma-separated field is read, and it is used as the best distance.
		// int.Parse throws if that field is missing or not numeric.
		iMeterBest = int.Parse (ss [1]);
	}
}
