/*
 * Waits 1.5 seconds after Start, then a coroutine waits for the end of a frame and loads the
 * Menu_Main scene asynchronously; OnGUI and Update do nothing.
 */
using UnityEngine;
using System.Collections;

public class LoadingScreen : MonoBehaviour
{
	
	
	private AsyncOperation async;
	private float time;
	private GameObject[] pics;
	float progress;
	
	void Start()
	{
		Invoke("StartLoad", 1.5f);
	}
	

	void StartLoad()
	{
		StartCoroutine(loadScene());
	}
	
	IEnumerator loadScene()
	{
		
				
		yield return new WaitForEndOfFrame();
		
		async = Application.LoadLevelAsync("Menu_Main");
		yield return async;

	}

	void OnGUI()
	{
		
	}
	
	// Update is called once per frame
	void  Update ()
	{
		

	}

}
