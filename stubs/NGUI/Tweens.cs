// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenPosition): linear from/to over duration after a delay, then onFinished and off.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public static UITweener current;
	public float delay;
	public float duration = 1f;
	public bool ignoreTimeScale = true;
	public bool useFixedUpdate;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool mForward = true;
	bool mStarted;
	float mFactor;
	float mWait;

	public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); OnUpdate(mFactor, false); } }

	protected abstract void OnUpdate(float factor, bool isFinished);

	void Update() { if (!useFixedUpdate) Step(ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime); }
	void FixedUpdate() { if (useFixedUpdate) Step(Time.fixedDeltaTime); }

	void Step(float dt)
	{
		if (!mStarted) { mStarted = true; mWait = delay; }
		if (mWait > 0f)
		{
			mWait -= dt;
			if (mWait > 0f) return;
			dt = -mWait;
			mWait = 0f;
		}
		float d = duration > 0f ? dt / duration : 1f;
		mFactor = Mathf.Clamp01(mFactor + (mForward ? d : -d));
		bool done = mForward ? mFactor >= 1f : mFactor <= 0f;
		OnUpdate(mFactor, done);
		if (!done) return;
		mStarted = false;
		enabled = false;
		UITweener prev = current;
		current = this;
		try { EventDelegate.Execute(onFinished); }
		finally { current = prev; }
	}

	public void Play(bool forward) { mForward = forward; enabled = true; }
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }
	public void ResetToBeginning() { mStarted = false; mFactor = mForward ? 0f : 1f; OnUpdate(mFactor, false); }
	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

	/// <summary>
	/// A duration of zero or less ends the tween here only on its first step, a frame later and
	/// after any delay, which also runs onFinished; NGUI's Begin instead samples the end value at
	/// once and disables the tween.
	/// </summary>
	public static T Begin<T>(GameObject go, float duration, float delay = 0f) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		UITweener t = comp;
		t.mStarted = false;
		t.mForward = true;
		t.mFactor = 0f;
		t.duration = duration;
		t.delay = delay;
		t.enabled = true;
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	[SerializeField] float mAlpha = 1f;

	// The alpha of the widget on the object (held here when it has none).
	public float value
	{
		get { UIRect r = GetComponent<UIRect>(); return r != null ? r.alpha : mAlpha; }
		set { UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = value; else mAlpha = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = from + (to - from) * factor; }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay = 0f)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration, delay);
		comp.from = comp.value;
		comp.to = alpha;
		return comp;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}
