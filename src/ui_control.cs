using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps which panels of the scene are open. The menu scene (level 1) has BaseGame.uicontrol,
/// the game scene (level 3) BaseGame.uigamecontrol.
/// </summary>
public class ui_control : MonoBehaviour
{
	public List<string> m_activeui = new List<string>();

	void Awake()
	{
		if (Application.loadedLevel == 3)
		{
			BaseGame.uigamecontrol = this;
		}
		else
		{
			BaseGame.uicontrol = this;
		}
	}

	public void Set_UiActive(string _name, bool _active)
	{
		m_activeui.Remove(_name);
		if (_active)
		{
			m_activeui.Add(_name);
		}
	}
}
