using UnityEngine;

/// <summary>
/// Mission ids; Util.Index_Mission gives the entry of each in the mission pack.
/// </summary>
public enum MISSION_TYPE
{
	DISTANCE = 1,
	COIN,
	PUNCH,
}

public enum WEEKMISSION_TYPE
{
	PLAY = 1,
	STAR,
	FRIEND,
}

public enum DMISSION_TYPE
{
	PLAY = 1,
	COIN,
	SKILL,
}
