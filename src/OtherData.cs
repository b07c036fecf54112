/*
 * Serializable record holding a ten-byte array and eleven int arrays, each sized to
 * BaseGame.stage_max so there is one slot per stage.
 */
using UnityEngine;
using System;
[Serializable]
public class OtherData {
	public byte[] save = new byte[10];
	
	public int[] stage_punch = new int[BaseGame.stage_max];
	
	/// <summary>
	/// The ten numbered arrays share one shape and differ only by name.
	/// </summary>
	public int[] other_0 = new int[BaseGame.stage_max];
	public int[] other_1 = new int[BaseGame.stage_max];
	public int[] other_2 = new int[BaseGame.stage_max];
	public int[] other_3 = new int[BaseGame.stage_max];
	public int[] other_4 = new int[BaseGame.stage_max];
	public int[] other_5 = new int[BaseGame.stage_max];
	public int[] other_6 = new int[BaseGame.stage_max];
	public int[] other_7 = new int[BaseGame.stage_max];
	public int[] other_8 = new int[BaseGame.stage_max];
	public int[] other_9 = new int[BaseGame.stage_max];
}
