using UnityEngine;

/// <summary>
/// Controller of the menus.
/// </summary>
public class menu_control : MonoBehaviour
{
	void Awake()
	{
		BaseGame.menucontrol = this;
	}

	public void Change_MenuState(GAME_STATE _state)
	{
		BaseGame.game_state = _state;
	}
}
