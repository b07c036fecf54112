// Stand-in for the messenger (Kakao) bridge of the phone: instead of the messenger it prints the
// message and its recipient, and answers through nativehelperEvent at once.
using UnityEngine;

public class NativeHelper
{
	/// <summary>
	/// The status of the latest failed request.
	/// </summary>
	public class Error
	{
		public int status;
	}

	public static Error error = new Error();

	static NativeHelper _instance = null;
	public static NativeHelper Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new NativeHelper();
			}
			return _instance;
		}
	}

	public delegate void NativeEvent(KAKAO_STATE _state, string _str);
	public event NativeEvent nativehelperEvent;

	public void Request(KakaoAction _action)
	{
		switch (_action)
		{
			case KakaoAction.SendMessage:
				string to = Data_NetWork.Instance.selectedUserId;
				if (string.IsNullOrEmpty(to))
				{
					error.status = (int)KAKAO_STATUS.INVALID_REQUEST;
					Answer(KAKAO_STATE.FAIL, string.Empty);
				}
				else
				{
					Debug.Log("kakao: to " + to + ": " + Data_NetWork.Instance.sendmessagetext);
					Answer(KAKAO_STATE.SUCCESS, to);
				}
				break;
		}
	}

	void Answer(KAKAO_STATE _state, string _str)
	{
		if (nativehelperEvent != null)
		{
			nativehelperEvent(_state, _str);
		}
	}
}
