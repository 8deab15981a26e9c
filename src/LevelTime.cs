/*
 * Counts down a per-level time limit and shows what is left on the TextMesh on the same object.
 * Start picks the limit from GameManager.instance.LevelNumber and stores it as a whole number
 * under the PlayerPrefs key "Time". Each frame Update subtracts the frame time, calls
 * levelManager.levelFailed(null) once the limit is at or below zero, splits the remainder into
 * parts and writes them out. Level numbers above 10 or below 0 get 600 seconds.
 */
using UnityEngine;

public class LevelTime : MonoBehaviour {

	private float levelTime;
	private  float minutes;
	private float seconds;
	private float hours;
	private TextMesh textMesh;
	public LevelManager levelManager;



	private float timeSinceStart;

	// Use this for initialization
	void Start () {
		textMesh = gameObject.GetComponent<TextMesh>();
		setLevelTime ();
	}
	
	// Update is called once per frame
	void Update () {
		timeSinceStart = Time.time;
		// Time.deltaTime is scaled, so the countdown stops while Time.timeScale is 0.
		levelTime -= Time.deltaTime;
		if (levelTime <= 0) {
			// Nothing stops the countdown here, so this call repeats on each frame once levelTime
			// is zero or below.
			levelManager.levelFailed(null);
		}
		calculateTimeValeus ();

		string  _show_Min_Sec = "";
		// Hours appear only above 3600 seconds and minutes only above 60. Minutes are total
		// minutes, not minutes past the hour: 125 seconds gives minutes 2.08 and seconds 5, shown
		// as "2:5", with no zero padding.
		if(hours >1) {
			_show_Min_Sec = _show_Min_Sec + (int)hours +":";
		}
		if(minutes >1) {
			_show_Min_Sec = _show_Min_Sec + (int)minutes + ":";
		}
		_show_Min_Sec += (int)seconds;
		textMesh.text = _show_Min_Sec;
	}


	private void calculateTimeValeus () {
		// All three values are fractional and derived from levelTime; only the casts in Update
		// drop the fractions.
		minutes = levelTime / 60;
		hours = minutes / 60;
		seconds = levelTime % 60;

	}

	private void setLevelTime () {
		switch (GameManager.instance.LevelNumber) {
				case 0:
				{
					levelTime = 2000;
					break;
				}
			   case 1:
				{
					levelTime = 50;
					break;
				}
				case 2:
				{
					levelTime = 70;
						  break;
				}
				case 3:
				{
					levelTime = 120;
					break;
				}
				case 4:
				{
					levelTime = 90;
					break;
				}
				case 5:
				{
					levelTime = 90;
					break;
				}
				case 6:
				{
					levelTime = 125;
					break;
				}
				case 7:
				{
					levelTime = 130;
					break;
				}
				case 8:
				{
					levelTime = 150;
					break;
				}
				case 9:
				{
					levelTime = 135;
					break;
				}
				case 10:
				{
					levelTime = 180;
					break;
				}
				default:
				{
					levelTime = 600;
						break ;
				}
				
		}
		PlayerPrefs.SetInt("Time", (int)levelTime);
	}

}
