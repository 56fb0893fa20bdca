/*
 * Drives the mode and level menus: a main panel leads to a free-mode panel or a time-mode panel,
 * and each holds level buttons. ButtonClick is called with a button name. It saves the mode under
 * GameMode, swaps panels and the banner, and for the names "1" to "10" records levelselected and
 * loads the car selection scene. Start enables level buttons in each panel up to the counts saved
 * under Unlocked1 and Unlocked2.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelselection : MonoBehaviour {

	private static levelselection instance;
	/// <summary>
	/// Static, so it keeps its value across scene loads for the car selection, spawn, skybox and
	/// level-complete scripts. It holds 7 until a level button sets it.
	/// </summary>
	public static int levelselected=7;
	public GameObject levelselectionssobj;
	public GameObject levelselectionssobjtwo;
	public GameObject modemainpanel;
	public GameObject freepanellevels;
	public GameObject timepanellevels;
	public GameObject unLock2,unLock3,unLock4,unLock5,unLock6,unLock7,unLock8,unLock9,unLock10,unLock11,unLock12,unLock13,unLock14,unLock15,unLock16,unLock17,unLock18,unLock19;

	public static levelselection Instance
	{
		get{ return instance; }
	}

	void Awake()
	{
		instance = this;
	}
	void Start () 
	{
		AdsManager.Instance.HideBanner ();
		modemainpanel.SetActive (true);
		freepanellevels.SetActive (false);
		timepanellevels.SetActive (false);

		// The bound is inclusive: Unlocked1 of 2 enables children 0, 1 and 2. With no saved key,
		// GetInt returns 0 and only the first button is enabled. A value at or above the child
		// count makes GetChild throw.
		for (int i = 0; i <= (PlayerPrefs.GetInt ("Unlocked1")); i++) 
		{
			levelselectionssobj.transform.GetChild (i).GetComponent<Button> ().interactable = true;
		}

		
		for (int i = 0; i <= (PlayerPrefs.GetInt ("Unlocked2")); i++) 
		{
			levelselectionssobjtwo.transform.GetChild (i).GetComponent<Button> ().interactable = true;
		}
	}

	public void onbackfrommodestomain()
	{
		Application.LoadLevel ("Mainmenu");
		Time.timeScale = 1f;
	}
	public void ButtonClick(string btnname)
	{
		if (btnname == "freemodebtn") {
			AdsManager.Instance.ShowBannerAtTop ();
			// GameMode 2 is the value timetriggeradd requires before it adds time.
			PlayerPrefs.SetInt ("GameMode", 1);
			freepanellevels.SetActive (true);
			modemainpanel.SetActive (false);
			timepanellevels.SetActive (false);

		} 

		else if (btnname == "timemodebtn") {
			AdsManager.Instance.ShowBannerAtTop ();
			PlayerPrefs.SetInt ("GameMode", 2);
			freepanellevels.SetActive (false);
			timepanellevels.SetActive (true);
			modemainpanel.SetActive (false);
		}
	else if (btnname == "backbtn")
		{
			AdsManager.Instance.HideBanner ();
			modemainpanel.SetActive (true);
			freepanellevels.SetActive (false);
			timepanellevels.SetActive (false);
		}

		// This is a separate if rather than an else-if, so level names are checked after the mode
		// names. No mode name equals a level name, so at most one branch runs.
		if (btnname == "1") 
		{
			// Scene loading completes in the next frame, so levelselected, set two lines below, is
			// in place before the car selection scene starts.
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 1;
			Time.timeScale = 1f;
		} 
		else if (btnname == "2") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 2;
			Time.timeScale = 1f;
		} 
		else if (btnname == "3") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 3;
			Time.timeScale = 1f;
		} 
		else if (btnname == "4") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 4;
			Time.timeScale = 1f;
		}
		else if (btnname == "5") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 5;
			Time.timeScale = 1f;
		}
		else if (btnname == "6") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 6;
			Time.timeScale = 1f;
		}
		else if (btnname == "7") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 7;
			Time.timeScale = 1f;
		}
		else if (btnname == "8") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 8;
			Time.timeScale = 1f;
		}
		else if (btnname == "9") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 9;
			Time.timeScale = 1f;
		}
		else if (btnname == "10") 
		{
			AdsManager.Instance.ShowInterstitial ();
			Application.LoadLevel ("Carselections");
			levelselected = 10;
			Time.timeScale = 1f;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
