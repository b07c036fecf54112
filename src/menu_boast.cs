/*
 * Shows the player's ranking row next to the row just after it, swaps the two rows with a tween,
 * and then, once a popup is confirmed, sends a Kakao message and a server request to the other
 * row's user. Change_State drives the whole flow: SET_DATA leads to ANI_MOVE, and POPUP_BOAST
 * waits for the popup. After that come KAKAO_MESSAGE, KAKAO_COMPLETE and SERVER_BOAST, and then
 * EXIT. The popup, Kakao and network callbacks each move the state machine forward, and each of
 * them reads m_state.
 */
using UnityEngine;

public class menu_boast : MonoBehaviour {

    //for_Variable
    private BOAST_STATE m_state;
    /// <summary>
    /// Needs at least two objects, each with an item_lastrank component. Index 0 holds the player's
    /// row and index 1 holds the other user's row.
    /// </summary>
    public GameObject[] m_item_obj;
    private item_lastrank my_data;
    private item_lastrank you_data;
    /// <summary>
    /// Two fixed local y positions, set in SET_DATA and reused by the swap tween.
    /// </summary>
    private float[] m_item_posy = new float[2];

	/*------------------------
	Start_Function
    ------------------------*/
    #region Start_Function
    /// <summary>
    /// 부스트 패널활성
    /// </summary>
    private void Show_Boast()
    {
        Util.Move_Panel(gameObject, true, true);
    }

    /// <summary>
    /// 부스트 패널 숨김
    /// </summary>
    private void Hide_Boast()
    {
        Util.Move_Panel(gameObject, false, true);
        // Hiding also marks the UI entry named after this object as inactive.
        BaseGame.uigamecontrol.Set_UiActive(name, false);
    }

    /// <summary>
    /// 부스트 패널 초기화
    /// </summary>
    private void Init_Boast() 
    {
        Change_State(BOAST_STATE.SET_DATA);
    }

    /// <summary>
    /// 부스트 패널 종료
    /// </summary>
    private void Exit_Boast()
    {
        Change_State(BOAST_STATE.EXIT);
    }
    #endregion

    /// <summary>
    /// 부스트 보내기
    /// </summary>
    private void Send_Boast()
    {
        Change_State(BOAST_STATE.POPUP_BOAST);
    }

	/*------------------------
	Process_Function
    ------------------------*/
    #region Process_Function
    public void Change_State(BOAST_STATE _state)
    {
        // The state is stored before the switch so callbacks can check which step they belong to.
        // A nested Change_State call overwrites it with the later state.
        m_state = _state;
        switch (_state)
        {
            case BOAST_STATE.INIT:
                break;
            case BOAST_STATE.SET_DATA:
                //고정위치 설정
                m_item_posy[0] = -20f;
                m_item_posy[1] = 56f;

                // Rows start at their fixed spots: row 0 at y -20 and row 1 at y 56.
                m_item_obj[0].transform.localPosition = new Vector3(0, m_item_posy[0], 0);
                m_item_obj[1].transform.localPosition = new Vector3(0, m_item_posy[1], 0);

                my_data = m_item_obj[0].GetComponent<item_lastrank>();
                you_data = m_item_obj[1].GetComponent<item_lastrank>();

                //data설정
                RankFrindInfo _my_data = Data_NetWork.Instance.mainrankinfo[BaseGame.myrank - 1];
                // myrank is used as a 1-based rank. For myrank 3, the player reads index 2 and the
                // other row reads index 3, so the list must hold at least myrank+1 entries.
                RankFrindInfo _you_data = Data_NetWork.Instance.mainrankinfo[BaseGame.myrank];
                my_data.Set_RankItem(_my_data);
                you_data.Set_RankItem(_you_data);

                Change_State(BOAST_STATE.ANI_MOVE);
                break;

            case BOAST_STATE.ANI_MOVE:
                // Records the current rank as the last shown rank when the panel opens.
                Show_Boast();
                //보낸 position기억
                BaseGame.mylastrank = BaseGame.myrank;
                // The rows swap places: row 0 moves to 56 and row 1 moves to -20, each over 0.6 s
                // after a 0.1 s delay.
                iTween.MoveTo(m_item_obj[0], iTween.Hash("islocal", true, "y", m_item_posy[1], "time", 0.6f, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
                iTween.MoveTo(m_item_obj[1], iTween.Hash("islocal", true, "y", m_item_posy[0], "time", 0.6f, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
                break;

            case BOAST_STATE.POPUP_BOAST:
                // Popup_EndEvent removes itself on its first call, so each popup adds exactly one
                // handler.
                menu_popup.instance.successEvent += Popup_EndEvent;
                Data_NetWork.Instance.sendmessagetext = string.Format(Text_Game.Get_text(TEXT_TYPE.COMMOND, "TEXT_018", 0), SaveLoad.instance.Get_UserInfo().nickname);
                // The popup text names the other row's user, while the outgoing message text uses
                // the player's own nickname.
                Data_NetWork.Instance.popupmessagetext = string.Format(Text_Game.Get_text(TEXT_TYPE.COMMOND, "TEXT_019", 0), you_data.m_data.nickname);
                menu_popup.instance.Set_PopupText(MESSAGE_PSTATE.CONFORM_MESSAGE, Data_NetWork.Instance.popupmessagetext);
                break;

            case BOAST_STATE.END_MOVE:
                break;

            case BOAST_STATE.KAKAO_MESSAGE:
                // Event_Kakao removes itself on its first callback.
                NativeHelper.Instance.nativehelperEvent += Event_Kakao;

                Data_NetWork.Instance.selectedUserId = you_data.m_data.id;
                NativeHelper.Instance.Request(KakaoAction.SendMessage);
                break;

            case BOAST_STATE.KAKAO_COMPLETE:
                Change_State(BOAST_STATE.SERVER_BOAST);
                break;

            case BOAST_STATE.KAKAO_ERROR:
                // Only a message is shown here. The state does not move on to EXIT.
                menu_popup.instance.Set_PopupText(MESSAGE_PSTATE.ONLY_MESSAGE, Text_Game.Kakao_ErrorMgs((KAKAO_STATUS)NativeHelper.error.status));
                break;

            case BOAST_STATE.SERVER_BOAST:
                // selectedUserId is set again to the other row's id before the server request.
                Data_NetWork.Instance.selectedUserId = you_data.m_data.id;
                Network_Mgmt.Instance.Request_Process(NET_STATE.PLAY_BOAST, Event_NetWork);
                break;

            case BOAST_STATE.SERVER_ERROR:
            // Success and failure both close the panel.
            case BOAST_STATE.SERVER_COMPLETE:
                Change_State(BOAST_STATE.EXIT);
                break;
            case BOAST_STATE.EXIT:
                Hide_Boast();
                break;
        }
    }
    #endregion

	/*------------------------
	NetWork_Function
    ------------------------*/
    #region NetWork_Function
    private void Event_NetWork(NET_STATE _state, NET_PROCESS _process)
    {
        // Event_Minus runs on every network callback, before the result is checked.
        Network_Mgmt.Instance.Event_Minus();
        switch (_state)
        {
            case NET_STATE.PLAY_BOAST:
                if (_process == NET_PROCESS.SUCCESS)
                {
                    Change_State(BOAST_STATE.SERVER_COMPLETE);
                }
                else
                {
                    Change_State(BOAST_STATE.SERVER_ERROR);
                }
                break;
        }
    }
    #endregion

	/*------------------------
	NativeListener
    ------------------------*/
    #region NativeListener
    private void Event_Kakao(KAKAO_STATE _state, string _str)
    {
        // Results other than SUCCESS or FAIL leave the state at KAKAO_MESSAGE, and the handler is
        // already removed.
        NativeHelper.Instance.nativehelperEvent -= Event_Kakao;

        switch (m_state)
        {
            case BOAST_STATE.KAKAO_MESSAGE:
                if (_state == KAKAO_STATE.SUCCESS)
                {
                    Change_State(BOAST_STATE.KAKAO_COMPLETE);
                }
                else if (_state == KAKAO_STATE.FAIL)
                {
                    Change_State(BOAST_STATE.KAKAO_ERROR);
                }
                break;
        }
    }
    #endregion

    #region Popup_EndEvent
    private void Popup_EndEvent(MESSAGE_PSTATE _state, bool _success)
    {
        // If the popup is declined, the state stays at POPUP_BOAST.
        menu_popup.instance.successEvent -= Popup_EndEvent;

        if (_success == true)
        {
            // Only a confirmation that arrives while the state is POPUP_BOAST moves on to the
            // Kakao step.
            switch(m_state)
            {
                case BOAST_STATE.POPUP_BOAST:
                    Change_State(BOAST_STATE.KAKAO_MESSAGE);
                    break;
            }
        }
    }
    #endregion
}
