using UnityEngine;

public class Util_Game
{
	//===========================catalogue==============================
	public static int Get_ItemPrice(int _id)
	{
		return Data_Game.instance.datagame[_id].price;
	}

	public static int Get_ItemCount(int _id)
	{
		return Data_Game.instance.datagame[_id].ea;
	}

	public static int Get_UseTime(int _id)
	{
		return Data_Game.instance.datagame[_id].usetime;
	}

	public static float Get_BasicAbility(int _id)
	{
		return Data_Game.instance.datagame[_id].ability;
	}

	public static float Get_plusAbility(int _id)
	{
		return Data_Game.instance.datagame[_id].plus;
	}

	/// <summary>
	/// The item's sprite in the atlas, e.g. "item_600".
	/// </summary>
	public static string Get_ItemSpriteName(int _id)
	{
		return "item_" + _id;
	}

	//===========================stages==============================
	/// <summary>
	/// A row per stage: mission id, value, reward id, reward count, then the same for the second
	/// mission.
	/// </summary>
	public static int[][] Get_MissionData()
	{
		return new int[BaseGame.stage_max][]
		{
			new int[] { 1, 500, 200, 100, 2, 30, 300, 1 },
			new int[] { 2, 50, 200, 200, 3, 40, 300, 2 },
			new int[] { 3, 60, 100, 1, 1, 1000, 200, 300 },
			new int[] { 1, 1500, 300, 3, 2, 80, 100, 2 },
			new int[] { 3, 100, 100, 3, 2, 120, 300, 5 },
		};
	}

	//===========================balances==============================
	public static int Get_Coin()
	{
		return SaveLoad.instance.Get_Data().logindata.GD;
	}

	public static int Get_Dragonball()
	{
		return SaveLoad.instance.Get_Data().logindata.BL;
	}

	public static int Get_Joomuck()
	{
		return SaveLoad.instance.Get_Data().logindata.PN;
	}

	//===========================character==============================
	public static void Plus_GameUseItem(int _id, int _count)
	{
		if (!BaseGame.game_useitem.ContainsKey(_id))
		{
			BaseGame.game_useitem.Add(_id, 0);
		}
		BaseGame.game_useitem[_id] += _count;
	}

	/// <summary>
	/// Each character has four skill sounds in CM_SOUND.
	/// </summary>
	public static int Get_ChrSoundIndex(int _chr)
	{
		return _chr * 4;
	}

	public static int Get_ChrItemlevel(int _chr, int _slot)
	{
		return SaveLoad.instance.Get_Data().logindata.CH[_chr].EQ[_slot].LV;
	}
}
