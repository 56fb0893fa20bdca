/*
 * Supplies smooth, time-driven noise from one lazily created shared FractalNoise. GetVector3
 * samples it at three different offsets, giving a separate value per axis.
 */
using UnityEngine;

public class SmoothRandom
{
	static FractalNoise s_Noise;

	public static Vector3 GetVector3 (float speed)
	{
		// speed scales how fast time moves through the noise, so a speed of 0 always samples the
		// same point.
		float x = Time.time * 0.01f * speed;

		return new Vector3(Get().HybridMultifractal(x,15.73f,0),Get().HybridMultifractal(x,63.94f,0),Get().HybridMultifractal(x,0.2f,0));
	}
	
	public static float Get (float speed)
	{
		float x = Time.time * 0.01f * speed;
		
		return Get().HybridMultifractal(x*0.01f,15.7f, 0.65f);
	}
	
	static FractalNoise Get ()
	{
		if (s_Noise == null)
		{
			s_Noise = new FractalNoise(1.27f, 2.04f, 8.36f);
		}
		return s_Noise;
	}
}
