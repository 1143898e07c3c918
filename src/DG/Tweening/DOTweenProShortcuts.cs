/*
 * Adds spiral-motion tween shortcuts for Transform and Rigidbody on top of DOTween. The static
 * constructor creates a SpiralPlugin instance before either shortcut first runs. Each shortcut
 * first replaces a zero speed and a missing or zero axis with defaults. It then builds a tweener
 * with DOTween.To from the plugin, a getter and setter for the target's position, the axis as end
 * value, and the duration, and tags the tweener with the target. Finally it copies the spin
 * options into plugOptions and returns the tweener so callers can chain further settings.
 */
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;
namespace DG.Tweening
{
    /// <summary>
    /// Class that provides easy access to some DOTween static internal methods through shortcuts, and adds some more.
    /// Shortcuts are separated by target type: Transform, Rigidbody.
    /// </summary>
    public static class DOTweenProShortcuts
    {
        /// <summary>
        /// C# runs a static constructor once, before the first call to either DOSpiral overload, so
        /// the plugin object exists before SpiralPlugin.Get() is used.
        /// </summary>
        static DOTweenProShortcuts()
        {
            // Create Spiral plugin (which is not static, so it can't be auto-initialized,
            // meaning we have to create it to initialize it automatically on application boot)
            new DG.Tweening.Plugins.SpiralPlugin();
        }
        /// <summary>Tweens a Transform's local position towards the given values in a spiral way, using the given options.
        /// Editable in the inspector through <see cref="DG.Tweening.Plugins.SpiralOptions"/> (creates a SpiralTweener)</summary>
        /// <param name="axis">Spin axis (defaults to Vector3.forward)</param>
        /// <param name="mode">Spin mode</param>
        /// <param name="speed">Speed of the spin movement (higher value = faster movement) (default: 1)
        /// NOTE: in Full3D mode it's recommended to keep this value below 1</param>
        /// <param name="frequency">Spin frequency (higher value = more shaky spin) (default: 10)
        /// NOTE: in Full3D mode it's recommended to keep this value upwards from 20-30</param>
        /// <param name="depth">Extra distance covered during the whole spin tween (forwards or backwards depending on duration)</param>
        /// <param name="snapping">If TRUE uses snapping for rotations, which means the rotation will move in steps rather than being fluid.
        /// Although this looks painfully stuttery and should be avoided in 3D movement, it's sometimes useful in elastic movements.</param>
        public static Tweener DOSpiral(this Transform target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand,
            float speed = 1, float frequency = 10, float depth = 0, bool snapping = false)
        {
            // A speed of zero, or one Mathf.Approximately treats as zero, becomes 1. Small
            // non-zero and negative speeds pass through unchanged.
            if (Mathf.Approximately(speed, 0)) speed = 1;
            // A null axis and Vector3.zero both fall back to Vector3.forward. The chosen axis is
            // then passed as the tween's end value rather than a separate option.
            if (axis == null || axis.Value == Vector3.zero) axis = Vector3.forward;
            // Reads and writes localPosition, so the spiral is measured relative to the parent.
            // SetTarget lets DOTween calls that take a target, such as Kill, find this tween.
            var t = DOTween.To(DG.Tweening.Plugins.SpiralPlugin.Get(),
                () => target.localPosition, x => target.localPosition = x,
                axis.Value, duration
            ).SetTarget(target);
            // The options go into the tweener's plugOptions one by one after creation. Any option
            // not set here keeps the value it had on the new tweener.
            t.plugOptions.mode = mode;
            t.plugOptions.speed = speed;
            t.plugOptions.frequency = frequency;
            t.plugOptions.depth = depth;
            t.plugOptions.snapping = snapping;
            return t;
        }

        /// <summary>Tweens a Rigidbody's position towards the given values in a spiral way, using the given options.
        /// Editable in the inspector through <see cref="DG.Tweening.Plugins.SpiralOptions"/> (creates a SpiralTweener)</summary>
        /// <param name="axis">Spin axis (defaults to Vector3.forward)</param>
        /// <param name="mode">Spin mode</param>
        /// <param name="speed">Speed of the spin movement (higher value = faster movement) (default: 1)
        /// NOTE: in Full3D mode it's recommended to keep this value below 1</param>
        /// <param name="frequency">Spin frequency (higher value = more shaky spin) (default: 10)
        /// NOTE: in Full3D mode it's recommended to keep this value upwards from 20-30</param>
        /// <param name="depth">Extra distance covered during the whole spin tween (forwards or backwards depending on duration)</param>
        /// <param name="snapping">If TRUE uses snapping for rotations, which means the rotation will move in steps rather than being fluid.
        /// Although this looks painfully stuttery and should be avoided in 3D movement, it's sometimes useful in elastic movements.</param>
        public static Tweener DOSpiral(this Rigidbody target, float duration, Vector3? axis = null, SpiralMode mode = SpiralMode.Expand,
            float speed = 1, float frequency = 10, float depth = 0, bool snapping = false)
        {
            // Same speed and axis fallbacks as the Transform overload.
            if (Mathf.Approximately(speed, 0)) speed = 1;
            if (axis == null || axis.Value == Vector3.zero) axis = Vector3.forward;
            // Reads the world position and writes through Rigidbody.MovePosition, so the body
            // moves through the physics system instead of having its Transform set directly.
            var t = DOTween.To(DG.Tweening.Plugins.SpiralPlugin.Get(), () => target.position, target.MovePosition, axis.Value, duration)
                .SetTarget(target);
            t.plugOptions.mode = mode;
            t.plugOptions.speed = speed;
            t.plugOptions.frequency = frequency;
            t.plugOptions.depth = depth;
            t.plugOptions.snapping = snapping;
            return t;
        }
    }
}
