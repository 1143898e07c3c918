// Stand-in for DOTween and DOTween Pro's spiral plugin (DG.Tweening): only what src/DG/Tweening/DOTweenProShortcuts.cs calls. A tween starts on the next frame and moves its value each frame over its duration in scaled time.
using System;
using System.Collections;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public enum SpiralMode
    {
        Expand,
        ExpandThenContract
    }

    public abstract class Tween
    {
        internal object target;
    }

    public abstract class Tweener : Tween
    {
    }

    public static class DOTween
    {
        public static TweenerCore<T1, T2, TPlugOptions> To<T1, T2, TPlugOptions>(ABSTweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
            where TPlugOptions : struct, IPlugOptions
        {
            TweenerCore<T1, T2, TPlugOptions> t = new TweenerCore<T1, T2, TPlugOptions>(plugin, getter, setter, endValue, duration);
            // In this stub the tween runs as a coroutine on PluginRunner and nothing here can
            // kill, pause or rewind it before its duration ends, unlike DOTween, whose tweens can
            // be killed, paused and rewound.
            PluginRunner.Ins.StartCoroutine(t.Run());
            return t;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct, IPlugOptions
    {
        public TPlugOptions plugOptions;
        readonly ABSTweenPlugin<T1, T2, TPlugOptions> plugin;
        readonly DOGetter<T1> getter;
        readonly DOSetter<T1> setter;
        readonly T2 endValue;
        readonly float duration;

        internal TweenerCore(ABSTweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
        {
            this.plugin = plugin;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
        }

        // Waits one frame so that the options the caller sets after DOTween.To are in place.
        internal IEnumerator Run()
        {
            yield return null;
            T1 start = getter();
            float elapsed = 0;
            while (true)
            {
                elapsed = Math.Min(elapsed + Time.deltaTime, duration);
                setter(plugin.Evaluate(plugOptions, start, endValue, duration, elapsed));
                if (elapsed >= duration)
                    yield break;
                yield return null;
            }
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public interface IPlugOptions
    {
    }
}

namespace DG.Tweening.Plugins.Core
{
    public abstract class ABSTweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct, IPlugOptions
    {
        internal abstract T1 Evaluate(TPlugOptions options, T1 startValue, T2 endValue, float duration, float elapsed);
    }
}

namespace DG.Tweening.Plugins
{
    public struct SpiralOptions : IPlugOptions
    {
        public float depth;
        public float frequency;
        public float speed;
        public SpiralMode mode;
        public bool snapping;
    }

    // Circles around the axis given as end value: the radius grows with speed (and shrinks again in the second half for ExpandThenContract), the angle turns with frequency, and the position moves along the axis by depth over the whole tween.
    public class SpiralPlugin : ABSTweenPlugin<Vector3, Vector3, SpiralOptions>
    {
        static SpiralPlugin shared;

        public SpiralPlugin()
        {
            shared = this;
        }

        public static SpiralPlugin Get()
        {
            return shared ?? new SpiralPlugin();
        }

        internal override Vector3 Evaluate(SpiralOptions o, Vector3 start, Vector3 axis, float duration, float elapsed)
        {
            Vector3 a = axis.normalized;
            Vector3 side = Math.Abs(a.y) < 0.99f ? new Vector3(0, 1, 0) : new Vector3(1, 0, 0);
            Vector3 u = Cross(a, side).normalized;
            Vector3 w = Cross(a, u);
            float p = duration > 0 ? elapsed / duration : 1;
            float time = o.mode == SpiralMode.ExpandThenContract && p > 0.5f ? duration - elapsed : elapsed;
            float radius = o.speed * time;
            float angle = o.frequency * elapsed;
            Vector3 pos = start + (u * MathF.Cos(angle) + w * MathF.Sin(angle)) * radius + a * (o.depth * p);
            return o.snapping ? new Vector3(MathF.Round(pos.x), MathF.Round(pos.y), MathF.Round(pos.z)) : pos;
        }

        static Vector3 Cross(Vector3 l, Vector3 r)
        {
            return new Vector3(l.y * r.z - l.z * r.y, l.z * r.x - l.x * r.z, l.x * r.y - l.y * r.x);
        }
    }
}
