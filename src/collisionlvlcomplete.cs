/*
 * Ends a level when the player-tagged object enters this trigger. It sets the static
 * levelcompltebool, plays the fire clip, adds 1000 to the stored highscores, tells Gamemanager the
 * level is complete, and turns on the particle object for levelselection.levelselected. Start
 * clears the static flag and score and hides all ten particle objects, so each scene load begins
 * with none shown.
 */
using UnityEngine;


public class collisionlvlcomplete : MonoBehaviour {
	public AudioClip levelcompltesound;
	public AudioSource soundsource;
	public AudioClip levelcompltesoundfire;
	public AudioSource soundsourcetwo;

	public GameObject particleslvlone;
	public GameObject particleslvltwo;
	public GameObject particleslvlthree;
	public GameObject particleslvlfour;
	public GameObject particleslvlfive;
	public GameObject particleslvlsix;
	public GameObject particleslvlseven;
	public GameObject particleslvleight;
	public GameObject particleslvlnine;
	public GameObject particleslvlten;
	public static bool levelcompltebool = false;
	public static float scores=0;
	float highScores;
	// Use this for initialization
	void Start () 
	{
		// FindGameObjectWithTag returns null when no object has the tag, and reading .name then
		// throws before the flags are reset.
		print (GameObject.FindGameObjectWithTag ("playernew").name);
		levelcompltebool = false;
		 
		highScores = PlayerPrefs.GetFloat ("highscores", 0);
		scores = 0;

		particleslvlone.SetActive (false);
		particleslvltwo.SetActive (false);
		particleslvlthree.SetActive (false);
		particleslvlfour.SetActive (false);
		particleslvlfive.SetActive (false);
		particleslvlsix.SetActive (false);
		particleslvlseven.SetActive (false);
		particleslvleight.SetActive (false);
		particleslvlnine.SetActive (false);
		particleslvlten.SetActive (false);
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "playernew") {
			levelcompltebool = true;

			soundsource.clip = levelcompltesoundfire;
			soundsource.Play ();
			// Destroy takes effect at the end of the frame, so the rest of this handler still
			// runs. The object is then gone, so the trigger cannot complete the level twice.
			Destroy (this.gameObject);
			// Adds to the value read in Start: with 2000 read then, 3000 is saved.
			highScores = highScores + 1000;
			PlayerPrefs.SetFloat ("highscores",highScores);
			Gamemanager.Instance.onlevelcomplteinvoke();
			// Levels 1 to 10 each turn on their own particle object; any other value turns on
			// none.
			if (levelselection.levelselected == 1) {
				particleslvlone.SetActive (true);
			} else if (levelselection.levelselected == 2) {
				particleslvltwo.SetActive (true);
			} else if (levelselection.levelselected == 3) {
				particleslvlthree.SetActive (true);
			} else if (levelselection.levelselected == 4) {
				particleslvlfour.SetActive (true);
			}
			else if(levelselection.levelselected == 5)
			{
				particleslvlfive.SetActive (true);
			}
			else if(levelselection.levelselected == 6)
			{
				particleslvlsix.SetActive (true);
			}
			else if(levelselection.levelselected == 7)
			{
				particleslvlseven.SetActive (true);
			}
			else if(levelselection.levelselected == 8)
			{
				particleslvleight.SetActive (true);
			}
			else if(levelselection.levelselected == 9)
			{
				particleslvlnine.SetActive (true);
			}
			else if(levelselection.levelselected == 10)
			{
				particleslvlten.SetActive (true);
			}
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
