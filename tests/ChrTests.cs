/*
 * Drives the character actions of Util_Chr against a chr_script and a Sound_Mgmt in level 3: warps
 * by fever state, skills that spend saved counts, tally their use and play a sound, the cases
 * where a skill is refused, the move step by layer, and the bones shown for equipped items. The
 * constructor resets every static BaseGame field these tests read. xUnit builds a new instance for
 * each test, so every test starts from character 2 in the game state, with skill 1 at count 2.
 */
using UnityEngine;
using Xunit;

public class ChrTests
{
	chr_script chr;
	AudioSource audio;
	IDLV_INFO skill;

	public ChrTests()
	{
		Scene.Load(3);
		chr = Scene.Add<chr_script>("chr");
		audio = Scene.Add<Sound_Mgmt>("sound").GetComponent<AudioSource>();
		BaseGame.game_state = GAME_STATE.GAME;
		BaseGame.isfever = false;
		BaseGame.sel_chr = 2;
		BaseGame.game_useitem.Clear();
		// This is the saved entry itself, so a test reads CNT after an action to see what the
		// action spent.
		skill = SaveLoad.instance.Get_Data().logindata.CH[2].SKL[1];
		skill.CNT = 2;
	}

	[Fact]
	public void Action_Warp_warps_by_fever_and_not_while_dying()
	{
		Util_Chr.Action_Warp();
		Assert.Equal(CHR_STATE.JUMP_WARP1, chr.Chr_State);

		BaseGame.isfever = true;
		Util_Chr.Action_Warp();
		Assert.Equal(CHR_STATE.FEVER_WARP1, chr.Chr_State);

		chr.Change_ChrState(CHR_STATE.DIE_IDLE);
		Util_Chr.Action_Warp();
		Assert.Equal(CHR_STATE.DIE_IDLE, chr.Chr_State);
	}

	[Fact]
	public void Action_Skill_spends_a_count_tallies_it_and_plays_the_characters_sound()
	{
		Util_Chr.Action_Skill(1);

		Assert.True(chr.Get_chrSkill((int)CHR_SKILL.CALL));
		Assert.Equal(1, skill.CNT);
		// A paid use is tallied in game_useitem under key 401. The expected clip names carry CHR3
		// while sel_chr is 2.
		Assert.Equal(1, BaseGame.game_useitem[401]);
		Assert.Equal("CHR3_CALL", audio.lastClip.name);
	}

	[Theory]
	[InlineData(0, "CHR3_SKILLSOUND")]
	[InlineData(2, "CHR3_BIG")]
	[InlineData(3, "CHR3_FARATTACK")]
	public void Each_skill_index_has_its_action_and_sound(int _index, string _sound)
	{
		// At a count of 0 the skill still acts and plays its sound, but nothing is tallied, as the
		// empty game_useitem below shows.
		SaveLoad.instance.Get_Data().logindata.CH[2].SKL[_index].CNT = 0;

		Util_Chr.Action_Skill(_index);

		// Index 0 changes the character's state instead of setting a skill flag; the other indexes
		// set the flag and leave the state alone.
		Assert.Equal(_index == 0, chr.Chr_State == CHR_STATE.SKILL_WIDEPUNCH);
		Assert.Equal(_index != 0, chr.Get_chrSkill(_index));
		Assert.Equal(_sound, audio.lastClip.name);
		Assert.Empty(BaseGame.game_useitem);
	}

	[Fact]
	public void Skills_are_refused_outside_the_game_in_fever_while_active_or_dying()
	{
		BaseGame.game_state = GAME_STATE.MENU_MAIN;
		Util_Chr.Action_Skill(1);
		Assert.False(chr.Get_chrSkill(1));

		BaseGame.game_state = GAME_STATE.GAME;
		BaseGame.isfever = true;
		Util_Chr.Action_Skill(1);
		Assert.False(chr.Get_chrSkill(1));

		BaseGame.isfever = false;
		chr.Change_ChrState(CHR_STATE.DIE);
		Util_Chr.Action_Skill(1);
		Assert.False(chr.Get_chrSkill(1));

		// An already active CALL refuses a second use. The count stays at 2 and no clip is played,
		// so lastClip is still null on this test's fresh audio source.
		chr.Change_ChrState(CHR_STATE.RUN);
		chr.Set_ActiveChrSkill(CHR_SKILL.CALL, true);
		Util_Chr.Action_Skill(1);
		Assert.Equal(2, skill.CNT);
		Assert.Null(audio.lastClip);
	}

	[Fact]
	public void The_tutorial_skill_needs_no_game_state()
	{
		BaseGame.game_state = GAME_STATE.MENU_MAIN;

		Util_Chr.Action_Tutorial_Skill(1);

		Assert.True(chr.Get_chrSkill(1));
		Assert.Equal(1, skill.CNT);
	}

	[Theory]
	[InlineData(true, false, false, 0.25f)]
	[InlineData(true, true, false, 0.35f)]
	[InlineData(false, false, false, 0.1f)]
	[InlineData(false, true, false, 0.15f)]
	[InlineData(true, false, true, 0.1f)]	// 40% while dying
	public void Get_ChrPlusMove_by_layer_BIG_skill_and_dying(bool _front, bool _big, bool _die, float _move)
	{
		// BIG raises the front-layer step from 0.25 to 0.35 and the back-layer step from 0.1 to
		// 0.15. The dying row uses the front layer without BIG.
		BaseGame.forwordlayer = _front;
		chr.Set_ActiveChrSkill(CHR_SKILL.BIG, _big);
		if (_die)
		{
			chr.Change_ChrState(CHR_STATE.DIE);
		}

		// The values are compared to 5 decimal places, which absorbs float rounding in the
		// products.
		Assert.Equal(_move, Util_Chr.Get_ChrPlusMove(), 5);
	}

	[Fact]
	public void Set_ChrItem_shows_the_fitted_bones_of_the_items_above_level_0()
	{
		SmoothMoves.BoneAnimation bones = chr.gameObject.AddComponent<SmoothMoves.BoneAnimation>();
		System.Collections.Generic.List<IDLV_INFO> items = SaveLoad.instance.Get_Data().logindata.CH[2].EQ;
		items[0].LV = 1;
		items[2].LV = 0;
		items[3].LV = 11;

		// BoneAnimation reports any bone never passed to HideBone as not hidden. The False checks
		// therefore pass for shown and for untouched bones alike; only the True checks prove that
		// a bone was hidden.
		Util_Chr.Set_ChrItem(bones);

		Assert.False(bones.IsBoneHidden("fir_cap"));
		Assert.False(bones.IsBoneHidden("r_arm_R01"));
		Assert.True(bones.IsBoneHidden("fit_hard_L"));
		Assert.True(bones.IsBoneHidden("r_foot_L"));
		Assert.False(bones.IsBoneHidden("fit_leg_l"));

		// When the item drops back to level 0, its bone is hidden again, so each call has to
		// handle hiding as well as showing.
		items[0].LV = 0;
		Util_Chr.Set_ChrItem(bones);
		Assert.True(bones.IsBoneHidden("fir_cap"));
	}
}
