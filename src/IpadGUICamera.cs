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
		
		// Puts the shorter side in xSize and the longer side in ySize, so portrait and landscape
		// give the same result.
		float xSize = Screen.height;
		float ySize = Screen.width;
		if (xSize>ySize)
		{
			xSize = Screen.width;
			ySize = Screen.height;
		}
		GameObject uiCamera = GameObject.Find("Camera");
		Camera uiGUICamera = uiCamera.GetComponent<Camera>();
		float temp1 = 800f / ySize;
		float temp2 = 480f / xSize;
		
		float xx;
		
		// Takes the larger ratio against an 800x480 reference. For example, a 1024x768 screen
		// gives 800/1024 = 0.78 and 480/768 = 0.625, so 0.78 is used.
		xx  = temp1>temp2?temp1:temp2;
		
		uiGUICamera.orthographicSize = xx;

	}
	
}
