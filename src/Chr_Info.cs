/*
 * Holds a level and three int arrays sized BaseGame.shop_item_gap, all set to zero by the
 * constructor, and is marked serializable.
 */
using UnityEngine;

[System.Serializable]
public class Chr_Info
{	
	public int[] skill_level = new int[BaseGame.shop_item_gap];
	public int[] skill_count = new int[BaseGame.shop_item_gap];
	public int[] item_level = new int[BaseGame.shop_item_gap];

	 public int level { get; set; }
	 
	 public  Chr_Info()
	{		
		level = 0;
		for(int i = 0; i < BaseGame.shop_item_gap;++i)
		{			
			skill_level[i] = 0;
			 skill_count[i] = 0;
			item_level[i] = 0;
		}
	}
}
