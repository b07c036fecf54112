using UnityEngine;

public enum MESSAGE_PSTATE
{
	CONFORM_MESSAGE = 0,
	ONLY_MESSAGE,
	PAY_BUY_ASK,
	PAY_BUY_SUCCESS,
}

/// <summary>
/// The common popup. Its Yes and No buttons hide it, then raise successEvent with the state it
/// was shown for.
/// </summary>
public class menu_popup : MonoBehaviour
{
	public static menu_popup instance;

	public delegate void PopupEvent(MESSAGE_PSTATE _state, bool _success);
	public event PopupEvent successEvent;

	public UILabel m_label_text;
	private MESSAGE_PSTATE m_state;

	void Awake()
	{
		instance = this;
	}

	public void Set_PopupText(MESSAGE_PSTATE _state, string _text)
	{
		m_state = _state;
		m_label_text.text = _text;
		Util.Move_Panel(gameObject, true, false);
	}

	/// <summary>
	/// Shows the common pack's text of that state.
	/// </summary>
	public void Set_Popup(MESSAGE_PSTATE _state)
	{
		Set_PopupText(_state, Text_Game.Get_text(TEXT_TYPE.COMMOND, _state.ToString()));
	}

	public void Check_PopupType(MESSAGE_PSTATE _state)
	{
		switch (_state)
		{
			case MESSAGE_PSTATE.PAY_BUY_ASK:
				// Asks for the purchase the shop put in the selected slot: name, count, price.
				Buy_Info buy = BaseGame.buyinfo[BaseGame.buy_select];
				Set_PopupText(_state, string.Format(Text_Game.Get_text(TEXT_TYPE.COMMOND, "PAY_BUY_ASK"), Data_Game.instance.datagame[(int)buy.buy_item].name, buy.buy_count, buy.buy_price));
				break;
			default:
				Set_Popup(_state);
				break;
		}
	}

	void Popup_Yes()
	{
		Close_Popup(true);
	}

	void Popup_No()
	{
		Close_Popup(false);
	}

	void Close_Popup(bool _success)
	{
		Util.Move_Panel(gameObject, false, false);
		if (successEvent != null)
		{
			successEvent(m_state, _success);
		}
	}
}
