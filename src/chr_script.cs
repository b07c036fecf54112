using UnityEngine;

public enum CHR_STATE
{
	RUN = 0,
	DIE_IDLE,
	DIE,
	FEVER_WARP1,
	JUMP_WARP1,
	SKILL_WIDEPUNCH,
}

/// <summary>
/// Values are the skill indexes of Util_Chr.Uset_GameSkill.
/// </summary>
public enum CHR_SKILL
{
	CALL = 1,
	BIG = 2,
	FAR_ATTACK = 3,
}

/// <summary>
/// The player's character: its state and which skills are active.
/// </summary>
public class chr_script : MonoBehaviour
{
	private CHR_STATE m_state = CHR_STATE.RUN;
	private bool[] m_skill = new bool[BaseGame.shop_item_gap];

	void Awake()
	{
		BaseGame.chrscript = this;
	}

	public CHR_STATE Chr_State
	{
		get { return m_state; }
	}

	public void Change_ChrState(CHR_STATE _state)
	{
		m_state = _state;
	}

	public bool Get_chrSkill(int _index)
	{
		return m_skill[_index];
	}

	public void Set_ActiveChrSkill(CHR_SKILL _skill, bool _active)
	{
		m_skill[(int)_skill] = _active;
	}
}
