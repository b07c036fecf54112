/*
 * Serializable pair of a string id and a long time, starting empty and zero.
 */
using UnityEngine;

[System.Serializable]
public class Invate_Info
{
	public Invate_Info()
	{
		id = string.Empty;
		time = 0;
	}
	
	public string id { get; set; }
	public long time { get; set; }
}
