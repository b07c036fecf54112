/*
 * Serializable record of three ints, id, cnt and prob, all starting at zero.
 */
using UnityEngine;

[System.Serializable]
public class Gacha_data
{
	public Gacha_data ()
	{
		id = 0;
		cnt = 0;
		prob = 0;
	}
	public int id{get;set;}
	public int cnt{get;set;}
	public int prob{get;set;}
}
