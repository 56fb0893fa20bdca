/*
 * Schedules actions on GameObjects at Awake. For each Entry, the delay is waited out in a
 * coroutine, or passed to Destroy, and then the target is activated, deactivated or destroyed, or
 * the first loaded scene is reloaded.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Utility
{
	public class TimedObjectActivator : MonoBehaviour
	{
		public enum Action
		{
			Activate,
			Deactivate,
			Destroy,
			ReloadLevel,
			Call,
		}

		[System.Serializable]
	    public class Entry
		{
			public GameObject target;
			public Action action;
			public float delay;
		}

		[System.Serializable]
		public class Entries
		{
			public Entry[] entries;
		}

		public Entries entries = new Entries();

		private void Awake()
		{
			foreach (var entry in entries.entries)
			{
				// Entries whose action is Call match no case, so nothing is scheduled for them.
				switch (entry.action)
				{
					case Action.Activate:
						StartCoroutine(Activate(entry));
						break;

					case Action.Deactivate:
						StartCoroutine(Deactivate(entry));
						break;

					case Action.Destroy:
						Destroy(entry.target, entry.delay);
						break;

					case Action.ReloadLevel:
						StartCoroutine(ReloadLevel(entry));
						break;
				}
			}
		}

		private IEnumerator Activate(Entry entry)
		{
			// WaitForSeconds uses scaled time, so a lowered Time.timeScale lengthens the delay.
			yield return new WaitForSeconds(entry.delay);
			entry.target.SetActive(true);
		}

		private IEnumerator Deactivate(Entry entry)
		{
			yield return new WaitForSeconds(entry.delay);
			entry.target.SetActive(false);
		}

		private IEnumerator ReloadLevel(Entry entry)
		{
			yield return new WaitForSeconds(entry.delay);
			// Reloads the scene at index 0 among the currently loaded scenes.
			SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
		}
	}
}
