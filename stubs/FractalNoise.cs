// Stand-in for the FractalNoise class that SmoothRandom uses: hybrid multifractal noise over a small 2D gradient noise of
// its own, written from its caller.
using System;
using System.Linq;
using UnityEngine;

public class FractalNoise
{
	static readonly int[] permutation = Shuffled();
	readonly float[] exponents;
	readonly float lacunarity;
	readonly float octaves;

	/// <summary>
	/// h: how fast the octaves' weights fall; lacunarity: the step in frequency between octaves.
	/// </summary>
	public FractalNoise(float h, float lacunarity, float octaves)
	{
		this.lacunarity = lacunarity;
		this.octaves = octaves;
		exponents = Enumerable.Range(0, (int)octaves + 1).Select(i => (float)Math.Pow(lacunarity, -i * h)).ToArray();
	}

	/// <summary>
	/// Each octave is weighted by the ones below it, so rough places grow rougher and smooth ones stay smooth.
	/// </summary>
	public float HybridMultifractal(float x, float y, float offset)
	{
		float result = (Noise(x, y) + offset) * exponents[0];
		float weight = result;
		int i;
		for (i = 1; i < (int)octaves; i++)
		{
			x *= lacunarity;
			y *= lacunarity;
			weight = Math.Min(weight, 1);
			float signal = (Noise(x, y) + offset) * exponents[i];
			result += weight * signal;
			weight *= signal;
		}
		float remainder = octaves - (int)octaves;
		if (remainder != 0)
		{
			result += remainder * Noise(x * lacunarity, y * lacunarity) * exponents[i];
		}
		return result;
	}

	static int[] Shuffled()
	{
		var values = Enumerable.Range(0, 256).ToArray();
		new Random(1).Shuffle(values);
		return values;
	}

	/// <summary>
	/// Gradient noise: zero at each lattice point, blending the slopes of the four corners around (x, y).
	/// </summary>
	static float Noise(float x, float y)
	{
		int cellX = (int)Math.Floor(x), cellY = (int)Math.Floor(y);
		float dx = x - cellX, dy = y - cellY;
		float u = Fade(dx), v = Fade(dy);
		float bottom = Mathf.Lerp(Slope(cellX, cellY, dx, dy), Slope(cellX + 1, cellY, dx - 1, dy), u);
		float top = Mathf.Lerp(Slope(cellX, cellY + 1, dx, dy - 1), Slope(cellX + 1, cellY + 1, dx - 1, dy - 1), u);
		return Mathf.Lerp(bottom, top, v);
	}

	static float Slope(int cellX, int cellY, float dx, float dy)
	{
		double angle = permutation[(permutation[cellX & 255] + cellY) & 255] * Math.PI / 128;
		return (float)(Math.Cos(angle) * dx + Math.Sin(angle) * dy);
	}

	static float Fade(float t)
	{
		return t * t * t * (t * (t * 6 - 15) + 10);
	}
}
