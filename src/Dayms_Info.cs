/*
 * Holds five int data slots, a check value and a success flag, all zeroed at construction.
 */
using UnityEngine;

public class Dayms_Info
{	
	
	public int[] data = new int[5];
	
	public int check { get; set; }
	public bool success { get; set; }
	
	public Dayms_Info()
	{
		for(int i = 0; i < 5;++i)
		{
			data[i] = 0;
			check = 0;
			success = false;
		}
	}
}
