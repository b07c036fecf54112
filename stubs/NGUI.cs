// Stand-in for the NGUI user interface library: its widgets as plain behaviours holding the values the game sets.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	public bool automatic;
	public int manualHeight;
	public int minimumHeight;
	public int maximumHeight;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public float alpha = 1f;

	// Nothing is drawn here, so there is no size to fix.
	public void MakePixelPerfect()
	{
	}
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIImageButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIGrid : MonoBehaviour
{
	public bool repositionNow;
}

public class UIDraggablePanel : MonoBehaviour
{
	// The last drag amounts set, so they can be read back.
	public float dragAmountX;
	public float dragAmountY;

	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		dragAmountX = x;
		dragAmountY = y;
	}
}
