using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects that a test needs, as the scene would hold them.
/// </summary>
static class Scene
{
	static Scene()
	{
		// A new player for this run: the save lives in a folder of the tests.
		string path = Path.Combine(Path.GetTempPath(), "game_tests");
		if (Directory.Exists(path))
		{
			Directory.Delete(path, true);
		}
		Application.persistentDataPath = path;
	}

	/// <summary>
	/// Loads the level, which drops the objects of earlier tests.
	/// </summary>
	public static void Load(int _level)
	{
		Time.timeScale = 1f;
		Application.levelBuilder = null;
		Application.LoadLevelAsync(_level);
		Engine.RunFrame(0.02f);
	}

	public static GameObject Add(string _name, GameObject _parent = null)
	{
		GameObject obj = new GameObject(_name);
		if (_parent != null)
		{
			obj.transform.parent = _parent.transform;
		}
		return obj;
	}

	public static T Add<T>(string _name, GameObject _parent = null) where T : Component, new()
	{
		return Add(_name, _parent).AddComponent<T>();
	}

	/// <summary>
	/// A panel starts hidden off the screen.
	/// </summary>
	public static T Panel<T>(string _name) where T : Component, new()
	{
		T panel = Add<T>(_name);
		Util.Move_Panel(panel.gameObject, false, false);
		return panel;
	}

	public static menu_popup Popup()
	{
		menu_popup popup = Panel<menu_popup>("90_popup");
		popup.m_label_text = Add<UILabel>("text", popup.gameObject);
		return popup;
	}

	public static bool Shown(Component _panel)
	{
		return _panel.transform.localPosition == Vector3.zero;
	}

	public static void Frames(int _count)
	{
		for (int i = 0; i < _count; i++)
		{
			Engine.RunFrame(0.02f);
		}
	}
}
