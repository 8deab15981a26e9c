/*
 * Handlers for UI buttons that take their targets as arguments: they load scenes by index, open
 * the more-apps address from AGameUtils, record a rating, quit, and show or hide given objects.
 * Each handler first logs its own name.
 */
using UnityEngine;

public class UIButtonHelper : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Load_Level(int load_level)
    {
        Debug.Log("[UIButtonHelper]           Load_Level");
        Application.LoadLevel(load_level);
    }

    public void More_Apps(string More_Apps)
    {
        Debug.Log("[UIButtonHelper]           More_Apps");
        Application.OpenURL(AGameUtils.MORE_APPS_URL);
    }

    public void Rate_Us(GameObject Rate_us_dialogue, GameObject GameOver_Dilogue)
    {
        Debug.Log("[UIButtonHelper]           Rate_Us");
        // The rating is saved before the link opens; the game-over dialog then replaces the rate
        // dialog.
        PlayerPrefs.SetString("rateUs", "rated");
        PlayerPrefs.Save();
        AGameUtils.rateUsLink();
		GameOver_Dilogue.SetActive(true);
        Rate_us_dialogue.SetActive(false);

    }
    public void Exit_Yes()
    {
        Debug.Log("[UIButtonHelper]           Exit_Yes");
        // Application.Quit has no effect when running in the editor.
        Application.Quit();
    }

    public void Exit_No(GameObject Exit_Dilougue )
    {
        Debug.Log("[UIButtonHelper]           Exit_No");
        Exit_Dilougue.SetActive(false);
    }

    public void LoadNext_Level(int load_level)
    {
        Debug.Log("[UIButtonHelper]           LoadNext_Level");
        // The level number kept on GameManager goes up before the load, so level 4 becomes 5 and
        // the scene at load_level reads 5.
        GameManager.instance.LevelNumber++;
        Application.LoadLevel(load_level);
    }

    public void Restart_Level(GameObject next)
    {
        Debug.Log("[UIButtonHelper]           Restart_Level");
        next.SetActive(true);
        Application.LoadLevel(Application.loadedLevel);
    }

    public void SetActive_True(GameObject obj)
    {
        obj.SetActive(true);
    }

    public void SetActive_False(GameObject obj)
    {
        obj.SetActive(false);
    }

}
