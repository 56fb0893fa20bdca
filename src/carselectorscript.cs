/*
 * Buys the car the showroom is showing, paid from the stored highscores balance, and shows that
 * balance. Start reads the balance and then tries a purchase straight away. onopencars takes the
 * price from carshowroom.carindex. When the balance is above the price, it subtracts the price,
 * saves the balance and a car<index>purchased flag of 1, and switches the showroom to its Play
 * button.
 */
using UnityEngine;
using UnityEngine.UI;
public class carselectorscript : MonoBehaviour {
	public Text score;
	float highScores;
	void Start () {
		highScores = PlayerPrefs.GetFloat ("highscores", 0);
		onopencars ();
	}
	public void onopencars()
	{
		// Car 0 costs nothing, so nothing is charged, and an index outside 0 to 3 also does
		// nothing.
		switch (carshowroom.carindex) {

		case 0:
			break;

		case 1:

			highScores = PlayerPrefs.GetFloat ("highscores", 0);
			// The test is strictly greater: a balance of exactly 4500 buys nothing, while 5000
			// buys the car and leaves 500.
			if (highScores > 4500)
			{
				highScores = highScores - 4500;
				PlayerPrefs.SetFloat ("highscores", highScores);
				PlayerPrefs.SetInt ("car" + carshowroom.carindex + "purchased", 1);
				carshowroom.Instance.Playbtn.SetActive (true);
				carshowroom.Instance.buybtn.SetActive (false);
				carshowroom.Instance.lockbtn.SetActive (false);

			}
			break;

		case 2:

			highScores = PlayerPrefs.GetFloat ("highscores", 0);
			if (highScores > 6500)
			{
				highScores = highScores - 6500;
				PlayerPrefs.SetFloat ("highscores", highScores);
				PlayerPrefs.SetInt ("car" + carshowroom.carindex + "purchased", 1);
				carshowroom.Instance.Playbtn.SetActive (true);
				carshowroom.Instance.buybtn.SetActive (false);
				carshowroom.Instance.lockbtn.SetActive (false);


			}
			break;

		case 3:

			highScores = PlayerPrefs.GetFloat ("highscores", 0);
			if (highScores > 8500)
			{
				highScores = highScores - 8500;
				PlayerPrefs.SetFloat ("highscores", highScores);
				PlayerPrefs.SetInt ("car" + carshowroom.carindex + "purchased", 1);
				carshowroom.Instance.Playbtn.SetActive (true);
				carshowroom.Instance.buybtn.SetActive (false);
				carshowroom.Instance.lockbtn.SetActive (false);


			}
			break;

		}
	}

	void Update () {
		// Shows highScores, which drops after a purchase, while the showroom label keeps its own copy.
		score.text = highScores.ToString ("f0");
	}
}
