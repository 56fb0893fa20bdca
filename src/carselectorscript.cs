using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Buys the car at carshowroom.carindex if the balance strictly exceeds its price, so an exact
/// balance is not enough.
/// </summary>
public class carselectorscript : MonoBehaviour {
	public Text score;
	float temp;
	void Start () {
		temp = PlayerPrefs.GetFloat ("highscores", 0);
		// Tries a purchase on open as well, but carindex is 0 in the showroom Start, so that call
		// changes nothing.
		onopencars ();
	}
	public void onopencars()
	{
		switch (carshowroom.carindex) {

		case 0:
			break;

		case 1:

			temp = PlayerPrefs.GetFloat ("highscores", 0);
			if (temp > 4500)
			{
				// Example: 5000 points buys car 1 and leaves 500 stored.
				temp = temp - 4500;
				PlayerPrefs.SetFloat ("highscores", temp);
				PlayerPrefs.SetInt ("car" + carshowroom.carindex + "purchased", 1);
				carshowroom.Instance.Playbtn.SetActive (true);
				carshowroom.Instance.buybtn.SetActive (false);
				carshowroom.Instance.lockbtn.SetActive (false);

			}
			break;

		case 2:

			temp = PlayerPrefs.GetFloat ("highscores", 0);
			if (temp > 6500)
			{
				temp = temp - 6500;
				PlayerPrefs.SetFloat ("highscores", temp);
				PlayerPrefs.SetInt ("car" + carshowroom.carindex + "purchased", 1);
				carshowroom.Instance.Playbtn.SetActive (true);
				carshowroom.Instance.buybtn.SetActive (false);
				carshowroom.Instance.lockbtn.SetActive (false);


			}
			break;

		case 3:

			temp = PlayerPrefs.GetFloat ("highscores", 0);
			if (temp > 8500)
			{
				temp = temp - 8500;
				PlayerPrefs.SetFloat ("highscores", temp);
				PlayerPrefs.SetInt ("car" + carshowroom.carindex + "purchased", 1);
				carshowroom.Instance.Playbtn.SetActive (true);
				carshowroom.Instance.buybtn.SetActive (false);
				carshowroom.Instance.lockbtn.SetActive (false);


			}
			break;

		}
	}

	void Update () {
		// Shows temp, which drops after a purchase, while the showroom label keeps its own copy.
		score.text = temp.ToString ("f0");
	}
}
