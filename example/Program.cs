// The start: it plays the engine's part. It builds each scene in code when it loads, runs frames,
// sends the messages that buttons send, and prints what the screen shows.
using System;
using System.Collections.Generic;
using UnityEngine;

class Program
{
	/// <summary>
	/// Each frame advances Time.time by one thirtieth of a second, so the load report below shows
	/// how many frames the load took.
	/// </summary>
	const float frame = 1f / 30f;

	// The scene's panels, shown when at local (0,0,0).
	static List<GameObject> s_panels = new List<GameObject>();
	/// <summary>
	/// Set only by Build_MenuMain. Print_Screen reads these only while level 1 is loaded.
	/// </summary>
	static menu_top s_top;
	static UISprite s_chreye;

	static void Main()
	{
		Application.levelBuilder = Build_Level;
		new GameObject("Loading").AddComponent<LoadingScreen>();
		// Frames run until level 1 is the loaded level. Build_Level, installed as the level
		// builder, creates the objects of that level.
		while (Application.loadedLevel != 1)
		{
			Engine.RunFrame(frame);
		}
		Console.WriteLine("loaded " + Application.loadedLevelName + " after " + Time.time.ToString("0.00") + " s");
		// One more frame lets the new level's Start methods run, so the top bar holds the balances
		// before it is printed.
		Engine.RunFrame(frame);
		Print_Screen();

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			Console.WriteLine("> " + line);
			try
			{
				if (words[0] == "load")
				{
					// The level loads at the end of this frame; its Start methods run in the next.
					Application.LoadLevelAsync(int.Parse(words[1]));
					Engine.RunFrame(frame);
				}
				else if (words[0] == "frames")
				{
					// The loop starts at 1 because the frame after the command makes up the count.
					// For example, "frames 5" runs 4 frames here and 1 after, 5 in all.
					for (int i = 1; i < int.Parse(words[1]); i++)
					{
						Engine.RunFrame(frame);
					}
				}
				else
				{
					object value = null;
					if (words.Length > 2)
					{
						int number;
						// A third word that is a whole number is sent as an int; anything else
						// goes to float.Parse. A word like "abc" throws, and the catch below
						// prints the error.
						value = int.TryParse(words[2], out number) ? (object)number : float.Parse(words[2]);
					}
					// For example, "90_popup Popup_Yes" finds the popup panel and calls its
					// Popup_Yes with no value, which hides the popup and raises successEvent. An
					// unknown object name makes Find return null, and the call then throws into
					// the catch.
					GameObject.Find(words[0]).SendMessage(words[1], value);
				}
				Engine.RunFrame(frame);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
			Print_Screen();
		}
	}

	static void Print_Screen()
	{
		List<string> shown = new List<string>();
		foreach (GameObject panel in s_panels)
		{
			// Panels are hidden by moving them off screen, not by turning them off. A panel counts
			// as shown only when its position is exactly zero, so a panel still moving with
			// animation is not listed.
			if (panel.transform.localPosition == Vector3.zero)
			{
				shown.Add(panel.name);
			}
		}
		Console.WriteLine("  shown: " + string.Join(", ", shown));
		if (menu_popup.instance.transform.localPosition == Vector3.zero)
		{
			Console.WriteLine("  popup: " + menu_popup.instance.m_label_text.text);
		}
		if (Application.loadedLevel == 1)
		{
			Console.WriteLine("  top: coins " + s_top.m_label_coin.text + ", dragonballs " + s_top.m_label_dragonball.text + ", joomuck " + s_top.m_label_joomuck.text);
			Console.WriteLine("  eye: " + s_chreye.spriteName + " at " + s_chreye.transform.localPosition + ", alpha " + s_chreye.alpha);
		}
		else
		{
			// Any level other than 1 prints the game state: the character's state, the speed, and
			// the name of the last clip the sound player played.
			Console.WriteLine("  state: " + BaseGame.game_state + ", chr " + BaseGame.chrscript.Chr_State + ", speed " + BaseGame.gamespeed + ", timeScale " + Time.timeScale);
			AudioClip sound = BaseGame.sound.GetComponent<AudioSource>().lastClip;
			Console.WriteLine("  sound: " + (sound == null ? "none" : sound.name));
		}
	}

	//===========================scenes==============================
	static void Build_Level(int _level)
	{
		// Cleared so Print_Screen lists only the panels built for the level now loading.
		s_panels.Clear();
		new GameObject("controls").AddComponent<ui_control>();
		new GameObject("sound").AddComponent<Sound_Mgmt>();
		menu_control menucontrol = new GameObject("menu_control").AddComponent<menu_control>();
		// The popup is built for every level because Print_Screen reads menu_popup.instance
		// whatever level is loaded.
		Build_Popup();
		if (_level == 1)
		{
			Build_MenuMain();
			menucontrol.Change_MenuState(GAME_STATE.MENU_MAIN);
		}
		else if (_level == 3)
		{
			Build_Game();
			// BaseGame.gamecontrol is set in game_control's Awake when Build_Game adds it, so it
			// is ready here.
			BaseGame.gamecontrol.Change_GameState(GAME_STATE.GAME);
		}
	}

	static void Build_MenuMain()
	{
		GameObject root = new GameObject("UI Root");
		root.AddComponent<UIRoot>();
		Child(root, "Camera").AddComponent<Camera>();
		root.AddComponent<IpadGUICamera>();

		GameObject top = new GameObject("10_menu_top");
		s_top = top.AddComponent<menu_top>();
		s_top.m_label_coin = Child(top, "coin").AddComponent<UILabel>();
		s_top.m_label_dragonball = Child(top, "dragonball").AddComponent<UILabel>();
		s_top.m_label_joomuck = Child(top, "joomuck").AddComponent<UILabel>();

		GameObject shop = Panel("76_shop_new");
		menu_shop_gift gift = shop.AddComponent<menu_shop_gift>();
		GameObject item_panel = Child(shop, "item_panel");
		gift.draggable_panel = item_panel.AddComponent<UIDraggablePanel>();
		Child(item_panel, "item_list").AddComponent<UIGrid>();
		gift.tiyanlibao = Child(shop, "freshman_gift");

		Panel("75_shop_tip").AddComponent<menu_show_shop_tip>();

		GameObject stuff = Panel("77_menu_stuff");
		stuff.AddComponent<menu_stuff>();
		Child(stuff, "chrcommit").AddComponent<UIImageButton>();
		Child(stuff, "petcommit").AddComponent<UIImageButton>();

		GameObject chreye = new GameObject("chreye");
		menu_mainchreye eye = chreye.AddComponent<menu_mainchreye>();
		// The sprite is stored both in the eye behaviour and in s_chreye so Print_Screen can
		// report it.
		s_chreye = eye.m_img_chr_eye = Child(chreye, "chr_eye").AddComponent<UISprite>();

		new GameObject("Pay").AddComponent<Pay>();
	}

	static void Build_Game()
	{
		new GameObject("game_control").AddComponent<game_control>();
		new GameObject("Main Camera").AddComponent<camera_script>();
		GameObject chr = new GameObject("chr");
		chr.AddComponent<chr_script>();
		chr.AddComponent<Util_Chr>();
		chr.AddComponent<SmoothMoves.BoneAnimation>();

		Panel("20_menu_ready").AddComponent<menu_ready>();

		GameObject pause = Panel("30_menu_pause");
		pause.AddComponent<menu_pause>().m_mainbtn = Child(pause, "mainbtn").AddComponent<UIButton>();

		// The ranking that the rest of the game fills: the player has just passed the friend below.
		Data_NetWork.Instance.mainrankinfo = new List<RankFrindInfo>
		{
			new RankFrindInfo { id = "me", nickname = SaveLoad.instance.Get_UserInfo().nickname },
			new RankFrindInfo { id = "friend_01", nickname = "小明" },
		};
		BaseGame.myrank = 1;
		GameObject boast = Panel("31_menu_boast");
		menu_boast menuboast = boast.AddComponent<menu_boast>();
		// Rows are ordered as the player's row first, then the friend's.
		menuboast.m_item_obj = new GameObject[] { Rank_Row(boast, "rank_my"), Rank_Row(boast, "rank_you") };
	}

	static void Build_Popup()
	{
		GameObject popup = Panel("90_popup");
		popup.AddComponent<menu_popup>().m_label_text = Child(popup, "text").AddComponent<UILabel>();
	}

	static GameObject Rank_Row(GameObject _panel, string _name)
	{
		GameObject row = Child(_panel, _name);
		row.AddComponent<item_lastrank>().m_label_nickname = Child(row, "nickname").AddComponent<UILabel>();
		return row;
	}

	// A panel starts hidden off the screen.
	static GameObject Panel(string _name)
	{
		GameObject panel = new GameObject(_name);
		// Without animation, the panel goes straight to (0, 5000, 0).
		Util.Move_Panel(panel, false, false);
		s_panels.Add(panel);
		return panel;
	}

	static GameObject Child(GameObject _parent, string _name)
	{
		GameObject child = new GameObject(_name);
		child.transform.parent = _parent.transform;
		return child;
	}
}
