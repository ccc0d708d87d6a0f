namespace AnimationOrTween
{
	/// <summary>
	/// Condition for the final disabled state of the object.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Minus one keeps the object enabled; other values match the Direction that disables it.
		/// </summary>
		DoNotDisable = -1,
		DisableAfterReverse = 0,
		DisableAfterForward = 1,
	}
}
