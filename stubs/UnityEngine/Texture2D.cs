// Stand-in for the Unity engine (UnityEngine): Texture2D, a texture whose pixels are kept in memory.
namespace UnityEngine
{
	public sealed class Texture2D : Texture
	{
		readonly int pixelWidth;
		readonly int pixelHeight;
		readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixelWidth = width;
			pixelHeight = height;
			pixels = new Color[width * height];
		}

		/// <summary>Coordinates outside the texture are clamped to its edge.</summary>
		public void SetPixel(int x, int y, Color color)
		{
			if (pixels.Length == 0)
				return;
			pixels[Index(x, y)] = color;
		}

		int Index(int x, int y)
		{
			x = Mathf.Clamp(x, 0, pixelWidth - 1);
			y = Mathf.Clamp(y, 0, pixelHeight - 1);
			return y * pixelWidth + x;
		}

		/// <summary>Uploads nothing: the pixels are already where GetPixel reads them.</summary>
		public void Apply()
		{
		}
	}
}
