/*
 * Checks Text_Game lookups against the Chinese language packs. The tests cover loading and
 * clearing of packs, formatted mission texts, error messages, item and pet texts by code, and the
 * counts and entries of Data_Game. Text_Game.text and langeage_type are static, so a test that
 * switches the language restores it.
 */
using Xunit;

public class TextTests
{
	[Fact]
	public void Get_text_loads_a_pack_once_and_again_after_Clear_text()
	{
		// The first lookup loads the COMMOND pack. With no argument, {0} is left in the text
		// unfilled.
		Assert.Equal("要向{0}炫耀一下吗？", Text_Game.Get_text(TEXT_TYPE.COMMOND, "TEXT_019"));
		// The extra argument 1 selects a different entry under the same key, here the name of the
		// second week.
		Assert.Equal("第二周", Text_Game.Get_text(TEXT_TYPE.MISSION, "WEEK_NAME_000", 1));
		LanguagePack pack = Text_Game.text[(int)TEXT_TYPE.COMMOND];
		Text_Game.Get_text(TEXT_TYPE.COMMOND, "TEXT_018", 0);
		// The same object after a second lookup shows that the pack is not loaded again.
		Assert.Same(pack, Text_Game.text[(int)TEXT_TYPE.COMMOND]);

		Text_Game.Clear_text(TEXT_TYPE.COMMOND);

		// Clear_text marks the old pack as unloaded, and the next lookup builds a new pack object.
		Assert.False(pack.PackLoaded);
		Assert.Equal("要向{0}炫耀一下吗？", Text_Game.Get_text(TEXT_TYPE.COMMOND, "TEXT_019"));
		Assert.NotSame(pack, Text_Game.text[(int)TEXT_TYPE.COMMOND]);
	}

	[Fact]
	public void Get_text_of_a_language_without_packs_finds_no_pack()
	{
		// The SHOP pack is loaded first so that Clear_text has a pack to drop.
		Text_Game.Get_text(TEXT_TYPE.SHOP, "UNIT_SEC");
		Text_Game.Clear_text(TEXT_TYPE.SHOP);
		Text_Game.langeage_type = LANGUAGE_TYPE.KOR;
		try
		{
			// There is no "shop_kor" pack, so _LoadToPack returns null and Get_text throws instead
			// of falling back to another text.
			Assert.Null(Text_Game._LoadToPack("shop_kor"));
			Assert.Throws<System.NullReferenceException>(() => Text_Game.Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"));
		}
		finally
		{
			// The language is restored in finally so that later tests read Chinese even if an
			// assertion above fails.
			Text_Game.langeage_type = LANGUAGE_TYPE.CHN;
		}
		Assert.Equal("秒", Text_Game.Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"));
	}

	[Fact]
	public void Mission_texts_fill_the_title_and_the_count()
	{
		// The float count 3f appears in the text as "3".
		Assert.Equal("击打次数达到3次", Text_Game.Get_MissionTextSub((int)MISSION_TYPE.PUNCH, 3f));
		Assert.Equal("获得星星5颗", Text_Game.Get_WeekMissionSub((int)WEEKMISSION_TYPE.STAR, 5));
		Assert.Equal("使用技能2次", Text_Game.Get_DayMissionSub((int)DMISSION_TYPE.SKILL, 2));
		Assert.Equal("第一周", Text_Game.Get_WeekMissionTitle(0));
	}

	[Fact]
	public void Kakao_ErrorMgs_gives_each_status_its_text()
	{
		NativeHelper.error.status = 7;
		// The daily-limit message below shows 10, the second value of INV_INFO.
		Data_NetWork.Instance.logindata.INV_INFO = "5,10,2";

		Assert.Equal("服务器正在维护中，请稍后再试。", Text_Game.Kakao_ErrorMgs(KAKAO_STATUS.UNDER_MAINTENANCE));
		Assert.Equal("今天的邀请次数已用完，每天最多可邀请10次。", Text_Game.Kakao_ErrorMgs(KAKAO_STATUS.INVATE_DAY_QUARTER));
		// The status 7 set on NativeHelper.error is shown as the code, both for ERROR and for an
		// unknown status such as 99.
		Assert.Equal("发生错误，代码：7", Text_Game.Kakao_ErrorMgs(KAKAO_STATUS.ERROR));
		Assert.Equal("出现未知错误，代码：7", Text_Game.Kakao_ErrorMgs((KAKAO_STATUS)99));
	}

	[Fact]
	public void Item_texts_by_code_and_their_defaults()
	{
		Assert.Equal("游戏中通用的货币，可购买道具和升级。", Text_Game.Get_ItemSub(1));
		// Code 200 shares the text of code 1. Unknown codes give "ERROR" here, lowercase "error"
		// from Get_ChrMark and a single space from Get_AblityUnit.
		Assert.Equal(Text_Game.Get_ItemSub(1), Text_Game.Get_ItemSub(200));
		Assert.Equal("ERROR", Text_Game.Get_ItemSub(999));
		Assert.Equal("神鳄：冲撞时刀枪不入，撞开挡路的障碍。", Text_Game.Get_ItemDecoExplain(702));
		Assert.Equal("ERROR", Text_Game.Get_ItemDecoExplain(510));
		Assert.Equal("吸金", Text_Game.Get_ChrMark(701));
		Assert.Equal("神秘", Text_Game.Get_ChrMark(706));
		Assert.Equal("error", Text_Game.Get_ChrMark(999));
		Assert.Equal("枚", Text_Game.Get_Unit(203));
		Assert.Equal("个", Text_Game.Get_Unit(400));
		Assert.Equal("秒", Text_Game.Get_AblityUnit(400));
		Assert.Equal("%", Text_Game.Get_AblityUnit(705));
		Assert.Equal(" ", Text_Game.Get_AblityUnit(999));
	}

	[Fact]
	public void Pet_texts_read_the_catalogue_by_level()
	{
		// Pet 701: use time 5, ability 8, plus 0.7.
		Assert.Equal("出场5秒，升级后吸金时间增加0.7秒。", Text_Game.Get_PetSelSub(1, 1));
		// A second argument of 0 gives the description with the ability time of 8 instead of the
		// upgrade text.
		Assert.Equal("仙鹤出场5秒，8秒内自动吸取金币。", Text_Game.Get_PetSelSub(1, 0));
		// Level -1 gives the locked text, while level -2 gives entry 1 of PET_BOX_000.
		Assert.Equal("仙鹤尚未解锁。", Text_Game.Get_PetBoxSub(1, -1));
		Assert.Equal(Text_Game.Get_text(TEXT_TYPE.SHOP, "PET_BOX_000", 1), Text_Game.Get_PetBoxSub(1, -2));
	}

	[Fact]
	public void Data_Game_holds_the_catalogue_and_the_pay_options_by_key()
	{
		// datagame is keyed by item code, while paydata is keyed by strings such as "0".
		Assert.Equal(55, Data_Game.instance.datagame.Count);
		Assert.Equal("金币小袋", Data_Game.instance.datagame[201].name);
		Assert.Equal(4800, Data_Game.instance.datagame[201].ea);
		Assert.Equal(16, Data_Game.instance.paydata.Count);
		Assert.Equal("一键满级", Data_Game.instance.paydata["Chr/Pet/Item/Skill_Up"].name);
		Assert.Equal(3, Data_Game.instance.paydata["0"].price);
		Assert.Equal(33, Data_Game.instance.paydata["0"].count);
	}
}
