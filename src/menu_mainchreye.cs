/*
 * Places a blink sprite over the chosen character's eye and fades it in and out while the main
 * menu is showing. Set_ChrEye must run first; it starts the blink timer that Update then advances
 * once per frame.
 */
using UnityEngine;

public class menu_mainchreye : MonoBehaviour {
	//===========================
	//キャラクター目の頭身
	public UISprite m_img_chr_eye;
	//=========================================
	//有効状態によって表示を行う
	private bool	m_isActive;
	// 目のまばたきアニメーション
	private int	m_chr_eye_count;
	private int	m_chr_eye_countMax;
	private bool	m_chr_eye_isActive;
    //==========================================
    //キャラクターごとの目の場所
    public void Set_ChrEye(int _index)
    {
        // _index must be 0 to 4, or the lookup throws.
        Vector3[] pos = new Vector3[5]
        {
            new Vector3(-184.0f, 32.0f, 0.0f),
            new Vector3(-160.8f, 23.6f, 0.0f),
            new Vector3(-176.0f, 12.0f, 0.0f),
            new Vector3(-150.5f, 24.0f, 0.0f),
            new Vector3(-160.9f, 43.6f, 0.0f)
        };
        //ｘｙｚを変更
        m_img_chr_eye.transform.localPosition = pos[_index];
        // Index 2 asks for item 602's sprite name with "_blink" appended.
        m_img_chr_eye.spriteName = (Util_Game.Get_ItemSpriteName(600 + _index)) + "_blink";
        m_img_chr_eye.MakePixelPerfect();
        m_chr_eye_count = 0;
        m_isActive = true;
        Set_Chr_Eye(false);
    }
    private void Set_Chr_Eye(bool _isactive)
    {
        m_chr_eye_count			= 0;
        m_chr_eye_isActive		= _isactive;
        if (_isactive)
        {
            // The int overload excludes the upper bound, so this gives 5 to 9.
            m_chr_eye_countMax = UnityEngine.Random.Range(5, 10);
        }
        else
        {
            m_chr_eye_countMax = UnityEngine.Random.Range(50, 400);
        }

         // Alpha 1 shows the blink sprite over the open eye.
         m_img_chr_eye.alpha	= (_isactive) ? 1 : 0;
    }

	void Update () {
    	if (!m_isActive)
    		return;

		//メニュー画面
		if (BaseGame.game_state == GAME_STATE.MENU_MAIN)
		{
			//目の基本点滅
			if (m_chr_eye_count > m_chr_eye_countMax)
			{
				// The count must pass the maximum, so a maximum of 5 keeps a state for 7 Update
				// calls.
				Set_Chr_Eye(!m_chr_eye_isActive);
			}
			else
			{
				++m_chr_eye_count;
			}
		}
	}
	
}
