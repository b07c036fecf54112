/*
 * Serializable record of a star value, a score and eight int data slots, all zeroed at
 * construction.
 */
using UnityEngine;

[System.Serializable]
public class Stage_Info
{	
	public int[] data = new int[8];
	
	public int star { get; set; }
	public int score { get; set; }
	
	public Stage_Info()
	{
		star = 0;
		score = 0;
		for(int i = 0; i < 8;++i)
		{
			data[i]  = 0;
		}
	}
}
