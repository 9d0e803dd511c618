// Stand-in for NGUI, the UI kit that the game's panels are built with: widgets, textures, labels,
// the progress bar, buttons, event triggers, drag and the tweens, with no drawing. The host sends
// the OnClick and OnPress messages that NGUI's touch handling would.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum AspectRatioSource
	{
		Free,
		BasedOnWidth,
		BasedOnHeight
	}

	public Color color = Color.white;
	protected int mWidth = 100;
	protected int mHeight = 100;
	AspectRatioSource mKeep;
	float aspectRatio = 1f;

	public float alpha
	{
		get { return color.a; }
		set { color.a = Math.Clamp(value, 0f, 1f); }
	}

	/// <summary>
	/// Keeps the current width to height ratio; setting width or height then sets the other.
	/// </summary>
	public AspectRatioSource keepAspectRatio
	{
		get { return mKeep; }
		set
		{
			mKeep = value;
			aspectRatio = (float)mWidth / mHeight;
		}
	}

	public int width
	{
		get { return mWidth; }
		set
		{
			mWidth = value;
			if (mKeep != AspectRatioSource.Free) mHeight = (int)Math.Round(value / aspectRatio);
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			mHeight = value;
			if (mKeep != AspectRatioSource.Free) mWidth = (int)Math.Round(value * aspectRatio);
		}
	}

	public virtual void MakePixelPerfect()
	{
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture;

	/// <summary>
	/// Sizes the widget to its texture.
	/// </summary>
	public override void MakePixelPerfect()
	{
		if (!mainTexture) return;
		mWidth = mainTexture.width;
		mHeight = mainTexture.height;
	}
}

public class UILabel : UIWidget
{
	public string text;
}

public class UIProgressBar : MonoBehaviour
{
	float mValue;

	public float value
	{
		get { return mValue; }
		set { mValue = Math.Clamp(value, 0f, 1f); }
	}
}

/// <summary>
/// A script's method by name, with the argument that it takes, if any.
/// </summary>
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;
	public object parameter;

	public EventDelegate(MonoBehaviour target, string methodName, object parameter = null)
	{
		this.target = target;
		this.methodName = methodName;
		this.parameter = parameter;
	}

	public void Execute()
	{
		if (!Engine.Call(target, methodName, parameter)) throw new MissingMethodException(target.GetType().Name, methodName);
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToList())
		{
			del.Execute();
		}
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public bool isEnabled = true;

	void OnClick()
	{
		if (enabled && isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public List<EventDelegate> onRelease = new List<EventDelegate>();

	void OnPress(bool isPressed)
	{
		EventDelegate.Execute(isPressed ? onPress : onRelease);
	}
}

/// <summary>
/// Only its enabled flag counts: the host drags what has one switched on.
/// </summary>
public class UIDragObject : MonoBehaviour
{
}

/// <summary>
/// Plays while enabled, over its duration in scaled time, and switches itself off at the end.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	protected float factor;
	int direction = 1;

	void Update()
	{
		factor = Math.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f);
		Apply(factor);
		if (factor == (direction > 0 ? 1f : 0f)) enabled = false;
	}

	public void PlayForward()
	{
		direction = 1;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1;
		enabled = true;
	}

	protected abstract void Apply(float f);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Apply(float f)
	{
		GetComponent<UIWidget>().alpha = from + (to - from) * f;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f);
	public Vector3 to = new Vector3(1f, 1f, 1f);

	protected override void Apply(float f)
	{
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float f)
	{
		transform.localEulerAngles = Vector3.Lerp(from, to, f);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float f)
	{
		transform.position = Vector3.Lerp(from, to, f);
	}

	/// <summary>
	/// Moves the object from where it is to the position, adding the tween where it is missing.
	/// </summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.position;
		tween.to = pos;
		tween.duration = duration;
		tween.factor = 0f;
		tween.PlayForward();
		return tween;
	}
}
