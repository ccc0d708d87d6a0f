namespace AnimationOrTween
{
	/// <summary>
	/// Condition for the final (possibly) enabled state of the object.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero, the default, leaves the object's enabled state alone.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
