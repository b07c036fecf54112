using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's static state, read and written by every script.
/// </summary>
public class BaseGame
{
	//===========================sizes==============================
	public const int shop_item_gap = 4;			//skills and items per character
	public const int stage_max = 5;

	//===========================game==============================
	public static GAME_STATE game_state = GAME_STATE.MENU_MAIN;
	public static int game_stage = 0;
	public static int currentStar = 0;
	public static int joomuckTime = 0;
	public static int sel_chr = 0;
	public static bool isfever = false;
	public static bool forwordlayer = true;
	public static int item_nextlevel = 10;
	// Item id and count of everything used in the current game (Util_Game.Plus_GameUseItem).
	public static Dictionary<int, int> game_useitem = new Dictionary<int, int>();

	public static bool isGuest = false;
	public static bool isPause = false;
	public static bool isGameEnd = false;
	public static float gamespeed = 1f;
	public static float timeScale = 1f;

	//===========================rank==============================
	public static int myrank = 1;
	public static int mylastrank = 0;

	//===========================shop==============================
	public static int buy_select = 0;
	public static Buy_Info[] buyinfo = new Buy_Info[] { new Buy_Info(), new Buy_Info(), new Buy_Info() };

	//===========================scripts==============================
	public static chr_script chrscript;
	public static Sound_Mgmt sound;
	public static game_control gamecontrol;
	public static menu_control menucontrol;
	public static menu_ready menuready;
	public static ui_control uicontrol;			//menu scene (level 1)
	public static ui_control uigamecontrol;		//game scene (level 3)
}

/// <summary>
/// One purchase, filled by the shop before the popup asks and read by Network_Mgmt on SHOP_BUY.
/// </summary>
public class Buy_Info
{
	public SHOP_TYPE buy_item_type;
	public PAY_TYPE buy_pay;
	public SHOP_ITEM buy_item;
	public int buy_count;
	public int buy_price;
	public bool buy_immediately;
	public int buy_dc_percent;
}

public enum GAME_STATE
{
	MENU_MAIN = 0,
	GAME,
	GAME_RESULT,
	WORLD_SCENE,
}

public enum SHOP_TYPE
{
	GAME_PAY = 0,
}

public enum PAY_TYPE
{
	DRAGONBALL = 0,
	CASH,
}

/// <summary>
/// Catalogue ids; the shop casts its numbers to this type, and the hundreds give the currency.
/// </summary>
public enum SHOP_ITEM
{
	DRAGONBALL = 100,
	COIN = 200,
	JOOMUCK = 300,
}
