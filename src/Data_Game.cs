/*
 * Builds two fixed tables, one of gamedata rows and one of paydata rows, and exposes them as
 * dictionaries through a lazily created singleton. The first read of Data_Game.instance constructs
 * the object, which evaluates both array initializers, with each item name fetched from
 * Text_Game.Get_text by a SHOP key. The getter then calls init, which copies the gamedata rows
 * into datagame keyed by id and the paydata rows into paydata keyed by payid. gamedata is a plain
 * record whose constructor copies its twelve arguments into fields of the same names. Creating
 * Data_Game with new instead of through instance leaves both dictionaries empty, because only the
 * getter calls init.
 */
using UnityEngine;
using System.Collections.Generic;

class gamedata
{			
	public int id;
	public string name;
	public int ea;
	public int nowprice;
	public int pay;
	public int price;
	public int upspirce;
	public int upepirce;
	public string sub;
	public int usetime;
	public float ability;
	public float plus;
	
	/// <summary>
	/// Arguments map to fields by position, so a table row reads id, name, ea, nowprice, pay,
	/// price, upspirce, upepirce, sub, usetime, ability, plus.
	/// </summary>
	public gamedata(int _id,string _name,int _ea,int _nowprice,int _pay,int _price,int _upspirce,int _upepirce,string _sub,int _usetime,float _ability,float _plus)
	{
		id = _id;
		name = _name;
		ea = _ea;
		nowprice = _nowprice;
		pay = _pay;
		price = _price;
		upspirce= _upspirce;
		upepirce = _upepirce;
		sub = _sub;
		usetime = _usetime;
		ability = _ability;
		plus = _plus;
	}
}
class Data_Game
{		
	/// <summary>
	/// Rows are read by position through the gamedata constructor; for example, row 401 sets ea 1,
	/// nowprice 0, pay 200, price 600, upspirce 0, upepirce 500, sub empty, usetime 8, ability 8
	/// and plus 0.2. Ids are grouped by hundreds (100s through 700s, then 900s), and each must be
	/// distinct because init adds them to a dictionary. Names are fetched once, when the object is
	/// constructed, and are not refreshed afterwards.
	/// </summary>
	private gamedata[] _gamedata = new gamedata[]
	{
	new gamedata(100,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_100"),1, 0,0,100,0,0,string.Empty,0,0f,0f),
	new gamedata(101,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_101"),10, 0,1000,3000,0,0,string.Empty,0,0f,0f),
	new gamedata(102,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_102"),60, 0,1000,5000,0,0,string.Empty,0,0f,0f),
	new gamedata(103,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_103"),130, 0,1000,10000,0,0,string.Empty,0,0f,0f),
	new gamedata(104,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_104"),210, 0,1000,15000,0,0,string.Empty,0,0f,0f),
	new gamedata(105,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_105"),420, 0,1000,30000,0,0,string.Empty,0,0f,0f),
	new gamedata(106,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_106"),750, 0,1000,50000,0,0,string.Empty,0,0f,0f),
	new gamedata(200,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_200"),1, 0,0,0,0,0,string.Empty,0,0f,0f),
	new gamedata(201,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_201"),4800, 0,100,10,0,0,string.Empty,0,0f,0f),
	new gamedata(202,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_202"),36000, 0,100,50,0,0,string.Empty,0,0f,0f),
	new gamedata(203,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_203"),11200, 0,100,20,0,0,string.Empty,0,0f,0f),	
	new gamedata(204,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_204"),19200, 0,100,30,0,0,string.Empty,0,0f,0f),
	new gamedata(205,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_205"),36000, 0,100,50,0,0,string.Empty,0,0f,0f),
	new gamedata(206,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_206"),80000, 0,100,100,0,0,string.Empty,0,0f,0f),
	new gamedata(300,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_300"),1, 0,0,1,0,0,string.Empty,0,0f,0f),
	new gamedata(301,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_301"),12, 0,100,10,0,0,string.Empty,0,0f,0f),
	new gamedata(302,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_302"),90, 0,100,50,0,0,string.Empty,0,0f,0f),
	new gamedata(303,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_303"),28, 0,100,20,0,0,string.Empty,0,0f,0f),	
	new gamedata(304,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_304"),48, 0,100,30,0,0,string.Empty,0,0f,0f),
	new gamedata(305,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_305"),90, 0,100,50,0,0,string.Empty,0,0f,0f),
	new gamedata(306,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_306"),2000, 0,100,100,0,0,string.Empty,0,0f,0f),
	new gamedata(400,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_400"),1, 0,200,400,0,500,string.Empty,6,6,0.2f),
	new gamedata(401,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_401"),1, 0,200,600,0,500,string.Empty,8,8,0.2f),
	new gamedata(402,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_402"),1, 0,200,800,0,500,string.Empty,10,10,0.2f),
	new gamedata(403,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_403"),1, 0,200,900,0,500,string.Empty,10,10,0.2f),
	new gamedata(500,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_500"),1, 0,200,800,800,500,string.Empty,0,0.2f,0.2f),
	new gamedata(501,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_501"),1, 0,200,500,500,500,string.Empty,0,1,1),
	new gamedata(502,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_502"),1, 0,200,800,800,500,string.Empty,0,1,1),
	new gamedata(503,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_503"),1, 0,200,500,500,500,string.Empty,0,1,1),
	new gamedata(510,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_510"),1, 0,200,800,0,0,string.Empty,0,2,0),
	new gamedata(511,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_511"),1, 0,200,1000,0,0,string.Empty,0,100,0),
	new gamedata(512,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_512"),1, 0,200,800,0,0,string.Empty,0,50,0),
	new gamedata(513,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_513"),1, 0,200,800,0,0,string.Empty,3,3,0),
	new gamedata(514,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_514"),1, 0,200,1400,0,0,string.Empty,0,50,0),
	new gamedata(515,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_515"),1, 0,200,1200,0,0,string.Empty,0,1,0),
	new gamedata(599,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_599"),1, 0,200,3600,0,0,string.Empty,0,1,0),	
	new gamedata(600,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_600"),1, 0,100,0,0,300,string.Empty,0,50,5),
	new gamedata(601,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_601"),1, 18,100,18,0,400,string.Empty,0,100,5),
	new gamedata(602,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_602"),1, 20,100,20,0,400,string.Empty,0,100,5),
	new gamedata(603,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_603"),1, 0,100,109,0,500,string.Empty,0,120,5),
	new gamedata(604,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_604"),1, 0,100,60,0,400,string.Empty,0,110,5),
	new gamedata(700,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_700"),1, 0,200,0,0,1000,string.Empty,4,4,0.5f),
	new gamedata(701,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_701"),1, 20,200,11200,0,2000,string.Empty,5,8,0.7f),
	new gamedata(702,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_702"),1, 30,200,19200,0,2500,string.Empty,6,2,0.2f),
	new gamedata(703,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_703"),1, 50,200,36000,0,3000,string.Empty,6,5,0.5f),
	new gamedata(704,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_704"),1, 16,200,50400,0,3500,string.Empty,7,15,2f),
	new gamedata(705,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_705"),1, 18,200,80000,0,4000,string.Empty,8,25,5f),	
	new gamedata(900,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_900"),1, 0,0,0,0,0,string.Empty,0,30f,0f),
	new gamedata(901,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_901"),1, 0,0,0,0,0,string.Empty,0,30f,0f),
	new gamedata(902,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_902"),1, 0,0,0,0,0,string.Empty,0,3f,0f),
	new gamedata(903,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_903"),1, 0,0,0,0,0,string.Empty,0,10f,0f),
	new gamedata(904,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_904"),1, 0,0,0,0,0,string.Empty,0,1f,0f),
	new gamedata(905,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_905"),1, 0,0,0,0,0,string.Empty,3,3f,0f),
	new gamedata(906,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_906"),1, 0,0,0,0,0,string.Empty,0,30,0f),
	new gamedata(907,Text_Game.Get_text(TEXT_TYPE.SHOP,"ITEM_NAME_907"),1, 0,0,0,0,0,string.Empty,0,1f,0f),
	};
	
  /// <summary>
  /// Look up a row by its id, for example datagame[401]; the indexer throws KeyNotFoundException
  /// for an unknown id, so TryGetValue suits ids that may be absent.
  /// </summary>
  public Dictionary<int,gamedata> datagame = new Dictionary<int, gamedata>();
	
	public Data_Game()
	{
		
	}	

    /// <summary>
    /// Shared by all callers; it is set on the first read of instance and reset to null by
    /// OnDestroy, after which the next read builds and fills a fresh object.
    /// </summary>
    static Data_Game _instance = null;
    public static Data_Game instance
    {
        get
        {
            // The constructor runs first, so both arrays exist before init iterates over them.
            if (_instance == null)
			{
                _instance = new Data_Game();
				_instance.init();
			}
			return _instance;
        }		
    }
	
  /// <summary>
  /// Data_Game is not a MonoBehaviour, so Unity never calls this. It only clears _instance.
  /// </summary>
  void OnDestroy()
  {
    _instance = null;
  }
	
	/// <summary>
	/// Must run only once per object, because a second call would add the same keys again and
	/// Dictionary.Add would throw ArgumentException.
	/// </summary>
	void init()
	{
	     foreach (gamedata data in _gamedata) 
		 {
	 			 // A duplicate id throws here and aborts init; since _instance is already
	 			 // assigned, later reads return an object with datagame partly filled and paydata
	 			 // empty.
	 			 datagame.Add(data.id,data);
		 }
		
    	// Runs after the gamedata loop, and the same duplicate-key rule applies to payid.
    	foreach (paydata data in _paydata) 
		{
    			this.paydata.Add(data.payid, data);
     	}		
	}
	
	  /// <summary>
	  /// Each row passes two strings and two ints to the paydata constructor. The field is declared
	  /// after init but, like every field initializer, is evaluated during construction, before
	  /// init can run.
	  /// </summary>
	  private paydata[] _paydata = new paydata[]
  {
		new paydata("0","龙珠*33",3,33),
		new paydata("1","龙珠*60",5,60),
 	 	new paydata("2","龙珠*130",10,130),
  	new paydata("3","龙珠*210",15,210),
		new paydata("ChrGift","角色召唤",29,1),
    new paydata("PetGift","神兽召唤",25,1),
		new paydata("VIP","VIP",12,1),
		new paydata("Chr/Pet/Item/Skill_Up","一键满级",10,1),		
		new paydata("Chr1","解锁子敬",20,1),
		new paydata("Chr2","解锁玉娘",18,1),
		new paydata("Pet1","召唤神鳄",16,1),
		new paydata("Pet2","召唤神龙",18,1),		
		new paydata("extraGift","超值礼包",25,1),
		new paydata("luxuryGift","豪华礼包",30,1),
		new paydata("freshmanGift","体验礼包",1,1),
		new paydata("Resugence","复活",2,1),
  };
  /// <summary>
  /// Has the same name as its element type, so init writes this.paydata to reach the field.
  /// </summary>
  public Dictionary<string,paydata> paydata = new Dictionary<string, paydata>(); 		 
}
