/*
 * Polls the Escape key each frame; exit() quits the application.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

    void Start() {
	
	}

    void Update()
    {
	    if (Input.GetKeyUp(KeyCode.Escape))
	    {
	    }

    }

	void exit()
	{
		Application.Quit ();
	}
}
