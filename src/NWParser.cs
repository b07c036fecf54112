/*
 * Turns server response strings in JSON into typed data objects, with one parse method for each
 * response shape. Most parse methods follow the same path: parse with SimpleJSON, read the integer
 * "RC", and pass it to Check_ResultSuccess. That call records the outcome in the shared
 * Data_NetWork.Instance.errorMsg; then the method either copies fields into a new object or
 * returns null. The exchange, activity and game-list parsers skip the RC check and always return
 * an object. GetPlayfinishData builds a play-finish result from local game state instead of a
 * response, and the dungeon-start parser also writes its result into saved data and saves it.
 */
using UnityEngine;
using SimpleJSON;
using System.Xml.Serialization;

using SmoothMoves;


/// <summary>
/// Holds no fields, so one instance can parse any number of responses; the static members can be
/// called without an instance.
/// </summary>
public class NWParser
{

    public NWParser()
    {
    }
    /// <summary>
    /// Overwrites Data_NetWork.Instance.errorMsg on every call, so errorMsg always reflects the
    /// most recent RC checked, success or not. A failing code is cast straight to RC_RESPONSE, so a
    /// number with no matching enum member is still stored as that raw value.
    /// </summary>
    public static bool Check_ResultSuccess(int _rc)
    {
        if (_rc == (int)RC_RESPONSE.SUCCESS)
        {
            Data_NetWork.Instance.errorMsg = RC_RESPONSE.SUCCESS;
            return true;
        }
        else
        {
            Data_NetWork.Instance.errorMsg = (RC_RESPONSE)_rc;
            return false;
        }
    }

    /// <summary>
    /// Every failure branch that calls this passes the parsed root, but the body is empty. The
    /// failure path therefore only leaves errorMsg set and returns null.
    /// </summary>
    public static void Check_Error(JSONNode root)
    {

    }


    public NOTICE_DATA parseAccnoticeFromJsonString(string jsonString)
    {

        // The RC check must come before any object is built, because callers read a null return as
        // failure and then look at errorMsg for the code.
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            NOTICE_DATA accnoticeData = new NOTICE_DATA();

            MAIN_DATA main = new MAIN_DATA();
            // MAIN is a nested object, so its three fields are read one level down from the root,
            // unlike the NT entries below.
            main.JOB = root["MAIN"]["JOB"].AsBool;
            main.TYP = root["MAIN"]["TYP"].AsInt;
            main.TX = root["MAIN"]["TX"].Value.ToString();
            accnoticeData.MAIN = main;


            // The loop bound is the length of the "NT" array. Each element becomes one NT_DATA,
            // appended in array order.
            for (int i = 0; i < root["NT"].Count; i++)
            {
                JSONNode node = root["NT"][i];
                NT_DATA nt = new NT_DATA();
                nt.TYP = node["TYP"].AsInt;
                nt.TX = node["TX"].Value.ToString();
                nt.EIDX = node["EIDX"].AsInt;
                nt.LINK = node["LINK"].Value.ToString();
                accnoticeData.NT.Add(nt);

            }
            return accnoticeData;
        }   
        else
        {
            Check_Error(root);
        }
        // Reached only when the RC check fails; the success branch returns earlier.
        return null;    
    }

    public TOKEN_DATA parseAcckakaotknFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if(Check_ResultSuccess(root["RC"].AsInt))
        {
            TOKEN_DATA acckakaotknData = new TOKEN_DATA();
            // The only field taken from this response is STATUS; everything else in the response
            // is ignored.
            acckakaotknData.STATUS = root["STATUS"].AsInt;
            return acckakaotknData;
        }
        else
        {
            Check_Error(root);
        }
        

        return null;
    }

    public ATTENDANCES_DATA parseAttendancesFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            ATTENDANCES_DATA attendancesData = new ATTENDANCES_DATA();
            // Four top-level counters are copied first, then the "AT" array is read into a list.
            attendancesData.ATDC = root["ATDC"].AsInt;
            attendancesData.ATRW = root["ATRW"].AsBool;
            attendancesData.ATNRD = root["ATNRD"].AsInt;
            attendancesData.ADDGP = root["ADDGP"].AsInt;
            // Each "AT" element yields one AT_INFO with DAY, ID and CNT, kept in server order.
            for (int i = 0; i < root["AT"].Count; i++)
            {
                JSONNode node = root["AT"][i];
                AT_INFO at = new AT_INFO();
                at.DAY = node["DAY"].AsInt;
                at.ID = node["ID"].AsInt;
                at.CNT = node["CNT"].AsInt;
                attendancesData.AT.Add(at);

            }
            return attendancesData;
        }
        else
        {
            Check_Error(root);
        }


        return null;
    }


    public FRIENDS_DATA parseFrinfoFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            FRIENDS_DATA friendsData = new FRIENDS_DATA();
            // Each entry of the "F" array becomes one FRIEND_DATA. FID is kept as text, while the
            // other five fields are read as numbers or a flag.
            for (int i = 0; i < root["F"].Count; i++)
            {
                JSONNode node = root["F"][i];
                FRIEND_DATA fd = new FRIEND_DATA();
                fd.FID = node["FID"].Value.ToString();
                fd.CHID = node["CHID"].AsInt;
                fd.CLV = node["CLV"].AsInt;
                fd.PID = node["PID"].AsInt;
                fd.PUSH = node["PUSH"].AsBool;        
                fd.PNDT = node["PNDT"].AsInt;     
                friendsData.F.Add(fd);          

            }
            return friendsData;
        }
        else
        {
            Check_Error(root);
        }
        return null;
    }


    /// <summary>
    /// Returns the raw RC without calling Check_ResultSuccess, so errorMsg is left unchanged. This
    /// suits callers that only need the code.
    /// </summary>
    public int parseRcFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);

        return root["RC"].AsInt;
    }

    public SHOPBUYAPP_DATA parseShopbuyAppProdFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {

            SHOPBUYAPP_DATA shopbuyApp = new SHOPBUYAPP_DATA();

            // Seven top-level fields are copied into the result. The same field set, without
            // ADDGP, is reused as the nested SHOPDATA in several parsers below.
            shopbuyApp.ITID = root["ITID"].AsInt;
            shopbuyApp.ITCNT = root["ITCNT"].AsInt;
            shopbuyApp.GD = root["GD"].AsInt;
            shopbuyApp.BL = root["BL"].AsInt;
            shopbuyApp.PN = root["PN"].AsInt;
            shopbuyApp.PNDT = root["PNDT"].AsInt;
            shopbuyApp.ADDGP = root["ADDGP"].AsInt;

            return shopbuyApp;
        }
        else
        {
            Check_Error(root);
        }
        return null;
    }

    public WEEK_DATA parseWeekFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            WEEK_DATA weekData = new WEEK_DATA();
            // "MS" and "AC" are two independent arrays. Either can be absent or empty without
            // affecting the other list.
            for (int i = 0; i < root["MS"].Count; i++)
            {
                JSONNode node = root["MS"][i];
                MS_DATA ms = new MS_DATA();
                ms.GN = node["GN"].AsInt;
                ms.MID = node["MID"].AsInt;
                ms.VL = node["VL"].AsInt;
                ms.MID2 = node["MID2"].AsInt;
                ms.VL2 = node["VL2"].AsInt;
                ms.RWID = node["RWID"].AsInt;
                ms.RWVL = node["RWVL"].AsInt;
                ms.RWID2 = node["RWID2"].AsInt;
                ms.RWVL2 = node["RWVL2"].AsInt;
                ms.PUNCH = node["PUNCH"].AsInt;
                weekData.MS.Add(ms);

            }

            // AC entries share the VL, RWID and RWVL names with MS entries but go into a separate
            // AC_DATA list.
            for (int i = 0; i < root["AC"].Count; i++)
            {
                JSONNode node = root["AC"][i];
                AC_DATA ac = new AC_DATA();
                ac.AIDX = node["AIDX"].AsInt;
                ac.TID = node["TID"].AsInt;
                ac.AID = node["AID"].AsInt;
                ac.VL = node["VL"].AsInt;
                ac.RWID = node["RWID"].AsInt;
                ac.RWVL = node["RWVL"].AsInt;
                weekData.AC.Add(ac);

            }
            return weekData;
        }
        else
        {
            Check_Error(root);
        }

        return null;
    }
    
    public ACHLIST_DATA parseAccachListFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            ACHLIST_DATA acchlist = new ACHLIST_DATA();
            acchlist.WK = root["WK"].AsInt;
            // "AID" is an array of plain integers, so each element is read directly with AsInt
            // rather than through named sub-fields.
            for (int i = 0; i < root["AID"].Count; i++)
            {
                int AID = root["AID"][i].AsInt;
                acchlist.AID.Add(AID);                

            }
            return acchlist;
        }
        else
        {
            Check_Error(root);
        }



        return null;
    }



    public ACHRW_DATA parseAchRwFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            ACHRW_DATA achrw = new ACHRW_DATA();
            achrw.WK = root["WK"].AsInt;
            achrw.GOT = root["GOT"].AsBool;
            // The shop fields are read from the top level of the response, not from a nested
            // object. Only six are copied here; ADDGP is not set on this SHOPDATA.
            achrw.SHOPDATA = new SHOPBUYAPP_DATA();
            achrw.SHOPDATA.ITID = root["ITID"].AsInt;
            achrw.SHOPDATA.ITCNT = root["ITCNT"].AsInt;
            achrw.SHOPDATA.GD = root["GD"].AsInt;
            achrw.SHOPDATA.BL = root["BL"].AsInt;
            achrw.SHOPDATA.PN = root["PN"].AsInt;
            achrw.SHOPDATA.PNDT = root["PNDT"].AsInt;

            return achrw;
        }
        else
        {
            Check_Error(root);
        }



        return null;
    }

    public WEEKRW_DATA parseRankweekRwFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            WEEKRW_DATA weekrw = new WEEKRW_DATA();
            weekrw.WK = root["WK"].AsInt;
            weekrw.GOT = root["GOT"].AsBool;
            // The "F" array fills WF_DATA entries. The same four-field read appears in
            // parseRanktotalFromJsonString, so a change to WF_DATA parsing must be made in both
            // places.
            for (int i = 0; i < root["F"].Count; i++)
            {
                JSONNode node = root["F"][i];
                WF_DATA wf = new WF_DATA();
                wf.FID = node["FID"].Value.ToString();
                wf.RK = node["RK"].AsInt;
                // CPT is read as a double and then cast to long, so values beyond the int range
                // survive. The cast truncates toward zero; for example, 3000000000.9 becomes
                // 3000000000.
                wf.CPT = (long)node["CPT"].AsDouble;
                wf.CGN = node["CGN"].AsInt;               
                weekrw.F.Add(wf);

            }

            // Each "RW" element fills an RW_INFO with IDX, ITID and ITCNT.
            for (int i = 0; i < root["RW"].Count; i++)
            {
                JSONNode node = root["RW"][i];
                RW_INFO rw = new RW_INFO();
                rw.IDX = node["IDX"].AsInt;
                rw.ITID = node["ITID"].AsInt;
                rw.ITCNT = node["ITCNT"].AsInt;
                weekrw.RW.Add(rw);

            }

            // The shop block is read after both arrays, again from top-level fields, into a fresh
            // SHOPBUYAPP_DATA.
            weekrw.SHOPDATA = new SHOPBUYAPP_DATA();
            weekrw.SHOPDATA.ITID = root["ITID"].AsInt;
            weekrw.SHOPDATA.ITCNT = root["ITCNT"].AsInt;
            weekrw.SHOPDATA.GD = root["GD"].AsInt;
            weekrw.SHOPDATA.BL = root["BL"].AsInt;
            weekrw.SHOPDATA.PN = root["PN"].AsInt;
            weekrw.SHOPDATA.PNDT = root["PNDT"].AsInt;

            return weekrw;
        }
        else
        {
            Check_Error(root);
        }



        return null;
    }




    public FRINV_DATA parseFrinvFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            FRINV_DATA frinv = new FRINV_DATA();
            frinv.NOW = root["NOW"].AsInt;
            frinv.INVCNT = root["INVCNT"].AsInt;
            frinv.INVRIDX = root["INVRIDX"].AsInt;
            // ADDGP is stored on the FRINV_DATA itself and not inside SHOPDATA, unlike
            // parseShopbuyAppProdFromJsonString, which puts ADDGP on the shop object.
            frinv.ADDGP = root["ADDGP"].AsInt;
            frinv.SHOPDATA = new SHOPBUYAPP_DATA();
            frinv.SHOPDATA.ITID = root["ITID"].AsInt;
            frinv.SHOPDATA.ITCNT = root["ITCNT"].AsInt;
            frinv.SHOPDATA.GD = root["GD"].AsInt;
            frinv.SHOPDATA.BL = root["BL"].AsInt;
            frinv.SHOPDATA.PN = root["PN"].AsInt;
            frinv.SHOPDATA.PNDT = root["PNDT"].AsInt;

            return frinv;
        }
        else
        {
            Check_Error(root);
        }
     
        return null;
    }


    public RANKTOTAL_DATA parseRanktotalFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            RANKTOTAL_DATA rank = new RANKTOTAL_DATA();

            rank.WK = root["WK"].AsInt;


            // Same WF_DATA read as in the weekly reward parser, including the truncating
            // double-to-long conversion for CPT.
            for (int i = 0; i < root["F"].Count; i++)
            {
                JSONNode node = root["F"][i];
                WF_DATA wf = new WF_DATA();
                wf.FID = node["FID"].Value.ToString();
                wf.RK = node["RK"].AsInt;
                wf.CPT = (long)node["CPT"].AsDouble;
                wf.CGN = node["CGN"].AsInt;
                rank.F.Add(wf);

            }
            return rank;
        }
        else
        {
            Check_Error(root);
        }

        return null;
    }



    public MAILLIST_DATA parseMaillistFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            MAILLIST_DATA maillist = new MAILLIST_DATA();

            // Each "M" element becomes one MAIL_DATA. FID and TXT are read as text; KEY, ITID, CNT
            // and DT are read as integers.
            for (int i = 0; i < root["M"].Count; i++)
            {
                JSONNode node = root["M"][i];
                MAIL_DATA m = new MAIL_DATA();
                m.KEY = node["KEY"].AsInt;
                m.FID = node["FID"].Value.ToString();
                m.TXT = node["TXT"].Value.ToString();
                m.ITID = node["ITID"].AsInt;
                m.CNT = node["CNT"].AsInt;
                m.DT = node["DT"].AsInt;
                maillist.M.Add(m);

            }
            return maillist;
        }
        else
        {
            Check_Error(root);
        }

        return null;
    }


    public PUNCH_DATA parseMailpunchFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {

            PUNCH_DATA mailpunchData = new PUNCH_DATA();
            // Three top-level integers are copied with no list or nested object.
            mailpunchData.SUC = root["SUC"].AsInt;
            mailpunchData.DT = root["DT"].AsInt;
            mailpunchData.ADDGP = root["ADDGP"].AsInt;
            return mailpunchData;
        }
        else
        {
            Check_Error(root);
        }
        return null;
    }


    public GAMES_DATA parsePlaystartFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {

            GAMES_DATA gamesData = new GAMES_DATA();
            // WK, PK, PN, PNDT and ADDGP are copied flat into GAMES_DATA.
            gamesData.WK = root["WK"].AsInt;
            gamesData.PK = root["PK"].AsInt;
            gamesData.PN = root["PN"].AsInt;
            gamesData.PNDT = root["PNDT"].AsInt;
            gamesData.ADDGP = root["ADDGP"].AsInt;

            return gamesData;
        }
        else
        {
            Check_Error(root);
        }
        return null;
    }


    public GAMEF_DATA parsePlayfinishFromJsonString(string jsonString)
    {


        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {

            // This parser checks RC but on failure falls through to return null without calling
            // Check_Error. errorMsg is still set by the check.
            GAMEF_DATA gamefdata = new GAMEF_DATA();
            gamefdata.WK = root["WK"].AsInt;
            gamefdata.RW = root["RW"].AsBool;
            gamefdata.RWIT0ID = root["RWIT0ID"].AsInt;
            gamefdata.RWIT0CNT = root["RWIT0CNT"].AsInt;
            gamefdata.RWIT1ID = root["RWIT1ID"].AsInt;
            gamefdata.RWIT1CNT = root["RWIT1CNT"].AsInt;
            gamefdata.ST = root["ST"].AsInt;
            gamefdata.SRWGD = root["SRWGD"].AsInt;
            gamefdata.SRWBL = root["SRWBL"].AsInt;
            gamefdata.LASTGATE = root["LASTGATE"].AsInt;
            gamefdata.GRWITID = root["GRWITID"].AsInt;
            gamefdata.GRWITCNT = root["GRWITCNT"].AsInt;
            gamefdata.GD = root["GD"].AsInt;
            gamefdata.BL = root["BL"].AsInt;
            gamefdata.PN = root["PN"].AsInt;
            gamefdata.PNDT = root["PNDT"].AsInt;
            gamefdata.ADDGP = root["ADDGP"].AsInt;
            return gamefdata;
        }
        return null;
    }


    /// <summary>
    /// Fills a GAMEF_DATA with the same fields parsePlayfinishFromJsonString reads, but takes them
    /// from local game state. WK is fixed at 90 and RW is always true. BaseGame.game_stage must be
    /// a valid row index for both the mission table and the star reward table, or the indexing
    /// throws.
    /// </summary>
    public GAMEF_DATA GetPlayfinishData()
    {
        GAMEF_DATA gamefdata = new GAMEF_DATA();

        gamefdata.WK = 90;
        gamefdata.RW = true;
        int[][] _missionData = Util_Game.Get_MissionData();
        // Columns 2 and 3 of the stage's mission row give the first reward id and count; columns 6
        // and 7 give the second pair.
        gamefdata.RWIT0ID = _missionData[BaseGame.game_stage][2];
        gamefdata.RWIT0CNT = _missionData[BaseGame.game_stage][3];
        gamefdata.RWIT1ID = _missionData[BaseGame.game_stage][6];
        gamefdata.RWIT1CNT = _missionData[BaseGame.game_stage][7];
        gamefdata.ST = BaseGame.currentStar;

        // Star rewards are filled only for more than one star. The gold entry is at index ST - 2
        // of the stage's star-reward row: ST 2 reads index 0 and ST 3 reads index 1. The BL entry
        // always reads index 2.
        if (gamefdata.ST > 1)
        {
            gamefdata.SRWGD = SaveLoad.instance.Get_Data().starReward_data[BaseGame.game_stage][gamefdata.ST - 2];
            gamefdata.SRWBL = SaveLoad.instance.Get_Data().starReward_data[BaseGame.game_stage][2];
        }
        else
        {
            // With zero or one star, both star-reward fields are zero.
            gamefdata.SRWGD = 0;
            gamefdata.SRWBL = 0;
        }

        // LASTGATE is set to the current stage; GRWITID, GRWITCNT and ADDGP are fixed at zero.
        gamefdata.LASTGATE = BaseGame.game_stage;
        gamefdata.GRWITID = 0;
        gamefdata.GRWITCNT = 0;
        // The currency totals come from the Util_Game getters at call time, so the result reflects
        // values at the moment this runs.
        gamefdata.GD = Util_Game.Get_Coin();
        gamefdata.BL = Util_Game.Get_Dragonball();
        gamefdata.PN = Util_Game.Get_Joomuck();
        gamefdata.PNDT = BaseGame.joomuckTime;
        gamefdata.ADDGP = 0;


        return gamefdata;
    }



    public FRINVLIST_DATA parseFrinvListFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            FRINVLIST_DATA frinvlist = new FRINVLIST_DATA();
            // Each "F" element becomes an INVLIST_DATA. The element's FID field is stored in ID,
            // and IDT is read as an integer.
            for (int i = 0; i < root["F"].Count; i++)
            {
                JSONNode node = root["F"][i]; 
                INVLIST_DATA friendInv = new INVLIST_DATA();
                friendInv.ID = node["FID"].Value.ToString();
                friendInv.IDT = node["IDT"].AsInt;      
                frinvlist.F.Add(friendInv);          

            }
            return frinvlist;
        }
        else
        {
            Check_Error(root);
        }



        return null;
    }

    public EVENTDIRECT_DATA parseEventDirectRwFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            EVENTDIRECT_DATA event_directRw = new EVENTDIRECT_DATA();
            // SUCCESS is read as an integer into the result, separate from the RC check above.
            event_directRw.SUCCESS = root["SUCCESS"].AsInt;
            event_directRw.SHOPDATA = new SHOPBUYAPP_DATA();
            event_directRw.SHOPDATA.ITID = root["ITID"].AsInt;
            event_directRw.SHOPDATA.ITCNT = root["ITCNT"].AsInt;
            event_directRw.SHOPDATA.GD = root["GD"].AsInt;
            event_directRw.SHOPDATA.BL = root["BL"].AsInt;
            event_directRw.SHOPDATA.PN = root["PN"].AsInt;
            event_directRw.SHOPDATA.PNDT = root["PNDT"].AsInt;

            return event_directRw;
        }
        else
        {
            Check_Error(root);
        }

        return null;
    }

    public ACCGAMBLE_DATA parseAccGambleFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            ACCGAMBLE_DATA gamble = new ACCGAMBLE_DATA();
            // Each "MISS" element fills only ITID and ITCNT of an RW_INFO; IDX keeps its default.
            for (int i = 0; i < root["MISS"].Count; i++)
            {
                JSONNode node = root["MISS"][i];
                RW_INFO rw = new RW_INFO();
                rw.ITID = node["ITID"].AsInt;
                rw.ITCNT = node["ITCNT"].AsInt;
                gamble.MISS.Add(rw);

            }
            gamble.SHOPDATA = new SHOPBUYAPP_DATA();
            gamble.SHOPDATA.ITID = root["ITID"].AsInt;
            gamble.SHOPDATA.ITCNT = root["ITCNT"].AsInt;
            gamble.SHOPDATA.GD = root["GD"].AsInt;
            gamble.SHOPDATA.BL = root["BL"].AsInt;
            gamble.SHOPDATA.PN = root["PN"].AsInt;
            gamble.SHOPDATA.PNDT = root["PNDT"].AsInt;
            // GP is copied into SHOPDATA here, which none of the other shop-block reads do.
            gamble.SHOPDATA.GP = root["GP"].AsInt;

            return gamble;
        }
        else
        {
            Check_Error(root);
        }

        return null;
    }
    public SHOPBUYAPP_DATA parsePlayBoastFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {

            // SHOPBUYAPP_DATA is used only to carry ADDGP; every other field keeps its default.
            SHOPBUYAPP_DATA playBoast = new SHOPBUYAPP_DATA();
            playBoast.ADDGP = root["ADDGP"].AsInt;
            return playBoast;
        }
        else
        {
            Check_Error(root);
        }
        return null;
    }


    public DUNGEONS_DATA parsePlayStartDungeonFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {

            DUNGEONS_DATA dungeons = new DUNGEONS_DATA();
            // PK, PN, PNDT and ADDGP go on the result. The four dungeon limit fields are grouped
            // into a new DUNGEON_INFO.
            dungeons.PK = root["PK"].AsInt;      
            dungeons.PN = root["PN"].AsInt;
            dungeons.PNDT = root["PNDT"].AsInt;
            dungeons.ADDGP = root["ADDGP"].AsInt;
            dungeons.DUNGEONINFO = new DUNGEON_INFO();
            dungeons.DUNGEONINFO.DLIMIT = root["DLIMIT"].AsInt;
            dungeons.DUNGEONINFO.DCNT = root["DCNT"].AsInt;
            dungeons.DUNGEONINFO.DNEXTDT = root["DNEXTDT"].AsInt;
            dungeons.DUNGEONINFO.DPUNCH = root["DPUNCH"].AsInt;

            // On success the whole result replaces the saved dungeon data, and Save_Data is called
            // right away so the stored copy matches this response. The dungeon-finish parser below
            // does not save.
            SaveLoad.instance.Get_Data().dungeondata = dungeons;
            SaveLoad.instance.Save_Data();

            return dungeons;
        }
        else
        {
            Check_Error(root);
        }
        return null;
    }




    public DUNGEONF_DATA parsePlayFinishDungeonFromJsonString(string jsonString)
    {
        JSONNode root = JSON.Parse(jsonString);
        if (Check_ResultSuccess(root["RC"].AsInt))
        {
            // Copies currency fields and a fresh DUNGEON_INFO with the same four fields as the
            // start parser.
            DUNGEONF_DATA dungeonf = new DUNGEONF_DATA();
            dungeonf.GD = root["GD"].AsInt;
            dungeonf.BL = root["BL"].AsInt;
            dungeonf.PN = root["PN"].AsInt;
            dungeonf.PNDT = root["PNDT"].AsInt;
            dungeonf.DUNGEONINFO = new DUNGEON_INFO();
            dungeonf.DUNGEONINFO.DLIMIT = root["DLIMIT"].AsInt;
            dungeonf.DUNGEONINFO.DCNT = root["DCNT"].AsInt;
            dungeonf.DUNGEONINFO.DNEXTDT = root["DNEXTDT"].AsInt;
            dungeonf.DUNGEONINFO.DPUNCH = root["DPUNCH"].AsInt;
            return dungeonf;
        }
        else
        {
            Check_Error(root);
        }
        return null;
    }

    public EXCHANGE_DATA paraseExchangeFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        // There is no RC check, so errorMsg is untouched and an object is returned even for a
        // failed response. If "EX" is absent, the loop does not run and the list stays empty.
        EXCHANGE_DATA data = new EXCHANGE_DATA();
        for (int i = 0; i < root["EX"].Count; i++)
        {
            JSONNode node = root["EX"][i];
            EXCHANGE_ITEM item = new EXCHANGE_ITEM();
            item.ID = node["ID"].AsInt;
            item.CH = node["CH"].AsInt;
            item.CNT = node["CNT"].AsInt;
            data.data.Add(item);

        }
        return data; 
    }

    public ACTIVITY_DATA paraseActivityFromJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        // Reads the same "EX" key as the exchange parser, but builds ACTIVITY_ITEM entries from
        // IMAGE, TYPE and URL text.
        ACTIVITY_DATA data = new ACTIVITY_DATA();
        for (int i = 0; i < root["EX"].Count; i++)
        {
            JSONNode node = root["EX"][i];
            ACTIVITY_ITEM item = new ACTIVITY_ITEM();
            // The explicit string casts take each node's text value through SimpleJSON's
            // conversion to string.
            item.img_name = (string)node["IMAGE"];
            item.type = (string)node["TYPE"];
            item.img_url = (string)node["URL"];
            data.data.Add(item);

        }
        return data;
    }
    //game data
    public OTHER_GAME_DATA paraseGameFormJsonString(string jsonString)
    {

        JSONNode root = JSON.Parse(jsonString);
        OTHER_GAME_DATA data = new OTHER_GAME_DATA();
        // Reads the "GA" array with no RC check. Each entry supplies an ICON name and a URL,
        // appended in server order.
        for (int i = 0; i < root["GA"].Count; i++)
        {
            JSONNode node = root["GA"][i];
            OTHER_GAME_ITEM item = new OTHER_GAME_ITEM();
            item.img_name = (string)node["ICON"];
            item.url = (string)node["URL"];
            data.data.Add(item);
        }
        return data;
    }
}
