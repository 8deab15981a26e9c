/*
 * Level-selection screen: Left and Right step the selected level between 1 and images1.Length,
 * show that level's sprites and a lock image, and Play either opens a lock dialog or loads scene
 * 3. The highest unlocked level comes from PlayerPrefs under "levelUnlockedNo", defaulting to 1,
 * and is stored in GameConstants, while GameManager.instance.LevelNumber follows the selection.
 */
using UnityEngine;
using UnityEngine.UI;


public class SelectLevel : MonoBehaviour {
	
	public Sprite[] images1;
	public Sprite[] images2;
	public Image mainImage;
	public Image lockImage;
	public Image levelNumber;
	private int currentSelectedLevel=1;
	public GameObject lockDialouge;
	public GameObject loading;
	public AudioSource asCLick;
	// Use this for initialization
	void Start () {
		  GameConstants.levelUnlockedNo = PlayerPrefs.GetInt("levelUnlockedNo", 1);
		   GameManager.instance.LevelNumber=1;
		SelectGameLevel(1);
		UpdateLevelImages();
	}
	
	// Update is called once per frame
	void Update () {
		
	}



	public void SelectGameLevel(int level)
	{
		currentSelectedLevel = level;
		asCLick.Play();
	}

	public void PlayButtonAction()
	{
		asCLick.Play();
		GameManager.instance.LevelNumber=currentSelectedLevel;

		// Example: with levelUnlockedNo at 2, choosing level 3 shows lockDialouge and loads
		// nothing.
		if(GameManager.instance.LevelNumber > GameConstants.levelUnlockedNo)
		{
    		lockDialouge.SetActive(true);
		}
		else
		{
		loading.SetActive(true);
		Application.LoadLevel(3);
		}
	}

	public void backButtonAction()
	{
		asCLick.Play();
		Application.LoadLevel(1);
	}

	private void UpdateLevelImages()
	{
		Debug.Log("updating images number:"+currentSelectedLevel);

		// The index is the level minus one, so level 3 shows images1[2] and images2[2]; images2
		// needs at least as many entries as images1, because RightButton bounds the level only by
		// images1.
		mainImage.sprite =  images1[currentSelectedLevel-1];
		levelNumber.sprite =  images2[currentSelectedLevel-1];
		// The check reads GameManager's level, not currentSelectedLevel, so LevelNumber must be
		// set first, as LeftButton and RightButton do; with 2 unlocked, level 3 shows the lock.
		if(GameManager.instance.LevelNumber > GameConstants.levelUnlockedNo)
		{
			lockImage.gameObject.SetActive(true);
		}
		else
		{
			lockImage.gameObject.SetActive(false);
		}
	}
	
	public void LeftButton()
	{
		asCLick.Play();
		if(currentSelectedLevel>1)
		{
			currentSelectedLevel--;
		}
		GameManager.instance.LevelNumber=currentSelectedLevel;
		UpdateLevelImages();
	}

	public void RightButton()
	{
		asCLick.Play();
		if(currentSelectedLevel<images1.Length)
		{
			currentSelectedLevel++;
		}
		GameManager.instance.LevelNumber=currentSelectedLevel;
		UpdateLevelImages();
	}

	public void LockedOkButton()
	{
		lockDialouge.SetActive(false);
	}
}
