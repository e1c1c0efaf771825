/*
 * Drives the main menu screen, switching from the menu panel to the car, level, settings or store
 * panel in response to named button clicks. Start seeds the saved total score, restores state
 * after a level, schedules a one-time sign-in and initialises ads. Update keeps the score label in
 * sync with PlayerPrefs every frame and opens the exit page on Escape. MenuButtonActions takes a
 * button name string, plays a click sound and delays the panel switch by half a second through
 * Invoke.
 */
using UnityEngine;
using Prime31;
using UnityEngine.Advertisements;
public class MenuManager : MonoBehaviour
{
    public GameObject CarSelOBj;
    public GameObject MenuObj;
	public GameObject LevelSelObj;
    public GameObject SettingsObj;
	public GameObject StoreObj;
	public UnityEngine.UI.Text TotalScroreAvailable;
	public UnityEngine.UI.Text MissionCountText;
	public GameObject MenuObj1;
	public GameObject ExitPageObj;
	void Start()
    {
        // Seeding TotalScore with 0 means the score readers, such as the label refresh in Update,
        // find an existing key from the first frame.
        if (!PlayerPrefs.HasKey("TotalScore"))
        {
			PlayerPrefs.SetInt("TotalScore", 0);
		}

        if (SoundController.Static)
        {
            SoundController.Static.PlayMenuSoundFun();
        }
		// Returning from a completed level skips the menu and goes straight to car selection.
		if (PlayerPrefs.GetInt("IsCameFromLevelComplete")==1) {
			PlayBtnAction ();
		}
        Invoke("CheckSignIn", 0.5f);

		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.MENU_page,1);
			// This check must come after the level-complete jump, because PlayBtnAction
			// deactivates MenuObj and so keeps the extra buttons hidden.
			if (MenuObj.activeSelf) {
				PlusButtonsAPIExample.mee.ShoweButtons();
			}

		}
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		}
    }

    /// <summary>
    /// Runs half a second after Start. PlayingForFirstTime is written right after authenticate is
    /// called, whatever its outcome, so sign-in is requested once per saved-data lifetime.
    /// </summary>
    void CheckSignIn()
    {
        Debug.Log("CheckSignInn");
        if (!PlayerPrefs.HasKey("PlayingForFirstTime"))
        {
            PlayGameServices.authenticate();
            PlayerPrefs.SetInt("PlayingForFirstTime", 1);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			MenuObj1.gameObject.SetActive(false);
			ExitPageObj.gameObject.SetActive(true);
		}

		// This refresh runs every frame, so score changes made elsewhere appear without any
		// explicit update call.
		TotalScroreAvailable.text = PlayerPrefs.GetInt ("TotalScore").ToString();
    }

    /// <summary>
    /// Each of these four actions hides MenuObj and shows one target panel; Invoke calls them by
    /// their method-name strings, so renaming one silently breaks the button.
    /// </summary>
    void PlayBtnAction()
    {
        MenuObj.gameObject.SetActive(false);
        CarSelOBj.gameObject.SetActive(true);
    }
	void SettingsBtnAction()
    {
        MenuObj.gameObject.SetActive(false);
        SettingsObj.gameObject.SetActive(true);
    }
	void LevelBtnAction()
	{
		MenuObj.gameObject.SetActive(false);
		LevelSelObj.gameObject.SetActive(true);
	}
	void StoreBtnAction()
	{
		MenuObj.gameObject.SetActive(false);
		StoreObj.gameObject.SetActive(true);	
	}

    /// <summary>
    /// Every branch is a separate if, but the names are distinct, so at most one matches; an
    /// unknown name does nothing. For example, "MenuSettings" plays the click, hides the extra
    /// buttons at once, and switches to SettingsObj 0.5 s later.
    /// </summary>
    public void MenuButtonActions(string ClickedButton)
    {
        if (ClickedButton == "MenuPlay")
        {
            if (SoundController.Static)
            {
                SoundController.Static.ButtonSound1Fun();
            }
            Invoke("PlayBtnAction", 0.5f);
            
            
            Debug.Log("MenuPlay");
			PlusButtonsAPIExample.mee.HideButtons();
        }
        if (ClickedButton == "MenuAchievements")
        {
            if (SoundController.Static)
            {
                SoundController.Static.ButtonSound1Fun();
            }
            Debug.Log("MenuAchievements");

			GSConfig.ShowAchievements();
        }
        if (ClickedButton == "MenuLeaderBoard")
        {
            if (SoundController.Static)
            {
                SoundController.Static.ButtonSound1Fun();
            }
            Debug.Log("MenuLeaderBoard");
			GSConfig.ShowLeaderBoard();
        }
        if (ClickedButton == "MenuMoreGames")
        {
            if (SoundController.Static)
            {
                SoundController.Static.ButtonSound1Fun();
            }
			Debug.Log ("MenuMoreGames");
            Application.OpenURL("market://search?q=pub:Sample Studio");
        }
        // Works like MenuPlay but plays no click sound.
        if (ClickedButton == "MenuSelectCar")
        {
            Invoke("PlayBtnAction", 0.5f);
            Debug.Log("MenuSelectCar");
			PlusButtonsAPIExample.mee.HideButtons();
        }
		if (ClickedButton == "MenuSelectLevel")
		{
			if (SoundController.Static)
			{
				SoundController.Static.ButtonSound1Fun();
			}
			Invoke("LevelBtnAction", 0.5f);
			Debug.Log("MenuSelectLevel");
			PlusButtonsAPIExample.mee.HideButtons();
		}
		if (ClickedButton == "MenuCoins")
		{
			if (SoundController.Static)
			{
				SoundController.Static.ButtonSound1Fun();
			}
			Debug.Log("MenuCoins");
			Invoke("StoreBtnAction",0.5f);
			PlusButtonsAPIExample.mee.HideButtons();
		}
		if (ClickedButton == "MenuRate")
		{
			if (SoundController.Static)
			{
				SoundController.Static.ButtonSound1Fun();
			}
			// Rate, subscribe, like, unlock and icon buttons only log, except that Rate also hides
			// the extra buttons.
			Debug.Log("MenuRate");
			PlusButtonsAPIExample.mee.HideButtons();

		}
		if(ClickedButton=="MenuSubscribe")
		{
			if (SoundController.Static)
			{
				SoundController.Static.ButtonSound1Fun();
			}
			Debug.Log("MenuSubscribe");
		}
		if (ClickedButton == "MenuFbLike")
		{
			if (SoundController.Static)
			{
				SoundController.Static.ButtonSound1Fun();
			}
			Debug.Log("MenuFbLike");
		}
		if (ClickedButton == "MenuUnlockAllCars")
		{
			if (SoundController.Static)
			{
				SoundController.Static.ButtonSound1Fun();
			}
			Debug.Log("MenuUnlockAllCars");
		}
		if (ClickedButton == "MenuSettings")
		{
			if (SoundController.Static)
			{
				SoundController.Static.ButtonSound1Fun();
			}
			Invoke("SettingsBtnAction", 0.5f);
			Debug.Log("MenuSettings");
			PlusButtonsAPIExample.mee.HideButtons();
		}
		if (ClickedButton == "Icon1")
		{
			Debug.Log("Icon1");
		}
		if (ClickedButton == "Icon2")
		{
			Debug.Log("Icon2");
		}
		if (ClickedButton == "Icon3")
		{
			Debug.Log("Icon3");
		}
		if (ClickedButton == "Icon4")
		{
			Debug.Log("Icon4");
		}
	}
}
