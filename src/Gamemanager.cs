/*
 * Runs one level: Awake publishes the static Instance and activates the selected car, and Start
 * moves the object tagged Player to the selected level's spawn point and sets up the mode stored
 * in PlayerPrefs "GameMode". In mode 2, Update counts timermain down until
 * collisionlvlcomplete.levelcompltebool is set, and opens the fail panel when it reaches zero.
 * Mode 1 hides the timer objects. Completion and failure show an ad, update unlock progress and
 * slow Time.timeScale behind their panels.
 */
using UnityEngine;
using UnityEngine.UI;
public class Gamemanager : MonoBehaviour 
{

	
	/// <summary>
	/// Assigned in Awake, so Instance is null until a Gamemanager has woken.
	/// </summary>
	static Gamemanager instance;
	public static Gamemanager Instance
	{
		get
		{
			return instance;
		}
	}
	
	
	/// <summary>
	/// Set true in Start and cleared after the first ad, so completion and failure each show the
	/// Unity ad at most once per scene load.
	/// </summary>
	public bool showadscomplete;
	public bool showadsfail;
	public GameObject[] Cars;
	public GameObject pausepanel;
	public GameObject completepanel;
	public GameObject failpanel;
	public GameObject instructionpanel;
	string timeString;
	public float timermain;
	public Text timermaintext;
	public GameObject particlesnitro;
	public GameObject Timermodeobject;
	public GameObject cylindertimeobjects;
	public Transform Playernw;
	public GameObject positionplayer;
	public GameObject nitroboostimg;

	void Awake()
	{
		instance = this;
		
		// Every branch activates the same Cars[carshowroom.carindex]. If carpurchased is nonzero
		// and no car flag equals 1, no car is activated.
		if(PlayerPrefs.GetInt("carpurchased",0) == 0)
		{
			
			Cars[carshowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car1purchased",0) == 1)
		{
			Cars[carshowroom.carindex].SetActive(true);
		}
		
		else if(PlayerPrefs.GetInt("car2purchased",0) == 1)
		{
			Cars[carshowroom.carindex].SetActive(true);
		}
		else if(PlayerPrefs.GetInt("car3purchased",0) == 1)
		{
			Cars[carshowroom.carindex].SetActive(true);
		}
		
	}
	void Start () 
	{		
		
		
		showadscomplete = true;
		showadsfail = true;
		print(GameObject.FindGameObjectWithTag("playernew").name);
		particlesnitro.SetActive(false);
		nitroboostimg.SetActive(false);
		// FindGameObjectWithTag only returns active objects, so the tagged player must be active
		// by now; if none is found, .transform throws.
		Playernw =  GameObject.FindGameObjectWithTag("Player").transform;
		// levelselected is 1-based, so level 1 spawns at child 0 of positionplayer.
		Playernw.transform.position = positionplayer.transform.GetChild(levelselection.levelselected-1).transform.position;
		Playernw.transform.rotation = positionplayer.transform.GetChild(levelselection.levelselected-1).transform.rotation;
		// Countdown seconds per level; for example, level 5 starts at 20. Levels outside 1 to 10
		// keep the inspector value.
		if(PlayerPrefs.GetInt("GameMode",0) == 2)
		{
			if(levelselection.levelselected==1)
			{
				timermain = 15;
			}
			else if(levelselection.levelselected==2)
			{
				timermain = 15;
			}
			
			else if(levelselection.levelselected==3)
			{
				timermain = 30;
			}
			else if(levelselection.levelselected==4)
			{
				timermain = 15;
			}
			else if(levelselection.levelselected==5)
			{
				timermain = 20;
			}
			else if(levelselection.levelselected==6)
			{
				timermain = 25;
			}
			else if(levelselection.levelselected==7)
			{
				timermain = 30;
			}
			else if(levelselection.levelselected==8)
			{
				timermain = 30;
			}
			
			else if(levelselection.levelselected==9)
			{
				timermain = 30;
			}
			
			else if(levelselection.levelselected==10)
			{
				timermain = 30;
			}
		}
		
		if(PlayerPrefs.GetInt("GameMode",0) == 1)
		{
			Debug.Log("Mode one is selected yra");
			Timermodeobject.SetActive(false);
			cylindertimeobjects.SetActive(false);
			Time.timeScale = 1;
		}
		
		if(PlayerPrefs.GetInt("GameMode",0) == 2)
		{
			Time.timeScale = 1;
			Timermodeobject.SetActive(true);
			cylindertimeobjects.SetActive(true);
			Debug.Log("Mode two is selected yra");
		}
		
		pausepanel.SetActive(false);
		completepanel.SetActive(false);
		failpanel.SetActive(false);

		
		
		
	}
	
	/// <summary>
	/// Formats whole seconds as zero-padded minutes and seconds. For example, 75 splits into 1 and
	/// 15 and gives "01:15", and 605 gives "10:05".
	/// </summary>
	public string GetTimeString(int timeTkn)
	{
		int timemin = timeTkn / 60;
		int timesec = timeTkn % 60;
		
		
		if( timesec < 10 && timemin < 10)
		{
			timeString = "0" + timemin.ToString() + ":0" + timesec.ToString();
		}
		
		else if( timesec > 9 && timemin < 10)
		{
			timeString = "0" + timemin.ToString() + ":" + timesec.ToString();
		}
		
		else if( timesec < 10 && timemin > 9)
		{
			timeString = timemin.ToString() + ":0" + timesec.ToString();
		}
		
		else
		{
			timeString = timemin.ToString() + ":" + timesec.ToString();
		}
		
		
		
		return timeString;
	}

	
	/// <summary>
	/// In mode 2 the next Update then sees zero and triggers failure, unless the level is already
	/// complete.
	/// </summary>
	public void onstoptimer()
	{
		timermain = 0;
	}

	public void okbtnplayinstrcutn()
	{
		instructionpanel.SetActive(false);
		Time.timeScale = 1;

	}
	public void onnext()
	{
		Time.timeScale = 1;
		Application.LoadLevel("ModeLevels");
	}
	public void onlevelcomplteinvoke()
	{
		
		// Invoke delays run on scaled time, so changes to Time.timeScale stretch this wait.
		Invoke("onlevelcomplete",4);
		
	}
	public void onlevelcomplete()
	{
		if(showadscomplete == true)
		{
			AdsManager.Instance.ShowUnityAdd();
			showadscomplete = false;
		}
		// Progress rises by one only when the played level is beyond the stored count. With
		// Unlocked1 at 3, finishing level 4 stores 4, and replaying level 2 changes nothing.
		if(PlayerPrefs.GetInt("GameMode")==1)
		{
			if(levelselection.levelselected > PlayerPrefs.GetInt("Unlocked1") )
			{

				PlayerPrefs.SetInt("Unlocked1",PlayerPrefs.GetInt("Unlocked1")+1);
			}
			
			
			
		}
		else if(PlayerPrefs.GetInt("GameMode")==2)
		{
			if(levelselection.levelselected > PlayerPrefs.GetInt("Unlocked2") )
			{
				
				PlayerPrefs.SetInt("Unlocked2",PlayerPrefs.GetInt("Unlocked2")+1);
			}
			
		}
		
		completepanel.SetActive(true);
		Time.timeScale = 0.5f;
		
	}
	
	public void onlevelfailinvoke()
	{
		if(showadsfail == true)
		{
			AdsManager.Instance.ShowUnityAdd();
			showadsfail = false;
		}
		failpanel.SetActive(true);
		

		Time.timeScale = 0.00001f;
		
	}
	public void onlevelfail()
	{
		
		
		
	}
	
	public void onrestart()
	{
		AdsManager.Instance.ShowInterstitial();
		// Time.timeScale persists across scene loads, so it is reset to 1 before reloading.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void onmainmenu()
	{
		AdsManager.Instance.ShowInterstitial();
		Application.LoadLevel("Mainmenu");
		Time.timeScale = 1;
	}
	
	public void onpause()
	{
		AdsManager.Instance.ShowUnityAdd();
		pausepanel.SetActive(true);
		Time.timeScale = 0.00001f;
	}
	
	public void onresume()
	{
		pausepanel.SetActive(false);
		Time.timeScale = 1;
		
	}
	void Update () 
	{
		
		if(PlayerPrefs.GetInt("GameMode",0) == 2 && collisionlvlcomplete.levelcompltebool == false)
		{
			timermain-= Time.deltaTime;
		}
		
		
		if(PlayerPrefs.GetInt("GameMode",0) == 2)
		{
			if (timermain <= 0 && collisionlvlcomplete.levelcompltebool == false)
			{
				Invoke("onlevelfailinvoke",0.2f);
				onlevelfail();
				
				// Pushing the timer far above zero stops this check from firing again next frame
				// and queuing more fail calls.
				timermain = 10000;
			}
		}
		timermaintext.text = string.Format("{00:00}",timermain);
		// The cast truncates, so 14.7 seconds left shows "00:14".
		timermaintext.text = GetTimeString((int)timermain);
	
	}
}
