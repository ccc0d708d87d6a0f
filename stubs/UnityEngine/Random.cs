// Stand-in for the Unity engine (UnityEngine): Random, seedable (System.Random underneath) so runs repeat.
namespace UnityEngine
{
	public sealed class Random
	{
		static System.Random generator = new System.Random(0);

		/// <summary>Restarts the sequence; Engine.Reset seeds with 0.</summary>
		internal static void Seed(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>0..1, both ends included.</summary>
		public static float value
		{
			get { return (float)(generator.Next(0, 16777217) / 16777216.0); }
		}

		/// <summary>min..max, both ends included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		/// <summary>min..max-1: max is excluded; min when the two are equal.</summary>
		public static int Range(int min, int max)
		{
			if (max > min)
				return min + generator.Next(max - min);
			if (max < min)
				return min - generator.Next(min - max);
			return min;
		}
	}
}
