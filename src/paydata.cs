using UnityEngine;

/// <summary>
/// One real-money option of the catalogue: its key, the name shown, the price and how many it
/// gives.
/// </summary>
class paydata
{
	public string payid;
	public string name;
	public int price;
	public int count;

	public paydata(string _payid, string _name, int _price, int _count)
	{
		payid = _payid;
		name = _name;
		price = _price;
		count = _count;
	}
}
