using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// What the network side of the game holds between requests.
/// </summary>
public class Data_NetWork
{
	static Data_NetWork _instance = null;
	public static Data_NetWork Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new Data_NetWork();
			}
			return _instance;
		}
	}

	// Result code of the latest checked reply (NWParser.Check_ResultSuccess).
	public RC_RESPONSE errorMsg = RC_RESPONSE.SUCCESS;
	public LOGIN_DATA logindata = new LOGIN_DATA();
	// The friends' ranking, best first.
	public List<RankFrindInfo> mainrankinfo = new List<RankFrindInfo>();
	// Kept for the result screen.
	public GAMEF_DATA playfinishdata;

	//messenger
	public string sendmessagetext = string.Empty;
	public string popupmessagetext = string.Empty;
	public string selectedUserId = string.Empty;
}
