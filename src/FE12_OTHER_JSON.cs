/*
 * Plain data classes with public fields, grouped by the comment markers into notices, gate and
 * character info, seasonal attendance, weekly missions and achievements, rankings and dungeons.
 * Each container class nests the smaller ones: notice data holds a main entry and a notice list,
 * week data holds mission and achievement lists, and both dungeon classes hold a dungeon info
 * object. The only logic is in constructors, which create nested lists or objects so a freshly
 * built instance never starts with null collections.
 */
using System.Collections.Generic;
//以下クラスはJsonパース指定で生成偏る
//公告情報用
public class NOTICE_DATA
{
    /// <summary>
    /// Unlike NT, MAIN is not created in the constructor, so it stays null until something assigns
    /// it.
    /// </summary>
    public MAIN_DATA MAIN;
    public List<NT_DATA> NT;

    public NOTICE_DATA()
    {
        NT = new List<NT_DATA>();
    }
}
public class MAIN_DATA
{
    public bool JOB;
    public int TYP;
    public string TX;
}
public class NT_DATA
{
    public int TYP;
    public string TX;
    public int EIDX;
    public string LINK;
}

public class GATE_INFO
{
    public int GN;
    public int PT;
    public bool RW;
}
public class CHR_INFO
{
    public int ID;
    public int LV;
    public List<IDLV_INFO> EQ;
    public List<IDLV_INFO> SKL;
    /// <summary>
    /// EQ and SKL share the IDLV_INFO shape of ID, level and count, and both start as empty lists.
    /// </summary>
    public CHR_INFO()
    {
        EQ = new List<IDLV_INFO>();
        SKL = new List<IDLV_INFO>();
    }
}
public class IDLV_INFO
{
    public int ID;
    public int LV;
    public int CNT;
}

//----季間出席ログインボーナス-----

//クライアント管理のDataがない際のサーバ返却データテーブル
public class ATTENDANCES_DATA
{
    public int ATDC;
    public List<AT_INFO> AT;
    public bool ATRW;
    public int ATNRD;
    public int ADDGP;   //付与した課金石--付与した場合、クライアント停止用フラグとして使う

    /// <summary>
    /// Only AT is created here; the other fields keep their default values of zero or false.
    /// </summary>
    public ATTENDANCES_DATA()
    {
        AT = new List<AT_INFO>();
    }
}
public class AT_INFO
{
    public int DAY;
    public int ID;
    public int CNT;
}

public class WEEK_DATA
{
    public List<MS_DATA> MS;
    public List<AC_DATA> AC;

    public WEEK_DATA() {
        MS = new List<MS_DATA>();
        AC = new List<AC_DATA>();
    }
}
public class MS_DATA
{
    public int GN;
    public int MID;
    public int VL;
    public int MID2;
    public int VL2;
    public int RWID;
    public int RWVL;
    public int RWID2;
    public int RWVL2;
    public int PUNCH;
}
public class AC_DATA
{
    public int TID;     //チャレンジ対象（0・ゲート　1・宝箱　2・外伝）
    public int AIDX;    //チャレンジ対象のインデックス番号
    public int AID;     //達成ID
    public int VL;      //目標値
    public int RWID;    //報酬ID
    public int RWVL;    //報酬数
}

public class ACHLIST_DATA
{
    public int WK;
    /// <summary>
    /// Holds plain integers rather than achievement objects, and starts empty when constructed.
    /// </summary>
    public List<int> AID;

    public ACHLIST_DATA()
    {
        AID = new List<int>();
    }
}

public class RW_INFO
{
    public int IDX;
    public int ITID;
    public int ITCNT;
}

public class WF_DATA
{
    public string FID;
    public int RK;
    public long CPT;    //クリアタイムをミリ秒で送所のでlong
    public int CGN;
}
public class RANKTOTAL_DATA
{
    public int WK;
    public List<WF_DATA> F;

    /// <summary>
    /// F starts empty, so code that iterates it on a new instance simply finds no entries.
    /// </summary>
    public RANKTOTAL_DATA()
    {
        F = new List<WF_DATA>();
    }
}


public class PUNCH_DATA
{
    public int SUC;
    public int DT;
    public int ADDGP;
}

public class GAMEF_DATA
{
    public int WK;
    public bool RW;
    public int RWIT0ID;
    public int RWIT0CNT;
    public int RWIT1ID;
    public int RWIT1CNT;

    public int ST;
    public int SRWGD;
    public int SRWBL;
    public int LASTGATE;  //最終ゲート番号（ゲート番号でクリア数わかるじゃん）
    public int GRWITID;
    public int GRWITCNT;
    public int GD;
    public int BL;

    public int PN;
    public int PNDT;
    public int ADDGP;   //付与した課金石--付与した場合、クライアント停止用フラグとして使う
}

public class DUNGEONS_DATA
{
    public int PK;  //付与可能な残数
    public int PN;
    public int PNDT;
    public int ADDGP;   //付与した課金石--付与した場合、クライアント停止用フラグとして使う

    public DUNGEON_INFO DUNGEONINFO;

    /// <summary>
    /// The nested dungeon info is created eagerly so its fields can be read without a null check,
    /// and it shares its class with DUNGEONF_DATA.
    /// </summary>
    public DUNGEONS_DATA()
    {
        DUNGEONINFO = new DUNGEON_INFO();
    }
}

public class DUNGEONF_DATA
{
    public int GD;
    public int BL;

    public int PN;
    public int PNDT;

    public DUNGEON_INFO DUNGEONINFO;

    public DUNGEONF_DATA()
    {
        DUNGEONINFO = new DUNGEON_INFO();
    }
}

/// <summary>
/// DungeonInfo
/// </summary>
public class DUNGEON_INFO
{
    public int DLIMIT;
    public int DCNT;
    public int DNEXTDT;
    public int DPUNCH;
}
