/*
 * Zero, DoNothing, is what an unassigned field of this type holds.
 */
namespace AnimationOrTween
{
	/// <summary>
	/// Condition to enable target objects on tween start.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
