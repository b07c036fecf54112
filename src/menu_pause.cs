/*
 * Pauses and resumes play from a pause panel and routes the player out of a paused game. Pausing
 * sets BaseGame.isPause, pauses the camera and main sound, and saves the game speed and Unity's
 * time scale before setting both to zero; Set_Continue hides the panel and puts them back. Leaving
 * for the main menu first sends a play-finish network request, and only a successful reply moves
 * on, to the world scene or the result menu depending on m_state.
 */
using UnityEngine;

public class menu_pause : MonoBehaviour {
	
	public UIButton m_mainbtn;

	private PAUSE_STATE	m_state;

	private float	m_saveGamespeed;
	

	public void Show_Pause(){
		Util.Move_Panel(gameObject , true , true);
	}
	

	void Hide_Pause(){
		Util.Move_Panel(gameObject , false , true);
		if( Application.loadedLevel == 3 ){
			BaseGame.uigamecontrol.Set_UiActive( name, false );
		}
	}

	/// <summary>
	/// Does the same as Set_Pause but never slides the pause panel in.
	/// </summary>
	public void		Set_BuyPause(){
		if (BaseGame.isGuest) {
			m_mainbtn.isEnabled = false;
		}
		
		BaseGame.isPause = true;
		
		camera_script.instance.Set_Pause();
		
		
		BaseGame.sound.Pause_MainPlay();
		
		m_saveGamespeed = BaseGame.gamespeed;
		BaseGame.gamespeed = 0;

		Stop_TimeScale(true);
	}

	public void 	Set_Pause(){
		if (BaseGame.isGuest) {
			m_mainbtn.isEnabled = false;
		}

		BaseGame.isPause = true;

		camera_script.instance.Set_Pause();
		Show_Pause();

		BaseGame.sound.Pause_MainPlay();

		m_saveGamespeed = BaseGame.gamespeed;
		BaseGame.gamespeed = 0;

		Stop_TimeScale(true);
	}

	void Stop_TimeScale( bool _isStop ){
		if (_isStop) {
			// If a pause runs twice without a continue, this stores 0, and the check below then
			// keeps that 0 from being restored.
			BaseGame.timeScale = Time.timeScale;
			Time.timeScale = 0;
		}else{
			if(BaseGame.timeScale > 0 ){
				Time.timeScale = BaseGame.timeScale;
			}
		}
	}

	public void 	Set_Continue(){
		Hide_Pause();

		Stop_TimeScale(false);
		
		BaseGame.gamespeed = m_saveGamespeed;
		BaseGame.sound.Reaume_MainPlay();

	}

	public void		Set_Exit(){

		Set_Continue();

		BaseGame.menuready.Set_Ready( READY_STATE.PAUSE_START );

	}

	/// <summary>
	/// Set_Continue has just put the saved speed back, so speed is zeroed again and iTween motion
	/// is stopped before the result state.
	/// </summary>
	void 	Set_StopGame(){
		Set_Continue();

		iTween.Stop();
		BaseGame.gamespeed = 0;

		BaseGame.isPause = false;

		Change_State( PAUSE_STATE.MENU_RESULT );
	}

	void 	Set_Mainmneu(){
		Change_State( PAUSE_STATE.MENU_MAIN );
		
	}

	public void Change_State( PAUSE_STATE _state ){

		m_state = _state;

		switch (_state) {

			case PAUSE_STATE.MENU_MAIN:
				BaseGame.isGameEnd = true;
				Network_Mgmt.Instance.Request_Process( NET_STATE.PLAY_FINISH , Event_NetWork );
				break;
			case PAUSE_STATE.MENU_RESULT:
				BaseGame.isGameEnd = true;
				BaseGame.gamecontrol.Change_GameState( GAME_STATE.GAME_RESULT );
				break;
			case PAUSE_STATE.GOTO_MAIN:
				Set_Continue();
				BaseGame.gamespeed = 0;
				BaseGame.isPause = false;
				BaseGame.gamecontrol.Change_GameState( GAME_STATE.WORLD_SCENE );
				break;
			case PAUSE_STATE.GOTO_RESULT:
				BaseGame.menucontrol.Change_MenuState( GAME_STATE.GAME_RESULT );
				break;

		}
	}

	void Event_NetWork( NET_STATE _state ,NET_PROCESS _process ){
		
		// This runs before the switch, so the count drops on failed replies too.
		Network_Mgmt.Instance.Event_Minus();
		
		switch (_state) {
		case NET_STATE.PLAY_FINISH:
			if(_process ==	NET_PROCESS.SUCCESS ){
				// MENU_MAIN is set only by Set_Mainmneu, so any other state leads to the result
				// menu.
				if( m_state == PAUSE_STATE.MENU_MAIN ){
					Change_State( PAUSE_STATE.GOTO_MAIN );
				}else{
					Change_State( PAUSE_STATE.GOTO_RESULT );
				}
			}
			break;
		}

	}
}
