// Stand-in for the billing component on the object "Pay": there is no store here, so every order
// stays unpaid. It prints the order that it refused and grants nothing.
using UnityEngine;

public class Pay : MonoBehaviour
{
	// The last order refused, for a reader of the screen.
	public string lastOrder;

	public void Order(string _payid)
	{
		paydata pay = Data_Game.instance.paydata[_payid];
		lastOrder = _payid;
		Debug.Log("pay: " + pay.name + " (" + pay.price + " yuan) refused, unpaid");
	}
}
