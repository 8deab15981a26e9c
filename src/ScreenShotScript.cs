/*
 * On each right mouse click, increments a counter kept in PlayerPrefs and captures a screenshot
 * named after that counter into the application's data folder.
 */
using UnityEngine;

public class ScreenShotScript : MonoBehaviour {
string folderPath;

	string filename;
	// Use this for initialization
	void Start () {
		folderPath = Application.dataPath;
		Debug.Log(Application.dataPath);
		if(!PlayerPrefs.HasKey(filename))
		{
			PlayerPrefs.SetInt(filename,0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(1))
		{
			PlayerPrefs.SetInt(filename,PlayerPrefs.GetInt(filename)+1);
			// The counter is raised before capture, so the first shot is named 1.png.
			Application.CaptureScreenshot(folderPath+"/"+PlayerPrefs.GetInt(filename)+".png",1);
		}
	}
}
