/*
 * Follows Direction's signs, -1 for reverse and 1 for forward; zero, which never disables, is the
 * default.
 */
namespace AnimationOrTween
{
	/// <summary>
	/// Condition to disable target objects on tween finish.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
