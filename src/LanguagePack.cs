using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Order matches the pack names of Text_Game.Init_text.
/// </summary>
public enum TEXT_TYPE
{
	COMMOND = 0,
	TUTORIAL,
	MISSION,
	SHOP,
}

public enum LANGUAGE_TYPE
{
	KOR = 0,
	ENG,
	JPN,
	CHN,
}

/// <summary>
/// One loaded text pack. A key may hold several values, kept in the order they were added.
/// </summary>
public class LanguagePack
{
	public bool PackLoaded = false;

	private Dictionary<string, List<string>> m_strings = new Dictionary<string, List<string>>();

	public void AddNewString(string _key, string _value)
	{
		if (!m_strings.ContainsKey(_key))
		{
			m_strings.Add(_key, new List<string>());
		}
		m_strings[_key].Add(_value);
	}

	/// <summary>
	/// The _index-th value stored under the key; empty when the pack has no such value.
	/// </summary>
	public string GetString(string _key, int _index)
	{
		List<string> values;
		if (m_strings.TryGetValue(_key, out values) && _index < values.Count)
		{
			return values[_index];
		}
		return string.Empty;
	}

	public void Clear()
	{
		m_strings.Clear();
		PackLoaded = false;
	}
}
