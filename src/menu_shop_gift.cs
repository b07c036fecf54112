/*
 * Drives a shop panel whose buttons fill a shared purchase slot in BaseGame. They then either ask
 * for confirmation through menu_popup or hand an order id to the Pay component. Show_Shop
 * subscribes Success_BuyItem to the popup's successEvent and Hide_Shop removes it, so
 * confirmations reach this panel while it is shown. A confirmed PAY_BUY_ASK sends a SHOP_BUY
 * request whose callback, Event_NetWork, opens the PAY_BUY_SUCCESS popup. Confirming that popup
 * refreshes the top bar.
 */
using UnityEngine;

public class menu_shop_gift : MonoBehaviour {
	
	public UIDraggablePanel draggable_panel;
	public UIGrid grid;

	/// <summary>
	/// Hidden whenever the saved data says the player is not a freshman; nothing here activates it
	/// again.
	/// </summary>
	public GameObject tiyanlibao;
	// Use this for initialization
	void Start () {
		// Replaces any value set in the inspector with the UIGrid found at the child path
		// item_panel/item_list.
		grid = transform.FindChild("item_panel").FindChild("item_list").GetComponent<UIGrid>();
	}

	// Update is called once per frame
	void Update () {	
	}

	//상점창을 보여준다
	public void Show_Shop()
	{
		Util.Move_Panel(this.gameObject, true, true);
		menu_popup.instance.successEvent += Success_BuyItem;
		if (!SaveLoad.instance.Get_Data().isFreshman && tiyanlibao != null){
			tiyanlibao.SetActive(false);
		}

		if (grid != null)
		{
			// Asks the grid to lay its items out again, and SetDragAmount(0, 0, true) below
			// scrolls the list back to its start.
			grid.repositionNow = true;
		}
		draggable_panel.SetDragAmount(0, 0, true);
	}

	//상점창을 보여준다
	public void Init()
	{
		// Does the same layout reset as Show_Shop but neither moves the panel in nor subscribes to
		// the popup, so confirmations do not reach Success_BuyItem through this call.
		if (!SaveLoad.instance.Get_Data().isFreshman && tiyanlibao != null){
			tiyanlibao.SetActive(false);
		}
		if (grid != null)
		{
			grid.repositionNow = true;
		}
		draggable_panel.SetDragAmount(0, 0, true);
	}	
	
	//상점창을 닫는다.
	void Hide_Shop()
	{
		menu_popup.instance.successEvent -= Success_BuyItem;
		BaseGame.sound.Play_OneShot(CM_SOUND.EFF_BUTTON);
		Util.Move_Panel(this.gameObject, false, true);
		// Scene index 3 reports the panel closed to the in-game UI controller and index 1 to the
		// menu UI controller; any other scene skips this step.
		if (Application.loadedLevel == 3)
		{
			BaseGame.uigamecontrol.Set_UiActive(this.gameObject.name, false);
		}
		else if (Application.loadedLevel == 1)
		{
			BaseGame.uicontrol.Set_UiActive(this.gameObject.name, false);
		}
		
	}	

	//====================================선택==================================================	
	//999원 드래곤 볼 주머니
	void Set_CoinBuy_00()
	{
		Set_CoinBuy(0);
	}
	//2000원 드래곤 볼 주머니
	void Set_CoinBuy_01()
	{
		Set_CoinBuy(1);
	}
	
	//=========================Set BuyItem=========================
	//선택에 따른 세팅
	void Set_CoinBuy(int _index)
	{
		//재화 판매는 할인 없음		
		BaseGame.sound.Play_OneShot(CM_SOUND.EFF_BUTTON);

		// Slot 1 of BaseGame.buyinfo holds this purchase, and later steps read it from there. Item
		// ids start at 201, so _index 1 gives 202, and count and price are looked up from that id.
		BaseGame.buy_select = 1;
		BaseGame.buyinfo[BaseGame.buy_select].buy_item_type = SHOP_TYPE.GAME_PAY;
		BaseGame.buyinfo[BaseGame.buy_select].buy_pay = PAY_TYPE.DRAGONBALL;
		BaseGame.buyinfo[BaseGame.buy_select].buy_item = (SHOP_ITEM)(201 + _index);
		BaseGame.buyinfo[BaseGame.buy_select].buy_count = Util_Game.Get_ItemCount((int)BaseGame.buyinfo[BaseGame.buy_select].buy_item);
		BaseGame.buyinfo[BaseGame.buy_select].buy_price = Util_Game.Get_ItemPrice((int)BaseGame.buyinfo[BaseGame.buy_select].buy_item);

		BaseGame.buyinfo[BaseGame.buy_select].buy_immediately = false;
		BaseGame.buyinfo[BaseGame.buy_select].buy_dc_percent = 0;

		menu_popup.instance.Check_PopupType(MESSAGE_PSTATE.PAY_BUY_ASK);
	}
	//====================================선택==================================================
	//3만 주막뷰를 선택했을때
	void Set_joomuckBuy_00()
	{
		Set_joomuckBuy(0);
	}

	//5만 주막뷰를 선택했을때
	void Set_joomuckBuy_01()
	{
		Set_joomuckBuy(1);
	}

	//=========================Set BuyItem=========================
	//선택에 따른 세팅
	void Set_joomuckBuy(int _index)
	{
		//재화 판매는 할인 없음		
		BaseGame.sound.Play_OneShot(CM_SOUND.EFF_BUTTON);

		BaseGame.buy_select = 1;
		BaseGame.buyinfo[BaseGame.buy_select].buy_item_type = SHOP_TYPE.GAME_PAY;
		BaseGame.buyinfo[BaseGame.buy_select].buy_pay = PAY_TYPE.DRAGONBALL;

		// Same slot and flow as Set_CoinBuy but with ids starting at 301, so _index 0 gives 301.
		BaseGame.buyinfo[BaseGame.buy_select].buy_item = (SHOP_ITEM)(301 + _index);

		BaseGame.buyinfo[BaseGame.buy_select].buy_price = Util_Game.Get_ItemPrice((int)BaseGame.buyinfo[BaseGame.buy_select].buy_item);
		BaseGame.buyinfo[BaseGame.buy_select].buy_count = Util_Game.Get_ItemCount((int)BaseGame.buyinfo[BaseGame.buy_select].buy_item);

		BaseGame.buyinfo[BaseGame.buy_select].buy_immediately = false;
		BaseGame.buyinfo[BaseGame.buy_select].buy_dc_percent = 0;

		menu_popup.instance.Check_PopupType(MESSAGE_PSTATE.PAY_BUY_ASK);
	}
	//====================================선택==================================================	
	//990원 드래곤볼 구매
	void Set_DragonballBuy_00()
	{				
		Set_DragonballBuy(0);
	}
	//1980원 드래곤볼 구매
	void Set_DragonballBuy_01()
	{
		Set_DragonballBuy(1);
	}
	//4900원 드래곤볼 구매
	void Set_DragonballBuy_02()
	{
		Set_DragonballBuy(2);
	}
	//9900원 드래곤볼 구매
	void Set_DragonballBuy_03()
	{
		Set_DragonballBuy(3);
	}
	//=========================Set BuyItem=========================
	//선택에 따른 세팅
	void Set_DragonballBuy(int _index)
	{
		BaseGame.sound.Play_OneShot(CM_SOUND.EFF_BUTTON);
		
		// Uses slot 2 and pays with cash; ids start at 101, so _index 3 gives 104.
		BaseGame.buy_select = 2;
		BaseGame.buyinfo[BaseGame.buy_select].buy_item_type = SHOP_TYPE.GAME_PAY;
		BaseGame.buyinfo[BaseGame.buy_select].buy_pay = PAY_TYPE.CASH;
		//드래곤볼 구매 인덱스
		BaseGame.buyinfo[BaseGame.buy_select].buy_item = (SHOP_ITEM)(101 + _index);

		//구매 아이템 관련 세팅
		BaseGame.buyinfo[BaseGame.buy_select].buy_price = Util_Game.Get_ItemPrice((int)BaseGame.buyinfo[BaseGame.buy_select].buy_item);
		BaseGame.buyinfo[BaseGame.buy_select].buy_count = Util_Game.Get_ItemCount((int)BaseGame.buyinfo[BaseGame.buy_select].buy_item);

		// Skips the PAY_BUY_ASK popup: the order goes straight to the Pay object found by name,
		// with the bare index as the order string, for example "3".
		GameObject.Find("Pay").GetComponent<Pay>().Order(_index.ToString());
		
	}

	/// <summary>
	/// Orders a fixed package by string id through Pay, without filling buyinfo or showing a popup.
	/// </summary>
	void Luxury_Gift()
	{
		GameObject.Find("Pay").GetComponent<Pay>().Order("luxuryGift");
	}

	void Extra_Gift()
	{
		GameObject.Find("Pay").GetComponent<Pay>().Order("extraGift");
	}

	void Freshman_Gift()
	{
		GameObject.Find("Pay").GetComponent<Pay>().Order("freshmanGift");
	}

	//====================================functions=======================================
	//팝업창 말미에 확인을 누르면 호출됨.(오랜만에 쓰는 액션)
	void Success_BuyItem(MESSAGE_PSTATE _state, bool _success)
	{
		//팝업창 Yes/No버튼에서 yes가 눌려야 진입
		if (_success == false)
		{
			// A declined popup leaves buyinfo filled but sends nothing.
			return;
		}

		// PAY_BUY_ASK is the confirm step from Set_CoinBuy and Set_joomuckBuy; the server request
		// reports back through Event_NetWork.
		switch (_state)
		{
			case MESSAGE_PSTATE.PAY_BUY_ASK:
			{
				//팝업창에서 상점확인 누를시 보내는 메세지
				Network_Mgmt.Instance.Request_Process(NET_STATE.SHOP_BUY, Event_NetWork);
				
			} break;
			
			// Reached when the success popup opened by Event_NetWork is confirmed; the top bar
			// panel is sent Init_Top.
			case MESSAGE_PSTATE.PAY_BUY_SUCCESS:
			{
				//탑바 최신화
				Util.SendMessage_UiPanel("10_menu_top", "Init_Top");	
			} break;
		}
	}
	
	//=================================network functions===============================================
	void Event_NetWork(NET_STATE _state, NET_PROCESS _process)
	{
		// Calls Event_Minus first, so it runs for every state and outcome, failures included.
		Network_Mgmt.Instance.Event_Minus();

		switch(_state)
		{
			case NET_STATE.SHOP_BUY:
			{
				if(_process == NET_PROCESS.SUCCESS)
				{
					// Only a successful SHOP_BUY opens the success popup; failures and other
					// states show nothing from here.
					menu_popup.instance.Set_Popup(MESSAGE_PSTATE.PAY_BUY_SUCCESS);
				}
			} break;
		}		
	}	
}
