/*
 * Runs the car showroom, where the static carindex chooses which car is shown. The price label and
 * the Play, Buy and Lock buttons show whether that car's car<index>purchased flag is 1. showNext
 * and showPrevious wrap the index, make only the chosen car active and refresh the buttons through
 * Carinfo. Other scripts reach the scene's showroom through Instance, which Awake sets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class carshowroom : MonoBehaviour {
	private static carshowroom instance;
	public GameObject[] Cars;
	public static int carindex;
	[SerializeField] Text price;
	[SerializeField] int[] carprice;
	public GameObject lockbtn;
	public GameObject Playbtn;
	public GameObject buybtn;
	public Text score;
	/// <summary>
	/// Read once in Start, so the label keeps that value after a purchase lowers the stored
	/// balance.
	/// </summary>
	float highScores;
	public static carshowroom Instance
	{
		get{ return instance; }
	}

	void Awake()
	{
		instance = this;
	}
	void Start () 
	{
		
		// Runs on every load of this scene, so the selection starts at car 0 each time.
		carindex = 0;
		highScores = PlayerPrefs.GetFloat ("highscores", 0);
		lockbtn.SetActive (false);
		buybtn.SetActive (false);
		Carinfo ();
	}
	public void ButtonClick(string btnname)
	{

	}

	/// <summary>
	/// The prices here are display text only; carselectorscript holds the amounts it charges.
	/// </summary>
	void Carinfo()
	{
		switch (carindex) {
		case 0:
			price.text = "Free";

			if (PlayerPrefs.GetInt ("carpurchased", 0) >= 0) {
				Playbtn.SetActive (true);
				lockbtn.SetActive (false);
				buybtn.SetActive (false);
			}
			break;
		case 1:
			price.text = "4500";
			if (PlayerPrefs.GetInt ("car1purchased", 0) == 1) {
				Playbtn.SetActive (true);
				lockbtn.SetActive (false);
				buybtn.SetActive (false);
			} else {
				Playbtn.SetActive (false);
				lockbtn.SetActive (true);
				buybtn.SetActive (true);
			}
			break;
		case 2:
			price.text = "6500";
			if (PlayerPrefs.GetInt ("car2purchased", 0) == 1) {
				Playbtn.SetActive (true);
				lockbtn.SetActive (false);
				buybtn.SetActive (false);
			} else {
				Playbtn.SetActive (false);
				lockbtn.SetActive (true);
				buybtn.SetActive (true);
			}
			break;
		case 3:
			price.text = "8500";
			if (PlayerPrefs.GetInt ("car3purchased", 0) == 1) {
				Playbtn.SetActive (true);
				lockbtn.SetActive (false);
				buybtn.SetActive (false);
			} else {
				Playbtn.SetActive (false);
				lockbtn.SetActive (true);
				buybtn.SetActive (true);
			}
			break;
		}

	}

	public void showNext()
	{
		carindex++;
		print (carindex);

		// Wraps past the last car: with 4 cars, index 4 becomes 0.
		if (carindex > Cars.Length-1) {
			carindex = 0;
		}

		for(int i=0;i<=Cars.Length-1;i++)
		{
			Cars [i].SetActive (false);
		}

		Cars[carindex].SetActive (true);
	   Carinfo ();
	}

	public void showPrevious()
	{
		carindex--;

		// Wraps below zero: with 4 cars, -1 becomes 3.
		if (carindex < 0)
		{
			carindex = Cars.Length-1;
		}

		for(int i=0;i<=Cars.Length-1;i++)
		{
			Cars [i].SetActive (false);
		}

		Cars[carindex].SetActive (true);
		Carinfo ();
}

	public void onplay()
	{
		AdsManager.Instance.ShowInterstitial ();
		Application.LoadLevel ("levelone");
		Time.timeScale = 1f;
	}

	public void onplayback()
	{
		Application.LoadLevel ("modelevels");
	}

	public void onbackfromcarselections()
	{
		 Application.LoadLevel ("modelevels");
	}

	void Update () {
		score.text = highScores.ToString ("f0");
	}
}
