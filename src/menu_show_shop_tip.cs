/*
 * Shows and hides a tip panel by sliding it with Util.Move_Panel, tracking visibility in m_active,
 * and can open the shop panel in its place.
 */
using UnityEngine;


public class menu_show_shop_tip : MonoBehaviour 
{
	//===========================variables==============================
	int m_select_section = 0;			//중앙 패널
	bool m_active = false;
	
	
	//===========================functions==============================		
	//===========================Tip Button=============================
	public void Show_Tip()
	{
		m_active = true;
		Util.Move_Panel(this.gameObject, true, true);
	}
	
	void Hide_Tip()
	{
		m_active = false;
		BaseGame.sound.Play_MultySound(CM_SOUND.EFF_BUTTON);
		Util.Move_Panel(this.gameObject, false, true);
	}

	//연금술사의 비밀상점 열기
	void Show_Shop()
	{
		// Opens the shop first, then closes this tip.
		Util.SendMessage_UiPanel("76_shop_new", "Show_Shop");
		Hide_Tip();
	}
}
