namespace AnimationOrTween
{
	/// <summary>
	/// Activation direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The sign encodes the direction and zero means toggle.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
