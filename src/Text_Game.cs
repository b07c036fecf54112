/*
 * Loads localized string tables from Resources text assets and answers lookups by key. The static
 * text array holds one LanguagePack per TEXT_TYPE, and every Get_text call lazily runs Init_text.
 * Init_text builds a file name from the text type and the current language, then hands it to
 * _LoadToPack, which parses "key = value" lines. The remaining helpers turn mission, week mission,
 * day mission, Kakao status and shop item codes into keys and format the result. A pack stays
 * cached until Clear_text drops it, so changing langeage_type only affects packs loaded
 * afterwards.
 */
using UnityEngine;
using System.IO;
public class Text_Game {
	/// <summary>
	/// Four slots indexed by (int)TEXT_TYPE, matching the four names in Init_text's texttype array;
	/// created on the first Init_text call.
	/// </summary>
	public static LanguagePack[] text;
	/// <summary>
	/// Its int value indexes langtype in Init_text, so values 0 to 3 select the kor, eng, jpn and
	/// chn suffixes in that order.
	/// </summary>
	public static LANGUAGE_TYPE langeage_type = LANGUAGE_TYPE.CHN;

	
	
	/// <summary>
	/// Creates the slot array if needed, then loads a pack only when the slot is empty or not
	/// marked loaded. For example, a type casting to 2 with a language casting to 3 gives the name
	/// "mission_chn", read from Resources path "text/mission_chn".
	/// </summary>
	public static void Init_text(TEXT_TYPE _type)
	{
		if(text == null) {
			text = new LanguagePack[4];
		}
		string[] texttype = { "common", "tutorial", "mission", "shop" };
		string[] langtype = { "kor", "eng", "jpn", "chn" };

		// A failed load stores null, so the next Get_text for this type attempts the load again.
		if(text[(int)_type] ==null || text[(int)_type].PackLoaded == false) 
		{
			text[(int)_type] = _LoadToPack(string.Format("{0}_{1}", texttype[(int)_type], langtype[(int)langeage_type]));
		}
	}
	/// <summary>
	/// Requires both the array and this slot to be non-null. Afterwards the next Get_text for the
	/// type reloads from file, using whatever langeage_type is current then.
	/// </summary>
	public static void Clear_text(TEXT_TYPE _type)
	{
		text[(int)_type].Clear();
		text[(int)_type] = null;
	}
	/// <summary>
	/// Checking text for null first keeps the slot access from indexing an array that Init_text has
	/// not yet created. The key and index go unchanged to the pack's GetString.
	/// </summary>
	public static string Get_text(TEXT_TYPE _type, string key, int _index)
	{
		if (text == null || text[(int)_type] == null || text[(int)_type].PackLoaded == false) {
			Init_text(_type);
		}

		return text[(int)_type].GetString(key, _index);
	}

	/// <summary>
	/// Same as the indexed overload, with index 0.
	/// </summary>
	public static string Get_text(TEXT_TYPE _type, string key)
	{
		if (text == null || text[(int)_type] == null || text[(int)_type].PackLoaded == false) {
			Init_text(_type);
		}

		return text[(int)_type].GetString(key, 0);
	}
	/// <summary>
	/// Every mission title shares the key MISSION_TITLE_000; only the index from Util.Index_Mission
	/// changes.
	/// </summary>
	public static string Get_MissionTitle(MISSION_TYPE _type)
	{
		int index = Util.Index_Mission(_type);
		return Get_text(TEXT_TYPE.MISSION, "MISSION_TITLE_000", index);

	}

	/// <summary>
	/// _index is cast to MISSION_TYPE, so it is an enum value and not a list position. The
	/// looked-up string is used as a format pattern that receives the mission title and _cnt, in
	/// that order.
	/// </summary>
	public static string Get_MissionTextSub(int _index, float _cnt)
	{
		int index = Util.Index_Mission((MISSION_TYPE)_index);
		return string.Format(Get_text(TEXT_TYPE.MISSION, "MISSION_SUB_000", index), Get_MissionTitle((MISSION_TYPE)_index), _cnt);
	}

	/// <summary>
	/// Mirrors Get_MissionTitle, with the key WEEK_TITLE_000 and Util.Index_WeekMission.
	/// </summary>
	public static string Get_WeekMissionTitle(WEEKMISSION_TYPE _type)
	{
		int index = Util.Index_WeekMission(_type);
		return Get_text(TEXT_TYPE.MISSION, "WEEK_TITLE_000", index);
	}

	/// <summary>
	/// Skips the Util mapping: _index goes straight to GetString under a different key,
	/// WEEK_NAME_000.
	/// </summary>
	public static string Get_WeekMissionTitle(int _index){
		return Get_text(TEXT_TYPE.MISSION, "WEEK_NAME_000", _index);
	}

	/// <summary>
	/// The cast calls the WEEKMISSION_TYPE overload for the title, not the int overload above.
	/// </summary>
	public static string Get_WeekMissionSub(int _index, int _cnt){
		int index = Util.Index_WeekMission((WEEKMISSION_TYPE)_index);
		return string.Format(Get_text(TEXT_TYPE.MISSION, "WEEK_SUB_000", index), Get_WeekMissionTitle((WEEKMISSION_TYPE)_index), _cnt);
	}

	/// <summary>
	/// Same pattern as the mission title, with the key DMISSION_TITLE_000.
	/// </summary>
	public static string Get_DayMissionTitle(DMISSION_TYPE _type)
	{
		int index = Util.Index_DayMission(_type);
		return Get_text(TEXT_TYPE.MISSION, "DMISSION_TITLE_000", index);
	}

	/// <summary>
	/// The format receives the day mission title and _cnt, in that order.
	/// </summary>
	public static string Get_DayMissionSub(int _index, int _cnt)
	{
		int index = Util.Index_DayMission((DMISSION_TYPE)_index);
		return string.Format(Get_text(TEXT_TYPE.MISSION, "DMISSION_SUB_000", index), Get_DayMissionTitle((DMISSION_TYPE)_index), _cnt);
	}

	/// <summary>
	/// Maps each status to the COMMOND key of the same spelling. The ERROR and default branches
	/// also append NativeHelper.error.status to the text.
	/// </summary>
	public static string Kakao_ErrorMgs(KAKAO_STATUS _index)
	{
		string message = string.Empty;
		switch (_index)
		{
		case KAKAO_STATUS.NOT_SUPPORTED_IN_GUEST_MODE: message = Get_text(TEXT_TYPE.COMMOND, "NOT_SUPPORTED_IN_GUEST_MODE"); break;
		case KAKAO_STATUS.SUCCESS_NOT_VERIFIED: message = Get_text(TEXT_TYPE.COMMOND, "SUCCESS_NOT_VERIFIED"); break;
		case KAKAO_STATUS.UNDER_MAINTENANCE: message = Get_text(TEXT_TYPE.COMMOND, "UNDER_MAINTENANCE"); break;
		case KAKAO_STATUS.KAServerErrorNotAuthorized: message = Get_text(TEXT_TYPE.COMMOND, "KAServerErrorNotAuthorized"); break;
		case KAKAO_STATUS.ERROR: message = Get_text(TEXT_TYPE.COMMOND, "ERROR") + NativeHelper.error.status; break;
		case KAKAO_STATUS.LOWER_AGE_LIMIT: message = Get_text(TEXT_TYPE.COMMOND, "LOWER_AGE_LIMIT"); break;
		case KAKAO_STATUS.KAServerErrorInvaildGrant: message = Get_text(TEXT_TYPE.COMMOND, "KAServerErrorInvaildGrant"); break;
		case KAKAO_STATUS.INVALID_PUSH_TOKEN: message = Get_text(TEXT_TYPE.COMMOND, "INVALID_PUSH_TOKEN"); break;
		case KAKAO_STATUS.INSUFFICIENT_PERMISSION: message = Get_text(TEXT_TYPE.COMMOND, "INSUFFICIENT_PERMISSION"); break;
		case KAKAO_STATUS.INVATE_DAY_QUARTER:
		{
			// Uses the second-to-last number of INV_INFO. For example, if Get_Split yields [5, 12,
			// 30], then 12 fills the format. At least two numbers are needed.
			int[] target = Util.Get_Split(Data_NetWork.Instance.logindata.INV_INFO);
			message = string.Format(Get_text(TEXT_TYPE.COMMOND, "INVATE_DAY_QUARTER"), target[(target.Length-2)]);
		}break;
		case KAKAO_STATUS.EXCEED_INVITE_CHAT_LIMIT: message = Get_text(TEXT_TYPE.COMMOND, "EXCEED_INVITE_CHAT_LIMIT"); break;
		case KAKAO_STATUS.GAME_INVITE_CHAT_LIMIT: message = Get_text(TEXT_TYPE.COMMOND, "GAME_INVITE_CHAT_LIMIT"); break;
		case KAKAO_STATUS.INVITE_MESSAGE_BLOCKED: message = Get_text(TEXT_TYPE.COMMOND, "INVITE_MESSAGE_BLOCKED"); break;
		case KAKAO_STATUS.MESSAGE_BLOCK_USER: message = Get_text(TEXT_TYPE.COMMOND, "MESSAGE_BLOCK_USER"); break;
		case KAKAO_STATUS.CHAT_NOT_FOUND: message = Get_text(TEXT_TYPE.COMMOND, "CHAT_NOT_FOUND"); break;
		case KAKAO_STATUS.UNSUPPORTED_DEVICE: message = Get_text(TEXT_TYPE.COMMOND, "UNSUPPORTED_DEVICE"); break;
		case KAKAO_STATUS.UNREGISTERD_USER: message = Get_text(TEXT_TYPE.COMMOND, "UNREGISTERD_USER"); break;
		case KAKAO_STATUS.INVALID_REQUEST: message = Get_text(TEXT_TYPE.COMMOND, "INVALID_REQUEST"); break;
		case KAKAO_STATUS.DEACTIVATED_USER: message = Get_text(TEXT_TYPE.COMMOND, "DEACTIVATED_USER"); break;
		case KAKAO_STATUS.NOT_FOUND: message = Get_text(TEXT_TYPE.COMMOND, "NOT_FOUND"); break;
		default: message = Get_text(TEXT_TYPE.COMMOND, "DEFAULT") + NativeHelper.error.status; break;
		}
		return message;
	}

	/// <summary>
	/// Maps a shop item code to its SHOP description key and returns "ERROR" for unlisted codes.
	/// </summary>
	static public string Get_ItemSub(int _index)
	{
		string desc = "ERROR";
		switch (_index)
		{
		// Codes 1, 2 and 3 share keys with the base codes 200, 100 and 300.
		case 1: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN"); break;
		case 2: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL"); break;
		case 3: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK"); break;
		case 200: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN"); break;
		case 100: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL"); break;
		case 300: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK"); break;
		case 201: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN_2"); break;
		case 202: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN_3"); break;
		case 203: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN_4"); break;
		case 204: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN_5"); break;
		case 205: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN_6"); break;
		case 206: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_COIN_7"); break;
		case 101: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL_2"); break;
		case 102: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL_3"); break;
		case 103: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL_4"); break;
		case 104: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL_5"); break;
		case 105: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL_6"); break;
		case 106: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_DRAGONBALL_7"); break;
		case 301: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK_2"); break;
		case 302: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK_3"); break;
		case 303: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK_4"); break;
		case 304: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK_5"); break;
		case 305: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK_6"); break;
		case 306: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_JOOMUCK_7"); break;
		case 500: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_FACE"); break;
		case 501: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_TAIL"); break;
		case 502: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_GLOVE"); break;
		case 503: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_SHOES"); break;
		case 400: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_SKILL_1"); break;
		case 401: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_SKILL_2"); break;
		case 402: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_SKILL_3"); break;
		case 403: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_SKILL_4"); break;
		case 510: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_ITEM_10"); break;
		case 511: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_ITEM_11"); break;
		case 512: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_ITEM_12"); break;
		case 513: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_ITEM_13"); break;
		case 514: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_ITEM_14"); break;
		case 515: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_ITEM_ITEM_15"); break;
		case 600: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_CHR_0"); break;
		case 601: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_CHR_1"); break;
		case 602: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_CHR_2"); break;
		case 603: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_CHR_3"); break;
		case 604: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_SUB_CHR_4"); break;
		// Keys for 700 and 701 are the same ones Get_ItemDecoExplain uses, while 702 to 706 use
		// the PET_-infixed keys.
		case 700: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_CLOUD"); break;
		case 701: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_HAK"); break;
		case 702: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_PET_2"); break;
		case 703: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_PET_3"); break;
		case 704: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_PET_4"); break;
		case 705: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_PET_5"); break;
		case 706: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_PET_6"); break;
		}
		return desc;
	}
	
	/// <summary>
	/// Lists fewer codes than Get_ItemSub. Coin, dragonball, joomuck and 510 to 515 fall through to
	/// "ERROR".
	/// </summary>
	static public string Get_ItemDecoExplain(int _index)
	{
		string desc = "ERROR";
		switch (_index)
		{
		case 500: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOITEM_FACE"); break;
		case 501: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOITEM_TAIL"); break;
		case 502: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOITEM_GLOVE"); break;
		case 503: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOITEM_SHOES"); break;
		case 400: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOSKILL_1"); break;
		case 401: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOSKILL_2"); break;
		case 402: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOSKILL_3"); break;
		case 403: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOSKILL_4"); break;
		case 600: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOCHR_0"); break;
		case 601: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOCHR_1"); break;
		case 602: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOCHR_2"); break;
		case 603: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOCHR_3"); break;
		case 604: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOCHR_4"); break;
		case 700: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_CLOUD"); break;
		case 701: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_HAK"); break;
		case 702: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_2"); break;
		case 703: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_3"); break;
		case 704: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_4"); break;
		case 705: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_5"); break;
		case 706: desc = Get_text(TEXT_TYPE.SHOP, "ITEM_DECOPET_6"); break;
		}
		return desc;
	}

	/// <summary>
	/// The pet code is 700 + _index, so _index 2 gives 702 for the use-time and ability lookups. A
	/// level above 0 takes the upgrade text with the plus ability. A level of 0 or below takes the
	/// buy text with the basic ability.
	/// </summary>
	public static string Get_PetSelSub(int _index, int _level)
	{
		string desc;
		string src;
		int itemindex = 700 + _index;
		if(_level > 0) {
			src = Get_text(TEXT_TYPE.SHOP, "PET_UPGRADE_000", _index);
			desc = string.Format(src, Util_Game.Get_UseTime(itemindex), Util_Game.Get_plusAbility(itemindex));

		} else {
			src = Get_text(TEXT_TYPE.SHOP, "PET_BUY_000", _index);
			desc = string.Format(src, Util_Game.Get_UseTime(itemindex), Util_Game.Get_BasicAbility(itemindex));
		}
		return desc;
	}

	/// <summary>
	/// Only exactly -1 selects the lock text. Every other level, including other negatives, gets
	/// the box text.
	/// </summary>
	public static string Get_PetBoxSub(int _index, int _level)
	{
		if (_level == -1) {
			return Get_text(TEXT_TYPE.SHOP, "PET_LOCK_000", _index);
		} else {
			return Get_text(TEXT_TYPE.SHOP, "PET_BOX_000", _index);
		}
	}
	/// <summary>
	/// The fallback here is lowercase "error", unlike the "ERROR" used by the other item lookups.
	/// </summary>
	public static string Get_ChrMark(int _index)
	{
		string desc = "error";
		switch(_index)
		{
		case 600: desc = Get_text(TEXT_TYPE.SHOP, "MARK_CHR_0"); break;
		case 601: desc = Get_text(TEXT_TYPE.SHOP, "MARK_CHR_1"); break;
		case 602: desc = Get_text(TEXT_TYPE.SHOP, "MARK_CHR_2"); break;
		case 603: desc = Get_text(TEXT_TYPE.SHOP, "MARK_CHR_3"); break;
		case 604: desc = Get_text(TEXT_TYPE.SHOP, "MARK_CHR_4"); break;
		case 700: desc = Get_text(TEXT_TYPE.SHOP, "MARK_PET_CLOUD"); break;
		case 701: desc = Get_text(TEXT_TYPE.SHOP, "MARK_PET_HAK"); break;
		case 702: desc = Get_text(TEXT_TYPE.SHOP, "MARK_PET_2"); break;
		case 703: desc = Get_text(TEXT_TYPE.SHOP, "MARK_PET_3"); break;
		case 704: desc = Get_text(TEXT_TYPE.SHOP, "MARK_PET_4"); break;
		case 705: desc = Get_text(TEXT_TYPE.SHOP, "MARK_PET_5"); break;
		case 706: desc = Get_text(TEXT_TYPE.SHOP, "MARK_PET_6"); break;
		case 400: desc = Get_text(TEXT_TYPE.SHOP, "MARK_SKILL_1"); break;
		case 401: desc = Get_text(TEXT_TYPE.SHOP, "MARK_SKILL_2"); break;
		case 402: desc = Get_text(TEXT_TYPE.SHOP, "MARK_SKILL_3"); break;
		case 403: desc = Get_text(TEXT_TYPE.SHOP, "MARK_SKILL_4"); break;
		case 500: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_FACE"); break;
		case 501: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_TAIL"); break;
		case 502: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_GLOVE"); break;
		case 503: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_SHOES"); break;
		case 510: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_ITEM_10"); break;
		case 511: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_ITEM_11"); break;
		case 512: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_ITEM_12"); break;
		case 513: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_ITEM_13"); break;
		case 514: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_ITEM_14"); break;
		case 515: desc = Get_text(TEXT_TYPE.SHOP, "MARK_ITEM_ITEM_15"); break;
		}
		return desc;
	}
	/// <summary>
	/// The literal default is not read from a language pack, so it stays the same in every
	/// language. Only codes 200 to 206 use the localized UNIT_COIN.
	/// </summary>
	static public string Get_Unit(int _index)
	{
		string str = "个";
		switch (_index)
		{
		case 200: case 201: case 202: case 203: case 204: case 205: case 206:
			str = Get_text(TEXT_TYPE.SHOP, "UNIT_COIN");
			break;
		}
		return str;
	}
	
	/// <summary>
	/// Unlisted codes, including 706, return a single space. UNIT_SEC covers 700 to 704, 400 to 403
	/// and 500. "%" covers 705, 501 to 503, 510 and 514.
	/// </summary>
	static public string Get_AblityUnit(int _index)
	{
		string str = " ";
		switch (_index)
		{
		case 700: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 701: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 702: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 703: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 704: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 705: str = "%"; break;
		case 400: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 401: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 402: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 403: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 500: str = Get_text(TEXT_TYPE.SHOP, "UNIT_SEC"); break;
		case 501: str = "%"; break;
		case 502: str = "%"; break;
		case 503: str = "%"; break;
		case 510: str = "%"; break;
		case 511: str = " "; break;
		case 512: str = " "; break;
		case 513: str = " "; break;
		case 514: str = "%"; break;
		case 515: str = " "; break;
		}
		return str;
	}

	/// <summary>
	/// A missing asset leaves txt null, and reading its text throws. The outer catch handles that
	/// by logging and returning null, which Init_text stores in the slot.
	/// </summary>
	public static LanguagePack _LoadToPack(string aFileName)
	{
		string Line = "";
		try
		{
			string path, cstring;
			LanguagePack LP = new LanguagePack();
			path = "text/" + aFileName;
			TextAsset txt = (TextAsset)Resources.Load(path, typeof(TextAsset));
			cstring = txt.text;


			using (StringReader reader = new StringReader(cstring))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					try
					{
						// Splits on " = " with spaces on both sides. For example, "TITLE = Hi =
						// there" gives key TITLE and value "Hi", dropping later parts. A line with
						// no separator, such as "TITLE=Hi" or a blank line, has no second part and
						// throws; the inner catch skips it.
						LP.AddNewString(line.Split(new string[] { " = " }, System.StringSplitOptions.None)[0], line.Split(new string[] { " = " }, System.StringSplitOptions.None)[1]);
					}
					catch
					{
						if (line.Length > 0)
							Line = line;
					}
				}
			}
			// Set only after every line is read; Init_text and Get_text check this flag.
			LP.PackLoaded = true;
			return LP;
		}
		catch
		{
			Debug.Log("No File Was Found! Make sure the language file you are trying to load exists!");
			return null;
		}
	}

}
