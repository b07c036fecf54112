/*
 * Drives menu panels as their buttons would, through SendMessage and direct calls, in scenes built
 * with the Scene helpers. It covers the boast panel and its messenger request, the pause menu, the
 * gift shop and its purchases, the shop tip, the summon panel and the main-menu eye. Each test
 * checks which panels are shown, the popup's text, the save data read through save, and static
 * BaseGame fields. The popup field holds the popup of the scene built last, so Boast_Scene or
 * Shop_Scene must run before a test reads it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	menu_popup popup;
	// Read after the test's Scene call, so the save is the one in the tests' folder.
	Save_Info save { get { return SaveLoad.instance.Get_Data(); } }

	//===========================boast==============================
	menu_boast Boast_Scene(string _friendid)
	{
		Scene.Load(3);
		popup = Scene.Popup();
		// The boast panel is marked active in ui_control before it opens, so its closing can be
		// checked by m_activeui becoming empty.
		Scene.Add<ui_control>("controls").Set_UiActive("31_menu_boast", true);
		// The friend's id comes from the argument. An empty id makes NativeHelper answer FAIL with
		// its invalid-request status.
		Data_NetWork.Instance.mainrankinfo = new List<RankFrindInfo>
		{
			new RankFrindInfo { id = "me", nickname = "我" },
			new RankFrindInfo { id = _friendid, nickname = "小明" },
		};
		BaseGame.myrank = 1;
		menu_boast boast = Scene.Panel<menu_boast>("31_menu_boast");
		// Two rows replace the panel's row objects, each an item_lastrank with its own nickname
		// label.
		boast.m_item_obj = new GameObject[] { Rank_Row(boast, "rank_my"), Rank_Row(boast, "rank_you") };
		return boast;
	}

	GameObject Rank_Row(menu_boast _boast, string _name)
	{
		item_lastrank row = Scene.Add<item_lastrank>(_name, _boast.gameObject);
		row.m_label_nickname = Scene.Add<UILabel>("nickname", row.gameObject);
		return row.gameObject;
	}

	[Fact]
	public void Boast_shows_the_rows_asks_and_on_Yes_messages_the_friend_then_closes()
	{
		menu_boast boast = Boast_Scene("friend_01");
		boast.gameObject.SendMessage("Init_Boast");

		Assert.True(Scene.Shown(boast));
		Assert.Equal("我", boast.m_item_obj[0].GetComponent<item_lastrank>().m_label_nickname.text);
		// The player's row sits at y 56 and the friend's at -20. These floats are compared
		// exactly.
		Assert.Equal(56f, boast.m_item_obj[0].transform.localPosition.y);
		Assert.Equal(-20f, boast.m_item_obj[1].transform.localPosition.y);
		Assert.Equal(1, BaseGame.mylastrank);

		boast.gameObject.SendMessage("Send_Boast");
		Assert.Equal("要向小明炫耀一下吗？", popup.m_label_text.text);
		// NativeHelper answers inside Request. The message, the recipient and the closed panel can
		// therefore be checked as soon as Popup_Yes returns.
		popup.gameObject.SendMessage("Popup_Yes");

		string nickname = SaveLoad.instance.Get_UserInfo().nickname;
		Assert.Equal(nickname + "刚刚超过了你！快来夺回你的名次吧！", Data_NetWork.Instance.sendmessagetext);
		Assert.Equal("friend_01", Data_NetWork.Instance.selectedUserId);
		Assert.False(Scene.Shown(boast));
		Assert.Empty(BaseGame.uigamecontrol.m_activeui);
	}

	[Fact]
	public void Boast_No_leaves_it_asking_and_a_messenger_failure_shows_its_status()
	{
		menu_boast boast = Boast_Scene("");
		boast.gameObject.SendMessage("Init_Boast");
		boast.gameObject.SendMessage("Send_Boast");

		// No closes only the popup and leaves the boast panel open for another try.
		popup.gameObject.SendMessage("Popup_No");
		Assert.False(Scene.Shown(popup));
		Assert.True(Scene.Shown(boast));

		boast.gameObject.SendMessage("Send_Boast");
		popup.gameObject.SendMessage("Popup_Yes");
		// Here the popup stays up to show the message for the status NativeHelper set, and the
		// boast panel stays open.
		Assert.True(Scene.Shown(popup));
		Assert.Equal("请求无效，请稍后再试。", popup.m_label_text.text);
		Assert.True(Scene.Shown(boast));
	}

	//===========================pause==============================
	menu_pause Pause_Scene()
	{
		Scene.Load(3);
		Scene.Add<ui_control>("controls");
		Scene.Add<Sound_Mgmt>("sound");
		Scene.Add<camera_script>("Main Camera");
		Scene.Add<game_control>("game_control");
		Scene.Panel<menu_ready>("20_menu_ready");
		menu_pause pause = Scene.Panel<menu_pause>("30_menu_pause");
		pause.m_mainbtn = Scene.Add<UIButton>("mainbtn", pause.gameObject);
		// A speed other than 1 shows that Continue restores the game's own speed rather than a
		// default.
		BaseGame.gamespeed = 1.5f;
		// The player is not a guest here, so the pause menu's main-menu button should be enabled.
		BaseGame.isGuest = false;
		return pause;
	}

	[Fact]
	public void Pause_freezes_the_game_and_Continue_restores_it()
	{
		menu_pause pause = Pause_Scene();
		AudioSource audio = BaseGame.sound.GetComponent<AudioSource>();

		pause.Set_Pause();
		// Time.timeScale is static, and while it is 0 RunFrame advances no time. A test that stops
		// here leaves it at 0 for whatever runs next, unless something resets it.
		Assert.Equal(new float[] { 0f, 0f }, new float[] { BaseGame.gamespeed, Time.timeScale });
		Assert.True(audio.isPaused);
		Assert.True(camera_script.instance.m_isPause);
		Assert.True(BaseGame.isPause);
		Assert.True(Scene.Shown(pause));
		Assert.True(pause.m_mainbtn.isEnabled);

		pause.Set_Continue();
		Assert.Equal(new float[] { 1.5f, 1f }, new float[] { BaseGame.gamespeed, Time.timeScale });
		Assert.False(audio.isPaused);
		Assert.False(Scene.Shown(pause));

		pause.Set_Exit();
		Assert.True(Scene.Shown(BaseGame.menuready));
		Assert.Equal(READY_STATE.PAUSE_START, BaseGame.menuready.m_state);
	}

	[Fact]
	public void Pause_main_menu_finishes_the_game_and_goes_to_the_world_map_and_stop_goes_to_the_result()
	{
		menu_pause pause = Pause_Scene();
		// A guest gets the main-menu button disabled on pause.
		BaseGame.isGuest = true;
		BaseGame.game_stage = 0;
		BaseGame.currentStar = 2;
		// The finish data is cleared first, so the check below proves that Set_Mainmneu creates
		// it, carrying currentStar 2 as ST.
		Data_NetWork.Instance.playfinishdata = null;
		pause.Set_Pause();
		Assert.False(pause.m_mainbtn.isEnabled);

		pause.gameObject.SendMessage("Set_Mainmneu");
		Assert.Equal(GAME_STATE.WORLD_SCENE, BaseGame.game_state);
		Assert.True(BaseGame.isGameEnd);
		Assert.False(BaseGame.isPause);
		Assert.Equal(2, Data_NetWork.Instance.playfinishdata.ST);
		Assert.Equal(1f, Time.timeScale);

		pause.Set_Pause();
		pause.gameObject.SendMessage("Set_StopGame");
		Assert.Equal(GAME_STATE.GAME_RESULT, BaseGame.game_state);
		Assert.Equal(0f, BaseGame.gamespeed);
	}

	//===========================gift shop==============================
	menu_shop_gift Shop_Scene()
	{
		Scene.Load(1);
		popup = Scene.Popup();
		Scene.Add<ui_control>("controls");
		Scene.Add<Sound_Mgmt>("sound");
		Scene.Add<Pay>("Pay");
		menu_top top = Scene.Add<menu_top>("10_menu_top");
		top.m_label_coin = Scene.Add<UILabel>("coin", top.gameObject);
		top.m_label_dragonball = Scene.Add<UILabel>("dragonball", top.gameObject);
		top.m_label_joomuck = Scene.Add<UILabel>("joomuck", top.gameObject);
		menu_shop_gift shop = Scene.Panel<menu_shop_gift>("76_shop_new");
		GameObject item_panel = Scene.Add("item_panel", shop.gameObject);
		// The draggable panel, the item grid and the freshman gift object are built under the
		// shop. The menu_top labels are the ones the purchase test later reads back with
		// GameObject.Find.
		shop.draggable_panel = item_panel.AddComponent<UIDraggablePanel>();
		Scene.Add<UIGrid>("item_list", item_panel);
		shop.tiyanlibao = Scene.Add("freshman_gift", shop.gameObject);
		Scene.Frames(1);
		return shop;
	}

	[Fact]
	public void Gift_shop_opens_from_the_top_and_closes()
	{
		menu_shop_gift shop = Shop_Scene();
		// The drag amount is moved away from 0, 0 first, so Show_Shop's reset to 0, 0 is visible.
		shop.draggable_panel.SetDragAmount(0.5f, 1f, true);
		BaseGame.uicontrol.Set_UiActive("76_shop_new", true);
		// The freshman gift object follows isFreshman each time the shop is shown.
		save.isFreshman = true;

		shop.Show_Shop();
		Assert.True(Scene.Shown(shop));
		Assert.Equal(new float[] { 0f, 0f }, new float[] { shop.draggable_panel.dragAmountX, shop.draggable_panel.dragAmountY });
		Assert.True(shop.grid.repositionNow);
		Assert.True(shop.tiyanlibao.activeSelf);

		save.isFreshman = false;
		shop.Show_Shop();
		Assert.False(shop.tiyanlibao.activeSelf);

		shop.gameObject.SendMessage("Hide_Shop");
		Assert.False(Scene.Shown(shop));
		Assert.Empty(BaseGame.uicontrol.m_activeui);
	}

	[Fact]
	public void Gift_shop_buys_a_coin_pack_with_dragonballs_and_refreshes_the_top_bar()
	{
		menu_shop_gift shop = Shop_Scene();
		// With 25 dragonballs and 100 coins, a pack that costs 10 and gives 4800 leaves 15
		// dragonballs and 4900 coins.
		save.logindata.BL = 25;
		save.logindata.GD = 100;
		shop.Show_Shop();

		shop.gameObject.SendMessage("Set_CoinBuy_00");
		Assert.Equal("确定花费10龙珠购买金币小袋×4800吗？", popup.m_label_text.text);
		popup.gameObject.SendMessage("Popup_Yes");
		Assert.Equal("购买成功！", popup.m_label_text.text);
		Assert.Equal(15, save.logindata.BL);
		Assert.Equal(4900, save.logindata.GD);

		// The second Yes closes the success popup, and only then are the top bar labels checked.
		popup.gameObject.SendMessage("Popup_Yes");
		Assert.False(Scene.Shown(popup));
		Assert.Equal("4900", GameObject.Find("coin").GetComponent<UILabel>().text);
		Assert.Equal("15", GameObject.Find("dragonball").GetComponent<UILabel>().text);
		// A new SaveLoad instance also reports 4900, so the purchase does not live only in
		// SaveLoad.instance.
		Assert.Equal(4900, new SaveLoad().Get_Data().logindata.GD);
	}

	[Fact]
	public void Gift_shop_buys_no_joomuck_with_too_few_dragonballs_or_on_No()
	{
		menu_shop_gift shop = Shop_Scene();
		save.logindata.BL = 9;
		// PN is read before both attempts, so the final check covers the refused Yes and the No
		// together.
		int joomuck = save.logindata.PN;
		shop.Show_Shop();

		shop.gameObject.SendMessage("Set_joomuckBuy_00");
		popup.gameObject.SendMessage("Popup_Yes");
		Assert.False(Scene.Shown(popup));

		// With 10 dragonballs, the No alone has to keep BL and PN unchanged.
		save.logindata.BL = 10;
		shop.gameObject.SendMessage("Set_joomuckBuy_00");
		popup.gameObject.SendMessage("Popup_No");

		Assert.Equal(10, save.logindata.BL);
		Assert.Equal(joomuck, save.logindata.PN);
	}

	[Fact]
	public void Gift_shop_sends_dragonball_packs_and_bundles_to_Pay_unpaid()
	{
		menu_shop_gift shop = Shop_Scene();
		Pay pay = GameObject.Find("Pay").GetComponent<Pay>();
		// With 0 dragonballs these orders go to Pay, which refuses every order, so BL must still
		// be 0 at the end.
		save.logindata.BL = 0;

		shop.gameObject.SendMessage("Set_DragonballBuy_03");
		Assert.Equal("3", pay.lastOrder);
		Assert.Equal(SHOP_ITEM.DRAGONBALL + 4, BaseGame.buyinfo[2].buy_item);
		shop.gameObject.SendMessage("Freshman_Gift");
		Assert.Equal("freshmanGift", pay.lastOrder);

		Assert.Equal(0, save.logindata.BL);
	}

	//===========================shop tip and summon==============================
	[Fact]
	public void Shop_tip_shows_hides_and_opens_the_gift_shop()
	{
		menu_shop_gift shop = Shop_Scene();
		menu_show_shop_tip tip = Scene.Panel<menu_show_shop_tip>("75_shop_tip");

		tip.Show_Tip();
		Assert.True(Scene.Shown(tip));

		// The tip's Show_Shop closes the tip and opens the gift shop built by Shop_Scene.
		tip.gameObject.SendMessage("Show_Shop");
		Assert.False(Scene.Shown(tip));
		Assert.True(Scene.Shown(shop));
	}

	[Fact]
	public void Summon_buttons_are_enabled_while_something_is_locked_and_order_through_Pay()
	{
		Shop_Scene();
		menu_stuff stuff = Scene.Panel<menu_stuff>("77_menu_stuff");
		UIImageButton chr = Scene.Add<UIImageButton>("chrcommit", stuff.gameObject);
		UIImageButton pet = Scene.Add<UIImageButton>("petcommit", stuff.gameObject);
		// Every character is at level 1 and only the sixth pet is locked, so the character summon
		// is disabled and the pet summon enabled.
		foreach (CHR_INFO info in save.logindata.CH)
		{
			info.LV = 1;
		}
		save.pet_unlock = new int[] { 1, 1, 1, 1, 1, 0 };

		stuff.Show_Stuff();
		Assert.False(chr.isEnabled);
		Assert.True(pet.isEnabled);
		Assert.True(Scene.Shown(stuff));

		// One character back at level 0 re-enables the character summon, and unlocking the last
		// pet disables the pet summon.
		save.logindata.CH[4].LV = 0;
		save.pet_unlock[5] = 1;
		stuff.Show_Stuff();
		Assert.True(chr.isEnabled);
		Assert.False(pet.isEnabled);

		stuff.gameObject.SendMessage("Call_Pet");
		Assert.Equal("PetGift", GameObject.Find("Pay").GetComponent<Pay>().lastOrder);
		Assert.False(Scene.Shown(stuff));
	}

	//===========================main-menu eye==============================
	[Fact]
	public void Chr_eye_is_placed_and_blinks_only_in_MENU_MAIN()
	{
		Scene.Load(1);
		menu_mainchreye eye = Scene.Add<menu_mainchreye>("chreye");
		eye.m_img_chr_eye = Scene.Add<UISprite>("chr_eye", eye.gameObject);
		// Outside MENU_MAIN the eye is placed and given its blink sprite, but it stays hidden,
		// even over 500 frames.
		BaseGame.game_state = GAME_STATE.GAME;

		eye.Set_ChrEye(3);
		// Assert.Equal on Vector3 goes through Equals, which compares each axis exactly rather
		// than with the tolerant == operator.
		Assert.Equal(new Vector3(-150.5f, 24f, 0f), eye.m_img_chr_eye.transform.localPosition);
		Assert.Equal("item_603_blink", eye.m_img_chr_eye.spriteName);
		Assert.Equal(0f, eye.m_img_chr_eye.alpha);

		Scene.Frames(500);
		Assert.Equal(0f, eye.m_img_chr_eye.alpha);

		BaseGame.game_state = GAME_STATE.MENU_MAIN;
		bool opened = false;
		// The loop stops on the first frame the eye is fully open, so the 12 frames after it count
		// from that opening.
		for (int i = 0; i < 420 && !opened; i++)
		{
			Scene.Frames(1);
			opened = eye.m_img_chr_eye.alpha == 1f;
		}
		Assert.True(opened);
		Scene.Frames(12);
		Assert.Equal(0f, eye.m_img_chr_eye.alpha);
	}
}
