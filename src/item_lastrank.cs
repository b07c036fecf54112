using UnityEngine;

/// <summary>
/// One friend of the ranking.
/// </summary>
public class RankFrindInfo
{
	public string id;
	public string nickname;
}

/// <summary>
/// A rank row of the boast panel.
/// </summary>
public class item_lastrank : MonoBehaviour
{
	public UILabel m_label_nickname;
	public RankFrindInfo m_data;

	public void Set_RankItem(RankFrindInfo _info)
	{
		m_data = _info;
		m_label_nickname.text = _info.nickname;
	}
}
