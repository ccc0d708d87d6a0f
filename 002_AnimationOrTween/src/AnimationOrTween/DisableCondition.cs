namespace AnimationOrTween
{
	/// <summary>
	/// Condition for the final disabled state of the object.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Zero keeps the object enabled; other values match the Direction that disables it.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
