using UnityEngine;

public class IpadGUICamera : MonoBehaviour
{
	
	// Use this for initialization
	void Awake ()
	{
		UIRoot uiRoot = GetComponent<UIRoot>();
		
		uiRoot.automatic = true;
		uiRoot.manualHeight = 800;
		uiRoot.minimumHeight = 320;
		uiRoot.maximumHeight = 1500;
		
		// Puts the shorter side in shortSide and the longer side in longSide, so portrait and
		// landscape give the same result.
		float shortSide = Screen.height;
		float longSide = Screen.width;
		if (shortSide>longSide)
		{
			shortSide = Screen.width;
			longSide = Screen.height;
		}
		GameObject uiCamera = GameObject.Find("Camera");
		Camera uiGUICamera = uiCamera.GetComponent<Camera>();
		float longRatio = 800f / longSide;
		float shortRatio = 480f / shortSide;
		
		// Takes the larger ratio against an 800x480 reference. For example, a 1024x768 screen
		// gives 800/1024 = 0.78 and 480/768 = 0.625, so 0.78 is used.
		uiGUICamera.orthographicSize = longRatio>shortRatio?longRatio:shortRatio;

	}
	
}
