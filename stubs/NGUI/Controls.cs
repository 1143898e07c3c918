// Stand-in for NGUI's controls (UIButton, UIEventTrigger, sliders, UIInput, UIPopupList) and Localization: they hold their state and run their EventDelegates.
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer
{
	public GameObject tweenTarget;
}

public class UIButton : UIButtonColor
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();
	[SerializeField] Sprite mNormalSprite2D;

	// The sprite shown in the normal state: it goes to the target's UI2DSprite.
	public Sprite normalSprite2D
	{
		get { return mNormalSprite2D; }
		set
		{
			mNormalSprite2D = value;
			UI2DSprite s = (tweenTarget != null ? tweenTarget : gameObject).GetComponent<UI2DSprite>();
			if (s != null) s.sprite2D = value;
		}
	}

	// Sent by a click on the object.
	void OnClick()
	{
		if (!enabled) return;
		UIButton prev = current;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = prev; }
	}
}

// Runs its EventDelegates when a touch goes down on the object (onPress) and comes up (onRelease).
public class UIEventTrigger : MonoBehaviour
{
	public static UIEventTrigger current;
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public List<EventDelegate> onRelease = new List<EventDelegate>();

	// Sent by a touch going down (true) or up (false) on the object.
	void OnPress(bool pressed)
	{
		if (!enabled) return;
		UIEventTrigger prev = current;
		current = this;
		try { EventDelegate.Execute(pressed ? onPress : onRelease); }
		finally { current = prev; }
	}
}

public class UIProgressBar : UIWidgetContainer
{
	public static UIProgressBar current;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] protected float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue) return;
			mValue = v;
			UIProgressBar prev = current;
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = prev; }
		}
	}
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UISlider { }

public class UIInput : MonoBehaviour
{
	[SerializeField] string mValue = "";
	public string value { get { return mValue; } set { mValue = value ?? ""; } }
}

public class UIPopupList : UIWidgetContainer
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	[SerializeField] string mSelectedItem;

	public string value
	{
		get { return mSelectedItem; }
		set
		{
			if (mSelectedItem == value) return;
			mSelectedItem = value;
			UIPopupList prev = current;
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = prev; }
		}
	}

	public void Clear() { items.Clear(); }
}

// Languages come from no localization data here: knownLanguages stays empty unless set; a change of language is recorded.
public static class Localization
{
	public static string[] knownLanguages;
	public static string language { get; set; }
}
