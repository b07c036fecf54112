using UnityEngine;

/// <summary>
/// Controller of the game scene.
/// </summary>
public class game_control : MonoBehaviour
{
	void Awake()
	{
		BaseGame.gamecontrol = this;
	}

	public void Change_GameState(GAME_STATE _state)
	{
		BaseGame.game_state = _state;
	}
}
