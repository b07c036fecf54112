// Stand-in for the game's server: it answers the requests of Network_Mgmt with the JSON replies
// that NWParser reads. Only the boast is asked of it.
using UnityEngine;

public class GameServer
{
	/// <summary>
	/// The boast of the player to friend _fid: always a success reply.
	/// </summary>
	public static string Boast(string _fid)
	{
		Debug.Log("server: boast to " + _fid);
		return "{\"RC\":0,\"ADDGP\":0}";
	}
}
