/*
 * Exposes the camera through a static set in Awake, with a pause flag that other scripts set.
 */
using UnityEngine;

/// <summary>
/// The game camera.
/// </summary>
public class camera_script : MonoBehaviour
{
	public static camera_script instance;

	public bool m_isPause = false;

	void Awake()
	{
		instance = this;
	}

	public void Set_Pause()
	{
		m_isPause = true;
	}
}
