// Stand-in for NGUI's sprite animations (UI2DSpriteAnimation, UISpriteAnimation): frames advance at their rate (backwards when negative), off at the end when not looping.
using UnityEngine;

public class UI2DSpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public bool ignoreTimeScale = true;
	public bool loop = true;
	public Sprite[] frames;
	public int frameIndex;
	float mTime;

	public bool isPlaying { get { return enabled; } }
	public void Play() { enabled = true; }
	public void Pause() { enabled = false; }
	public void ResetToBeginning() { mTime = 0f; frameIndex = framesPerSecond < 0 && frames != null ? frames.Length - 1 : 0; Show(); }

	void Update()
	{
		if (frames == null || frames.Length == 0) return;
		if (framesPerSecond != 0)
		{
			int dir = framesPerSecond > 0 ? 1 : -1, end = dir > 0 ? frames.Length - 1 : 0;
			float step = 1f / (framesPerSecond * dir);
			mTime += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
			while (mTime >= step && enabled)
			{
				mTime -= step;
				if (frameIndex == end && !loop) { enabled = false; break; }
				frameIndex = frameIndex == end || frameIndex < 0 || frameIndex >= frames.Length ? frames.Length - 1 - end : frameIndex + dir;
				if (frameIndex == end && !loop) enabled = false;
			}
			if (!enabled) mTime = 0f;
		}
		Show();
	}

	void Show()
	{
		// Only a UI2DSprite on this object receives the frame. NGUI's UI2DSpriteAnimation also
		// updates a SpriteRenderer, but this stub leaves one unchanged.
		UI2DSprite s = GetComponent<UI2DSprite>();
		if (s != null && frames != null && frameIndex >= 0 && frameIndex < frames.Length) s.sprite2D = frames[frameIndex];
	}
}

// Without an atlas there are no frames to show: it holds its state.
public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public bool loop = true;
	public int frameIndex;
	[SerializeField] string mPrefix = "";

	public string namePrefix { get { return mPrefix; } set { if (mPrefix != value) { mPrefix = value; frameIndex = 0; } } }
	public bool isPlaying { get { return enabled; } }
	public void Play() { enabled = true; }
	public void Pause() { enabled = false; }
	public void ResetToBeginning() { frameIndex = 0; }
}
