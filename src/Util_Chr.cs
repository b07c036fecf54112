/*
 * Static helpers that drive the player character from shared BaseGame state. Warp and skill
 * actions switch chrscript to a new state. Skill use spends a saved per-character charge, records
 * the use and plays a sound offset from CHR1_SKILLSOUND. The per-step move distance depends on the
 * layer and skill 2, and equipment levels decide which body bones are visible.
 */
using UnityEngine;

public class Util_Chr : MonoBehaviour
{
	public static void Action_Warp(){

		// Warping is ignored while the character is dying; fever picks FEVER_WARP1 instead of
		// JUMP_WARP1.
		if (BaseGame.chrscript.Chr_State != CHR_STATE.DIE_IDLE
			&& BaseGame.chrscript.Chr_State != CHR_STATE.DIE) {
			
			//워프
			if(BaseGame.isfever){
				BaseGame.chrscript.Change_ChrState(CHR_STATE.FEVER_WARP1);
			}else{
				BaseGame.chrscript.Change_ChrState(CHR_STATE.JUMP_WARP1);
			}
		}
	}
	
	/// <summary>
	/// Skills only fire in GAME state; Action_Tutorial_Skill calls Uset_GameSkill directly and
	/// skips this check.
	/// </summary>
	public static void Action_Skill(int _index){

		if(BaseGame.game_state == GAME_STATE.GAME){
			Uset_GameSkill(_index);
		}

	}

	//게임 스킬 사용
	public static void Uset_GameSkill(int _index){
		
		if (BaseGame.isfever) {
			return;
		}
		
		// Stops if Get_chrSkill already reports this index active, or if the character is dying.
		if (BaseGame.chrscript.Get_chrSkill (_index)
			|| BaseGame.chrscript.Chr_State == CHR_STATE.DIE_IDLE
			|| BaseGame.chrscript.Chr_State == CHR_STATE.DIE
			) {
			
			return;
		}
		
		// The selected character's saved count for this skill drops only when it is positive, and
		// the use is logged as item id _index + 400, so index 2 gives 402. The branches below run
		// whether or not a count was spent.
		if (SaveLoad.instance.Get_Data ().logindata.CH [BaseGame.sel_chr].SKL [_index].CNT > 0) {
			
			SaveLoad.instance.Get_Data ().logindata.CH [BaseGame.sel_chr].SKL [_index].CNT--;
			
			Util_Game.Plus_GameUseItem (_index + 400, 1);
		}
		
		// Index 0 changes the state, while indexes 1 to 3 turn on a CHR_SKILL flag. Each sound is
		// CHR1_SKILLSOUND plus a per-index offset plus the character's sound index.
		if (_index == 0) {
			BaseGame.chrscript.Change_ChrState (CHR_STATE.SKILL_WIDEPUNCH);
			BaseGame.sound.Play_MultySound ((CM_SOUND)((int)CM_SOUND.CHR1_SKILLSOUND + Util_Game.Get_ChrSoundIndex (BaseGame.sel_chr)));
		}else if(_index == 1){
			BaseGame.chrscript.Set_ActiveChrSkill(CHR_SKILL.CALL,true);
			BaseGame.sound.Play_MultySound ((CM_SOUND)((int)CM_SOUND.CHR1_SKILLSOUND+1 + Util_Game.Get_ChrSoundIndex (BaseGame.sel_chr)));
		}else if(_index == 2){
			BaseGame.chrscript.Set_ActiveChrSkill(CHR_SKILL.BIG,true);
			BaseGame.sound.Play_MultySound ((CM_SOUND)((int)CM_SOUND.CHR1_SKILLSOUND+2 + Util_Game.Get_ChrSoundIndex (BaseGame.sel_chr)));
		}else if(_index == 3){
			BaseGame.chrscript.Set_ActiveChrSkill(CHR_SKILL.FAR_ATTACK,true);
			BaseGame.sound.Play_MultySound ((CM_SOUND)((int)CM_SOUND.CHR1_SKILLSOUND-1 + Util_Game.Get_ChrSoundIndex (BaseGame.sel_chr)));
		}
		
	}



	//튜토리얼 스킬
	public static void Action_Tutorial_Skill(int _index){
		
		Uset_GameSkill (_index);
		
	}

	//총 이동거리 캐릭터 이동거리를 설정한다
	public static float Get_ChrPlusMove(){
		
		// On the forward layer the step is 0.25, or 0.35 with skill 2 active; otherwise it is 0.1,
		// or 0.15 with skill 2.
		float _plusmove = 0f;
		
		if (BaseGame.forwordlayer) {
			
			if(BaseGame.chrscript.Get_chrSkill(2)){
				_plusmove = 0.35f;
			}else{
				_plusmove = 0.25f;
			}
			
		} else {
			if(BaseGame.chrscript.Get_chrSkill(2)){
				_plusmove = 0.15f;
			}else{
				_plusmove = 0.1f;
			}
		}

		// While in DIE the step shrinks to 40%, so 0.25 becomes 0.1.
		if(BaseGame.chrscript.Chr_State == CHR_STATE.DIE){
			_plusmove *= 0.4f;
		}
		
		return _plusmove;
		
	}

	//아이템 입은것 처리하기.
	public static void Set_ChrItem(SmoothMoves.BoneAnimation _animation){
		
		// For each slot below shop_item_gap, a level above zero shows the fit_ bones and hides the
		// plain ones, and level zero does the reverse. Slot 1 and any slot above 3 change nothing.
		for(int i=0;i<BaseGame.shop_item_gap;i++){
			
			int _chr_ditemlv = Util_Game.Get_ChrItemlevel(BaseGame.sel_chr,i);
			
			if(_chr_ditemlv > 0){
				
				switch (i) {
				case 0:
					// The second HideBone argument hides the bone when true, so an owned slot-0
					// item shows the cap.
					_animation.HideBone("fir_cap", false);
					break;
				case 1:
					break;
				case 2:
					_animation.HideBone("r_arm_R01",true);
					_animation.HideBone("fit_arm_R",false);
					
					_animation.HideBone("hard_R",true);
					_animation.HideBone("fit_hard_R",false);

					_animation.HideBone("r_arm_L01",true);
					_animation.HideBone("fit_arm_L",false);
					
					_animation.HideBone("hard_L",true);
					_animation.HideBone("fit_hard_L",false);
					
					break;
				case 3:
					_animation.HideBone("r_leg_R_02",true);
					_animation.HideBone("fit_leg_R",false);
					
					_animation.HideBone("r_foot_R",true);
					_animation.HideBone("fit_foot_R",false);

					_animation.HideBone("r_leg_L_02",true);
					_animation.HideBone("fit_leg_l",false);
					
					_animation.HideBone("r_foot_L",true);
					_animation.HideBone("fit_foot_L",false);
					break;
				}
				
			}else{
				
				switch (i) {
				case 0:
					_animation.HideBone("fir_cap", true);
					break;
				case 1:
					break;
				case 2:
					_animation.HideBone("r_arm_R01",false);
					_animation.HideBone("fit_arm_R",true);

					_animation.HideBone("hard_R",false);
					_animation.HideBone("fit_hard_R",true);

					_animation.HideBone("r_arm_L01",false);
					_animation.HideBone("fit_arm_L",true);

					_animation.HideBone("hard_L",false);
					_animation.HideBone("fit_hard_L",true);

					break;
				case 3:
					_animation.HideBone("r_leg_R_02",false);
					_animation.HideBone("fit_leg_R",true);
					
					_animation.HideBone("r_foot_R",false);
					_animation.HideBone("fit_foot_R",true);

					_animation.HideBone("r_leg_L_02",false);
					_animation.HideBone("fit_leg_l",true);
					
					_animation.HideBone("r_foot_L",false);
					_animation.HideBone("fit_foot_L",true);
					break;
				}
			}
			
		}
	}

}
