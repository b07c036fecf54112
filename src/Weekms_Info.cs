/*
 * Same shape as Dayms_Info but serializable: five int slots, a check value and a success flag, all
 * zeroed.
 */
using UnityEngine;

[System.Serializable]
public class Weekms_Info
{	
	public int[] data = new int[5];
	
	public int check { get; set; }
	public bool success  { get; set; }
	
	public Weekms_Info()
	{
		for(int i = 0; i < 5;++i)
		{
			data[i] = 0;
			check = 0;
			success = false;
		}
	}
}
