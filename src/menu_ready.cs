using UnityEngine;

/// <summary>
/// The ready panel shown before play goes on.
/// </summary>
public class menu_ready : MonoBehaviour
{
	public READY_STATE m_state;

	void Awake()
	{
		BaseGame.menuready = this;
	}

	public void Set_Ready(READY_STATE _state)
	{
		m_state = _state;
		Util.Move_Panel(gameObject, true, true);
	}
}
