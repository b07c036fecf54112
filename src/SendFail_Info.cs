/*
 * Serializable record of an int itemid and two string parameters, starting at zero and empty.
 */
using UnityEngine;

[System.Serializable]
public class SendFail_Info
{
	public SendFail_Info()
	{
		itemid = 0;
		param0 = string.Empty;
		param1 = string.Empty;
	}
	
	public int itemid { get; set; }
	public string param0 { get; set; }
	public string param1 { get; set; }
}
