/*
 * Reverse and Forward are signed opposites, and Toggle at zero is the default value.
 */
namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the active tween will take.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
