using UnityEngine;

public enum NET_STATE
{
	PLAY_BOAST = 0,
	PLAY_FINISH,
	SHOP_BUY,
}

public enum NET_PROCESS
{
	SUCCESS = 0,
	FAIL,
}

/// <summary>
/// Runs the game's requests and answers each through its callback. This build keeps the player's
/// data on the device; only the boast goes to the game server.
/// </summary>
public class Network_Mgmt
{
	static Network_Mgmt _instance = null;
	public static Network_Mgmt Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new Network_Mgmt();
			}
			return _instance;
		}
	}

	public delegate void NetEvent(NET_STATE _state, NET_PROCESS _process);

	// Requests whose callbacks have not called Event_Minus yet.
	private int m_eventcount = 0;

	public void Request_Process(NET_STATE _state, NetEvent _event)
	{
		m_eventcount++;
		NET_PROCESS process = NET_PROCESS.FAIL;
		switch (_state)
		{
			case NET_STATE.PLAY_FINISH:
				Data_NetWork.Instance.playfinishdata = new NWParser().GetPlayfinishData();
				process = NET_PROCESS.SUCCESS;
				break;
			case NET_STATE.SHOP_BUY:
				if (Buy_Item(BaseGame.buyinfo[BaseGame.buy_select]))
				{
					process = NET_PROCESS.SUCCESS;
				}
				break;
			case NET_STATE.PLAY_BOAST:
				if (new NWParser().parsePlayBoastFromJsonString(GameServer.Boast(Data_NetWork.Instance.selectedUserId)) != null)
				{
					process = NET_PROCESS.SUCCESS;
				}
				break;
		}
		_event(_state, process);
	}

	public void Event_Minus()
	{
		m_eventcount--;
	}

	/// <summary>
	/// Pays buy_price dragonballs for buy_count of the item's currency: ids 1xx dragonballs, 2xx
	/// coins, 3xx joomuck. Nothing changes when the dragonballs are too few.
	/// </summary>
	bool Buy_Item(Buy_Info _buy)
	{
		LOGIN_DATA login = SaveLoad.instance.Get_Data().logindata;
		if (_buy.buy_pay != PAY_TYPE.DRAGONBALL || login.BL < _buy.buy_price)
		{
			return false;
		}
		login.BL -= _buy.buy_price;
		switch ((int)_buy.buy_item / 100)
		{
			case 1: login.BL += _buy.buy_count; break;
			case 2: login.GD += _buy.buy_count; break;
			case 3: login.PN += _buy.buy_count; break;
		}
		SaveLoad.instance.Save_Data();
		return true;
	}
}
