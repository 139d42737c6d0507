using UnityEngine;
using dradevan.Function;

/// <summary>
/// The player in a run. A display model (isLoadInGame false) is not the run's player.
/// </summary>
public class PlayerManager : MonoBehaviour
{
	public static PlayerManager ins = null;

	public bool isLoadInGame = true;
	public bool isPlayerInput = true;
	public float fRunSpeed_Cur = 0f;
	public PlayerCount playerCount = new PlayerCount();

	/// <summary>
	/// The distance run so far, in metres.
	/// </summary>
	public int attrSumStraightDis { get; set; }

	void Start()
	{
		if (isLoadInGame)
		{
			ins = this;
		}
	}

	public bool GetPlayerInput()
	{
		return isPlayerInput;
	}
}

public class PlayerCount
{
	public PlayerCountData data = new PlayerCountData();
}

/// <summary>
/// How many times the player did each Enum_PlayerAction in the run.
/// </summary>
public class PlayerCountData
{
	public int[] arrActionTime = new int[System.Enum.GetValues(typeof(Enum_PlayerAction)).Length];

	public int GetPlayerActionTime(Enum_PlayerAction action)
	{
		return arrActionTime[(int)action];
	}
}
