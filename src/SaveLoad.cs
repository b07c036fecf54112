using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The player's info.
/// </summary>
public class User_Info
{
	public string nickname;
}

/// <summary>
/// Everything the device keeps of the player, written as XML by SaveLoad.
/// </summary>
public class Save_Info
{
	public LOGIN_DATA logindata;
	public User_Info userinfo;
	public bool isFreshman;
	public int[] pet_unlock;				//one per pet, 1 when unlocked
	public DUNGEONS_DATA dungeondata;
	public int[][] starReward_data;			//per stage: coins for two stars, coins for three stars, dragonballs
}

/// <summary>
/// Reads the save from Application.persistentDataPath on first use, or starts a new player when
/// there is none.
/// </summary>
public class SaveLoad
{
	const int chr_max = 5;
	const int pet_max = 6;

	static SaveLoad _instance = null;
	public static SaveLoad instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new SaveLoad();
			}
			return _instance;
		}
	}

	private Save_Info m_data;

	public SaveLoad()
	{
		if (File.Exists(Get_Path()))
		{
			using (FileStream stream = File.OpenRead(Get_Path()))
			{
				m_data = (Save_Info)new XmlSerializer(typeof(Save_Info)).Deserialize(stream);
			}
		}
		else
		{
			m_data = New_Data();
		}
	}

	public Save_Info Get_Data()
	{
		return m_data;
	}

	public User_Info Get_UserInfo()
	{
		return m_data.userinfo;
	}

	public void Save_Data()
	{
		using (FileStream stream = File.Create(Get_Path()))
		{
			new XmlSerializer(typeof(Save_Info)).Serialize(stream, m_data);
		}
	}

	string Get_Path()
	{
		return Path.Combine(Application.persistentDataPath, "save.xml");
	}

	/// <summary>
	/// Five characters, the first unlocked at level 1, each with four skills and four items; the
	/// pets locked.
	/// </summary>
	Save_Info New_Data()
	{
		Save_Info data = new Save_Info();
		data.logindata = new LOGIN_DATA();
		for (int i = 0; i < chr_max; i++)
		{
			CHR_INFO chr = new CHR_INFO();
			chr.ID = 600 + i;
			chr.LV = (i == 0) ? 1 : 0;
			for (int j = 0; j < BaseGame.shop_item_gap; j++)
			{
				chr.SKL.Add(new IDLV_INFO { ID = 400 + j });
				chr.EQ.Add(new IDLV_INFO { ID = 500 + j });
			}
			data.logindata.CH.Add(chr);
		}
		for (int i = 0; i < pet_max; i++)
		{
			data.logindata.PET.Add(new IDLV_INFO { ID = 700 + i });
		}
		data.logindata.GD = 1000;
		data.logindata.BL = 10;
		data.logindata.PN = 5;

		data.userinfo = new User_Info();
		data.userinfo.nickname = "玩家";
		data.isFreshman = true;
		data.pet_unlock = new int[pet_max];
		data.dungeondata = new DUNGEONS_DATA();
		data.starReward_data = new int[BaseGame.stage_max][]
		{
			new int[] { 100, 200, 1 },
			new int[] { 150, 300, 1 },
			new int[] { 200, 400, 2 },
			new int[] { 250, 500, 2 },
			new int[] { 300, 600, 3 },
		};
		return data;
	}
}
