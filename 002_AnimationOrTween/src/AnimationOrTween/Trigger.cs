namespace AnimationOrTween
{
	/// <summary>
	/// What will trigger the animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Values are explicit, so stored numbers keep their meaning if entries get reordered.
		/// </summary>
		OnClick = 0,
		OnMouseOver = 1,
		OnMouseOut = 2,
		OnPress = 3,
		OnRelease = 4,
		OnHover = 5,
		OnDoubleClick = 6,
		OnSelect = 7,
		OnActivate = 8,
		OnDeactivate = 9,
		OnDragOver = 10,
		OnDragOut = 11,
		OnDragDrop = 12,
		OnPressTrue = 13,
	}
}
