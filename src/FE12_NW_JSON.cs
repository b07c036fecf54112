/*
 * Plain records for the server's replies. Each field carries the server's key as its name, so a
 * reply fills the field with the same name. The nested records hold friends, mail, rewards,
 * purchases and shop lists. The classes with lists create them empty in their constructors, so a
 * new record holds empty lists rather than null. Number fields start at 0, and string and
 * nested-record fields start as null unless the constructor sets them.
 */
using System.Collections.Generic;
//Reply records that NWParser fills; fields are named as the server sends them.

public enum RC_RESPONSE
{
    /// <summary>
    /// Data_NetWork.errorMsg starts at this value, and the boast reply from GameServer carries an
    /// RC of 0.
    /// </summary>
    SUCCESS = 0,
}

//The player's record as a login sends it
public class LOGIN_DATA
{
    /// <summary>
    /// SaveLoad.New_Data fills this list with five characters, ids 600 to 604, and only the first
    /// is at level 1.
    /// </summary>
    public List<CHR_INFO> CH;
    /// <summary>
    /// A new save holds six pets, ids 700 to 705, and none of them has a level set.
    /// </summary>
    public List<IDLV_INFO> PET;
    public string INV_INFO;
    /// <summary>
    /// Network_Mgmt.Buy_Item takes the price from BL and adds the bought count to GD, BL or PN. A
    /// new save starts these at 1000, 10 and 5.
    /// </summary>
    public int GD;      //coins
    public int BL;      //dragonballs
    public int PN;      //joomuck

    public LOGIN_DATA()
    {
        CH = new List<CHR_INFO>();
        PET = new List<IDLV_INFO>();
        // Set to empty so a new record never holds null here.
        INV_INFO = string.Empty;
    }
}

public class TOKEN_DATA
{
    public int STATUS;
}

public class FRIENDS_DATA
{
    public List<FRIEND_DATA> F;

    public FRIENDS_DATA()
    {
        F = new List<FRIEND_DATA>();
    }
}
public class FRIEND_DATA
{
    public string FID;
    public int CHID;
    public int CLV;
    public int PID;
    public bool PUSH;
    public int PNDT;
}

/// <summary>
/// Its GD, BL and PN fields share their names with the balances in LOGIN_DATA.
/// </summary>
public class SHOPBUYAPP_DATA
{
    public int ITID;
    public int ITCNT;
    public int GD;
    public int BL;
    public int PN;
    public int PNDT;
    public int ADDGP;
    public int GP;
}

public class ACHRW_DATA
{
    public int WK;
    public bool GOT;
    public SHOPBUYAPP_DATA SHOPDATA;
}

public class WEEKRW_DATA
{
    public int WK;
    public bool GOT;
    public List<WF_DATA> F;
    public List<RW_INFO> RW;
    public SHOPBUYAPP_DATA SHOPDATA;

    public WEEKRW_DATA()
    {
        F = new List<WF_DATA>();
        RW = new List<RW_INFO>();
    }
}

public class FRINV_DATA
{
    public int NOW;
    public int INVCNT;
    public int INVRIDX;
    public int ADDGP;
    public SHOPBUYAPP_DATA SHOPDATA;
}

public class MAILLIST_DATA
{
    public List<MAIL_DATA> M;

    public MAILLIST_DATA()
    {
        M = new List<MAIL_DATA>();
    }
}
public class MAIL_DATA
{
    public int KEY;
    public string FID;
    public string TXT;
    public int ITID;
    public int CNT;
    public int DT;
}

public class GAMES_DATA
{
    public int WK;
    public int PK;
    public int PN;
    public int PNDT;
    public int ADDGP;
}

public class FRINVLIST_DATA
{
    public List<INVLIST_DATA> F;

    public FRINVLIST_DATA()
    {
        F = new List<INVLIST_DATA>();
    }
}
public class INVLIST_DATA
{
    public string ID;
    public int IDT;
}

public class EVENTDIRECT_DATA
{
    public int SUCCESS;
    public SHOPBUYAPP_DATA SHOPDATA;
}

public class ACCGAMBLE_DATA
{
    public List<RW_INFO> MISS;
    public SHOPBUYAPP_DATA SHOPDATA;

    public ACCGAMBLE_DATA()
    {
        MISS = new List<RW_INFO>();
    }
}

public class EXCHANGE_DATA
{
    public List<EXCHANGE_ITEM> data;

    public EXCHANGE_DATA()
    {
        data = new List<EXCHANGE_ITEM>();
    }
}
public class EXCHANGE_ITEM
{
    public int ID;
    public int CH;
    public int CNT;
}

public class ACTIVITY_DATA
{
    public List<ACTIVITY_ITEM> data;

    public ACTIVITY_DATA()
    {
        data = new List<ACTIVITY_ITEM>();
    }
}
public class ACTIVITY_ITEM
{
    public string img_name;
    public string type;
    public string img_url;
}

public class OTHER_GAME_DATA
{
    public List<OTHER_GAME_ITEM> data;

    public OTHER_GAME_DATA()
    {
        data = new List<OTHER_GAME_ITEM>();
    }
}
public class OTHER_GAME_ITEM
{
    public string img_name;
    public string url;
}
