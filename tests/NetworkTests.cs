/*
 * Checks that NWParser turns JSON replies into record objects, and what parsing does to the shared
 * state in Data_NetWork.Instance.errorMsg and the save. xUnit builds a new NetworkTests object for
 * each test, so every test gets its own parser and a freshly loaded level. Several tests first set
 * statics (BaseGame.game_stage, BaseGame.currentStar, errorMsg) and then assert against them, so
 * the order of steps inside a test matters.
 */
using Xunit;

public class NetworkTests
{
	NWParser parser = new NWParser();

	public NetworkTests()
	{
		// This runs before every test because xUnit makes a new instance for each Fact.
		Scene.Load(3);
	}

	[Fact]
	public void A_plain_reply_fills_its_record()
	{
		SHOPBUYAPP_DATA data = parser.parseShopbuyAppProdFromJsonString("{\"RC\":0,\"ITID\":201,\"ITCNT\":4800,\"GD\":5800,\"BL\":3,\"PN\":5,\"PNDT\":60,\"ADDGP\":0}");

		// The array comparison checks all six fields in order in one assertion. ADDGP is present
		// in the reply but is not checked.
		Assert.Equal(new int[] { 201, 4800, 5800, 3, 5, 60 }, new int[] { data.ITID, data.ITCNT, data.GD, data.BL, data.PN, data.PNDT });
		// A reply with RC 0 is expected to leave errorMsg at SUCCESS.
		Assert.Equal(RC_RESPONSE.SUCCESS, Data_NetWork.Instance.errorMsg);
	}

	[Fact]
	public void A_reply_with_lists_keeps_the_servers_order()
	{
		// F lists rank 2 before rank 1, and CPT 9000000000 is too big for an int, so this reply
		// tests both list order and long values.
		WEEKRW_DATA data = parser.parseRankweekRwFromJsonString("{\"RC\":0,\"WK\":12,\"GOT\":true,"
			+ "\"F\":[{\"FID\":\"b\",\"RK\":2,\"CPT\":9000000000,\"CGN\":4},{\"FID\":\"a\",\"RK\":1,\"CPT\":1500,\"CGN\":5}],"
			+ "\"RW\":[{\"IDX\":0,\"ITID\":201,\"ITCNT\":3}],\"ITID\":301,\"ITCNT\":2,\"BL\":7}");

		Assert.Equal(12, data.WK);
		Assert.True(data.GOT);
		Assert.Equal(new string[] { "b", "a" }, new string[] { data.F[0].FID, data.F[1].FID });
		Assert.Equal(9000000000L, data.F[0].CPT);
		Assert.Equal(5, data.F[1].CGN);
		Assert.Equal(201, data.RW[0].ITID);
		// The top-level ITID, ITCNT and BL of the reply are read through SHOPDATA, not as fields
		// of data itself.
		Assert.Equal(new int[] { 301, 2, 7 }, new int[] { data.SHOPDATA.ITID, data.SHOPDATA.ITCNT, data.SHOPDATA.BL });

		FRINVLIST_DATA invites = parser.parseFrinvListFromJsonString("{\"RC\":0,\"F\":[{\"FID\":\"x\",\"IDT\":3}]}");
		// The invite list's FID key is read back through a field named ID.
		Assert.Equal("x", invites.F[0].ID);
	}

	[Fact]
	public void A_reward_reply_gathers_its_top_level_fields_into_SHOPDATA()
	{
		ACCGAMBLE_DATA data = parser.parseAccGambleFromJsonString("{\"RC\":0,\"MISS\":[{\"ITID\":500,\"ITCNT\":1},{\"ITID\":501,\"ITCNT\":2}],\"ITID\":402,\"ITCNT\":1,\"GD\":10,\"GP\":3}");

		Assert.Equal(new int[] { 500, 501 }, new int[] { data.MISS[0].ITID, data.MISS[1].ITID });
		Assert.Equal(new int[] { 402, 1, 10, 3 }, new int[] { data.SHOPDATA.ITID, data.SHOPDATA.ITCNT, data.SHOPDATA.GD, data.SHOPDATA.GP });
	}

	[Fact]
	public void A_failed_reply_gives_null_and_keeps_its_code()
	{
		// With RC 3 the parser returns null even though the M list is present, and it records 3 in
		// errorMsg.
		Assert.Null(parser.parseMaillistFromJsonString("{\"RC\":3,\"M\":[{\"KEY\":1}]}"));
		Assert.Equal((RC_RESPONSE)3, Data_NetWork.Instance.errorMsg);

		// parseRcFromJsonString returns the code 7 but leaves errorMsg at the earlier 3.
		Assert.Equal(7, parser.parseRcFromJsonString("{\"RC\":7}"));
		Assert.Equal((RC_RESPONSE)3, Data_NetWork.Instance.errorMsg);
	}

	[Fact]
	public void The_exchange_activity_and_game_lists_are_read_without_an_RC_check()
	{
		Data_NetWork.Instance.errorMsg = RC_RESPONSE.SUCCESS;

		EXCHANGE_DATA exchange = parser.paraseExchangeFromJsonString("{\"RC\":9,\"EX\":[{\"ID\":1,\"CH\":2,\"CNT\":3},{\"ID\":4}]}");
		ACTIVITY_DATA activity = parser.paraseActivityFromJsonString("{\"EX\":[{\"IMAGE\":\"a.png\",\"TYPE\":\"web\",\"URL\":\"u\"}]}");
		OTHER_GAME_DATA game = parser.paraseGameFormJsonString("{\"GA\":[{\"ICON\":\"i.png\",\"URL\":\"g\"}]}");

		Assert.Equal(new int[] { 1, 2, 3, 4 }, new int[] { exchange.data[0].ID, exchange.data[0].CH, exchange.data[0].CNT, exchange.data[1].ID });
		// The activity keys IMAGE, TYPE and URL land in img_name, type and img_url.
		Assert.Equal(new string[] { "a.png", "web", "u" }, new string[] { activity.data[0].img_name, activity.data[0].type, activity.data[0].img_url });
		Assert.Equal(new string[] { "i.png", "g" }, new string[] { game.data[0].img_name, game.data[0].url });
		Assert.Equal(RC_RESPONSE.SUCCESS, Data_NetWork.Instance.errorMsg);
	}

	[Fact]
	public void GetPlayfinishData_takes_the_stages_rewards_and_the_saves_totals()
	{
		BaseGame.game_stage = 1;
		BaseGame.currentStar = 3;
		// Columns 2, 3, 6 and 7 of mission row 1 are expected as the two reward items and their
		// counts. Columns 1 and 2 of star-reward row 1 are expected as SRWGD and SRWBL.
		int[] mission = Util_Game.Get_MissionData()[1];
		int[] stars = SaveLoad.instance.Get_Data().starReward_data[1];

		GAMEF_DATA data = parser.GetPlayfinishData();

		Assert.Equal(new int[] { mission[2], mission[3], mission[6], mission[7] }, new int[] { data.RWIT0ID, data.RWIT0CNT, data.RWIT1ID, data.RWIT1CNT });
		Assert.Equal(stars[1], data.SRWGD);
		Assert.Equal(stars[2], data.SRWBL);
		// LASTGATE is expected to match the game_stage of 1 set above.
		Assert.Equal(1, data.LASTGATE);
		Assert.Equal(SaveLoad.instance.Get_Data().logindata.GD, data.GD);
	}

	[Fact]
	public void GetPlayfinishData_gives_no_star_reward_below_two_stars()
	{
		BaseGame.game_stage = 0;
		// With a single star, the tests expect both star rewards to be zero.
		BaseGame.currentStar = 1;

		GAMEF_DATA data = parser.GetPlayfinishData();

		Assert.Equal(0, data.SRWGD);
		Assert.Equal(0, data.SRWBL);
	}

	[Fact]
	public void The_dungeon_start_is_saved_and_read_back_by_a_new_SaveLoad()
	{
		// The checks below read from fresh SaveLoad objects, not from the returned data, so they
		// show that parsing stored the reply.
		DUNGEONS_DATA data = parser.parsePlayStartDungeonFromJsonString("{\"RC\":0,\"PK\":2,\"PN\":4,\"DLIMIT\":5,\"DCNT\":1,\"DNEXTDT\":300,\"DPUNCH\":6}");

		DUNGEONS_DATA saved = new SaveLoad().Get_Data().dungeondata;
		Assert.Equal(new int[] { 2, 4, 5, 1, 300, 6 }, new int[] { saved.PK, saved.PN, saved.DUNGEONINFO.DLIMIT, saved.DUNGEONINFO.DCNT, saved.DUNGEONINFO.DNEXTDT, saved.DUNGEONINFO.DPUNCH });
		// CH of the new player's login data is expected to hold 5 entries.
		Assert.Equal(5, new SaveLoad().Get_Data().logindata.CH.Count);
	}
}
