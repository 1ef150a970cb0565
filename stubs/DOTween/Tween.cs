// Stand-in for DOTween (namespace DG.Tweening): tweens that advance with the frame loop. The
// first tween creates a hidden runner object whose Update moves every playing tween by
// Time.deltaTime: it reads its start value on its first step, eases towards the end value
// (DOTween's default OutQuad) and, at the end, sets the end value, fires OnComplete and is gone.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float duration, elapsed;
        internal bool started;
        internal object target;
        internal TweenCallback onComplete;

        internal abstract void Begin();
        internal abstract void Apply(float t);

        // One frame of play; true when the tween has ended.
        internal bool Step(float dt)
        {
            if (target is UnityEngine.Object o && o == null) return true;
            if (!started) { started = true; Begin(); }
            elapsed += dt;
            float t = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
            Apply(1f - (1f - t) * (1f - t));
            if (t < 1f) return false;
            onComplete?.Invoke();
            return true;
        }
    }

    public class Tweener : Tween
    {
        readonly DOGetter<Vector3> m_getter;
        readonly DOSetter<Vector3> m_setter;
        readonly Vector3 m_end;
        Vector3 m_start;

        internal Tweener(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            m_getter = getter;
            m_setter = setter;
            m_end = endValue;
            this.duration = duration;
        }

        internal override void Begin() => m_start = m_getter();
        internal override void Apply(float t) => m_setter(m_start + (m_end - m_start) * t);
    }

    public static class DOTween
    {
        static readonly List<Tween> s_tweens = new List<Tween>();
        static Runner s_runner;

        static DOTween() { Engine.onReset += () => { s_tweens.Clear(); s_runner = null; }; }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) =>
            Play(new Tweener(getter, setter, endValue, duration));

        internal static T Play<T>(T tween) where T : Tween
        {
            if (s_runner == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_runner = go.AddComponent<Runner>();
            }
            s_tweens.Add(tween);
            return tween;
        }

        sealed class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (var t in s_tweens.ToArray())
                {
                    bool done;
                    try { done = t.Step(Time.deltaTime); }
                    catch (Exception e) { Debug.LogException(e); done = true; }
                    if (done) s_tweens.Remove(t);
                }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            var t = new Tweener(() => target.localPosition, v => target.localPosition = v, endValue, duration) { target = target };
            return DOTween.Play(t);
        }
    }
}
