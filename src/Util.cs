using UnityEngine;

public class Util
{
	/// <summary>
	/// Shows a panel at local (0,0,0) or moves it off the screen. The panel stays active, so the
	/// objects under it can still be found by name.
	/// </summary>
	public static void Move_Panel(GameObject _panel, bool _show, bool _animate)
	{
		Vector3 pos = _show ? new Vector3(0, 0, 0) : new Vector3(0, 5000f, 0);
		if (_animate)
		{
			iTween.MoveTo(_panel, iTween.Hash("islocal", true, "position", pos, "time", 0.3f, "easetype", iTween.EaseType.easeInOutExpo));
		}
		else
		{
			_panel.transform.localPosition = pos;
		}
	}

	public static void SendMessage_UiPanel(string _name, string _method)
	{
		GameObject.Find(_name).SendMessage(_method);
	}

	//=====================mission pack index=====================
	public static int Index_Mission(MISSION_TYPE _type)
	{
		return System.Array.IndexOf(System.Enum.GetValues(typeof(MISSION_TYPE)), _type);
	}

	public static int Index_WeekMission(WEEKMISSION_TYPE _type)
	{
		return System.Array.IndexOf(System.Enum.GetValues(typeof(WEEKMISSION_TYPE)), _type);
	}

	public static int Index_DayMission(DMISSION_TYPE _type)
	{
		return System.Array.IndexOf(System.Enum.GetValues(typeof(DMISSION_TYPE)), _type);
	}

	/// <summary>
	/// "5,10,2" gives {5, 10, 2}.
	/// </summary>
	public static int[] Get_Split(string _str)
	{
		string[] values = _str.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
		int[] result = new int[values.Length];
		for (int i = 0; i < values.Length; i++)
		{
			result[i] = int.Parse(values[i]);
		}
		return result;
	}
}
