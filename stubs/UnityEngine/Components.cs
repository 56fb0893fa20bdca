// Stand-in for the Unity engine: the built-in components and assets that src/ uses (audio, physics, camera, sky) and the
// UI's Text and Button. None renders, plays or simulates anything; each holds what the scripts set and read.
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		internal bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
	}

	public class Collider : Component
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first enabled Camera on an active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				return Engine.objects.Where(go => go.tag == "MainCamera" && go.activeInHierarchy)
					.Select(go => go.GetComponent<Camera>()).FirstOrDefault(camera => camera != null && camera.enabled);
			}
		}
	}

	public class Skybox : Behaviour
	{
		public Material material;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SocialPlatforms
{
}
