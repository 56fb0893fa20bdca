/*
 * Handles the main menu. Start shows the top banner, onplay loads the ModeLevels scene with an
 * interstitial, and onrateus opens the store page. The quit panel is opened by a button or by
 * Escape, and its buttons confirm or dismiss it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
public class Mainmenu : MonoBehaviour 
{
	
	public GameObject levelquitpanel;

	

	void Start () 
	{
		AdsManager.Instance.ShowBannerAtTop();
		
	}
	public void onplay()
	{
		Invoke("nav",1f);
		SceneManager.LoadScene ("ModeLevels");
		AdsManager.Instance.ShowInterstitial();
	}
	public void nav()
	{
		
	}
	
	public void onbugygif()
	{
		
	}
	
	public void onbikegif()
	{
		
	}
	
	public void onrateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorrozo.carstuntsextremerace");
	}
	public void onyesquit()
	{
		Application.Quit();
	}
	public void onnoquit()
	{
		levelquitpanel.SetActive(false);
		Time.timeScale = 1;
	}
	public void onquitpressnew()
	{
		
		AdsManager.Instance.ShowUnityAdd();
		levelquitpanel.SetActive(true);
	}

	void Update () 
	{
		// Escape toggles the quit panel. Opening it mutes AudioListener.volume, and only this
		// Escape close path sets the volume back to 1.
		if(Input.GetKeyDown(KeyCode.Escape)==true  && levelquitpanel.activeSelf ==false)
		{
			
			levelquitpanel.SetActive(true);
			Time.timeScale = 1;		
			AudioListener.volume = 0;
		}
		else if(Input.GetKeyDown(KeyCode.Escape)==true  && levelquitpanel.activeSelf ==true)
		{
			
			levelquitpanel.SetActive(false);
			Time.timeScale = 1;		
			AudioListener.volume = 1;
		}

			
		
		
	}
}
