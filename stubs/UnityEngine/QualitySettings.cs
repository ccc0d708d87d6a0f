// Stand-in for the Unity engine (UnityEngine): QualitySettings and the Unity 4 QualityLevel enum, kept as data.
namespace UnityEngine
{
	public enum QualityLevel
	{
		Fastest = 0,
		Fast = 1,
		Simple = 2,
		Good = 3,
		Beautiful = 4,
		Fantastic = 5
	}

	public sealed class QualitySettings : Object
	{
		/// <summary>Fantastic until set.</summary>
		public static QualityLevel currentLevel { get; set; } = QualityLevel.Fantastic;

		/// <summary>Engine.Reset: back to Fantastic.</summary>
		internal static void ResetState()
		{
			currentLevel = QualityLevel.Fantastic;
		}

		public static int GetQualityLevel()
		{
			return (int)currentLevel;
		}
	}
}
