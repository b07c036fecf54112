/*
 * Checks engine-loop behaviour through game classes. It covers the loading screen switching to
 * Menu_Main on time, IpadGUICamera fitting UIRoot and the camera to landscape and portrait
 * screens, and ObjectTools.findChild skipping inactive children unless asked to include them.
 */
using UnityEngine;
using Xunit;

public class EngineTests
{
	[Fact]
	public void LoadingScreen_loads_Menu_Main_after_one_and_a_half_seconds()
	{
		Scene.Load(0);
		Scene.Add<LoadingScreen>("Loading");

		// Fourteen frames of 0.1 s reach 1.4 s and six more reach 2.0 s. The switch is therefore
		// checked on both sides of 1.5 s, with room for float rounding in Time.time.
		for (int i = 0; i < 14; i++)
		{
			Engine.RunFrame(0.1f);
		}
		Assert.Equal(0, Application.loadedLevel);

		for (int i = 0; i < 6; i++)
		{
			Engine.RunFrame(0.1f);
		}
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("Menu_Main", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1024, 768, 0.78125f)]	// 800 / the longer side
	[InlineData(720, 1280, 0.66667f)]	// 480 / the shorter side, portrait
	public void IpadGUICamera_sets_the_root_and_the_camera_size(int _width, int _height, float _size)
	{
		Scene.Load(1);
		// Screen is static, so these sizes stay set for later tests unless something resets them.
		Screen.width = _width;
		Screen.height = _height;
		GameObject root = Scene.Add("UI Root");
		UIRoot uiroot = root.AddComponent<UIRoot>();
		Camera camera = Scene.Add<Camera>("Camera", root);

		root.AddComponent<IpadGUICamera>();

		Assert.True(uiroot.automatic);
		Assert.Equal(new int[] { 800, 320, 1500 }, new int[] { uiroot.manualHeight, uiroot.minimumHeight, uiroot.maximumHeight });
		Assert.Equal(_size, camera.orthographicSize, 4);
	}

	[Fact]
	public void ObjectTools_findChild_searches_the_root_and_its_active_children()
	{
		Scene.Load(1);
		GameObject root = Scene.Add("root");
		GameObject shown = Scene.Add("shown", root);
		GameObject hidden = Scene.Add("hidden", root);
		GameObject inner = Scene.Add("inner", hidden);
		hidden.SetActive(false);

		Assert.Same(root, ObjectTools.findChild(root, "root"));
		Assert.Same(shown, ObjectTools.findChild(root, "shown"));
		// inner sits under an inactive child, so the default search does not reach it; only
		// passing true does.
		Assert.Null(ObjectTools.findChild(root, "inner"));
		Assert.Same(inner, ObjectTools.findChild(root, "inner", true));
		Assert.Null(ObjectTools.findChild(root, "inner", false));
		Assert.Null(ObjectTools.findChild(root, "none", true));
	}
}
