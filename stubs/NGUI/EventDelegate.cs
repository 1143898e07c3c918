// Stand-in for NGUI's EventDelegate: a call to a method by name (private too) on a MonoBehaviour, or to a callback, with parameters matched to the method's signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	[Serializable]
	public class Parameter
	{
		/// <summary>
		/// This holds only a plain value or an engine object. NGUI's EventDelegate.Parameter can
		/// also read a named field or property of its object, which this stub cannot do.
		/// </summary>
		[SerializeField] UnityEngine.Object mObj;
		object mValue;
		// An engine object is kept serialized, so a copy of the button points at the copied object.
		public object value { get { return mObj != null ? mObj : mValue; } set { mObj = value as UnityEngine.Object; mValue = value; } }
	}

	public delegate void Callback();

	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;
	[SerializeField] Parameter[] mParameters;
	Callback mCallback;
	MethodInfo mMethod;

	EventDelegate() { }
	public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; Cache(); }
	public EventDelegate(Callback call) { mCallback = call; }

	public MonoBehaviour target { get { return mTarget; } }
	public string methodName { get { return mMethodName; } }
	public Parameter[] parameters { get { Cache(); return mParameters; } }

	void Cache()
	{
		if (mMethod != null || mCallback != null || (object)mTarget == null || string.IsNullOrEmpty(mMethodName)) return;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = mTarget.GetType(); t != null && mMethod == null; t = t.BaseType)
			mMethod = t.GetMethods(flags).FirstOrDefault(m => m.Name == mMethodName);
		int n = mMethod == null ? 0 : mMethod.GetParameters().Length;
		if (mParameters != null && mParameters.Length == n) return;
		mParameters = new Parameter[n];
		for (int i = 0; i < n; i++) mParameters[i] = new Parameter();
	}

	public bool Execute()
	{
		if (mCallback != null) { mCallback(); return true; }
		if (mTarget == null) return false;
		Cache();
		if (mMethod == null) { Debug.LogWarning("EventDelegate: no method " + mMethodName + " on " + mTarget.GetType().Name); return false; }
		ParameterInfo[] ps = mMethod.GetParameters();
		object[] args = new object[ps.Length];
		for (int i = 0; i < ps.Length; i++) args[i] = Convert(mParameters[i] == null ? null : mParameters[i].value, ps[i].ParameterType);
		try { mMethod.Invoke(mMethod.IsStatic ? null : mTarget, args); }
		catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		return true;
	}

	static object Convert(object v, Type t)
	{
		if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
		if (t.IsInstanceOfType(v)) return v;
		if (t.IsEnum) return Enum.ToObject(t, v);
		return System.Convert.ChangeType(v, t);
	}

	bool Same(EventDelegate o)
	{
		if (mCallback != null || o.mCallback != null) return mCallback == o.mCallback;
		return (object)mTarget == (object)o.mTarget && mMethodName == o.mMethodName;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) if (d != null) d.Execute();
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null || ev == null || list.Any(d => d != null && d.Same(ev))) return;
		list.Add(ev);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return null;
		EventDelegate ev = new EventDelegate(callback);
		EventDelegate old = list.FirstOrDefault(d => d != null && d.Same(ev));
		if (old != null) return old;
		list.Add(ev);
		return ev;
	}
}
