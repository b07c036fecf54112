using UnityEngine;

/// <summary>
/// The top bar with the player's balances.
/// </summary>
public class menu_top : MonoBehaviour
{
	public UILabel m_label_coin;
	public UILabel m_label_dragonball;
	public UILabel m_label_joomuck;

	void Start()
	{
		Init_Top();
	}

	void Init_Top()
	{
		m_label_coin.text = Util_Game.Get_Coin().ToString();
		m_label_dragonball.text = Util_Game.Get_Dragonball().ToString();
		m_label_joomuck.text = Util_Game.Get_Joomuck().ToString();
	}
}
