// Stand-in for the NGUI toolkit, not the toolkit itself: only the members that the project calls.
// Nothing is drawn and tweens do not animate; TweenPosition.Begin puts the object at its end.
using UnityEngine;

public class UIBasicSprite : MonoBehaviour
{
	public enum Flip
	{
		Nothing,
		Horizontally,
	}

	public Flip flip;
}

public class UITexture : UIBasicSprite
{
	// Kept as set, unclamped: the steps finish on alpha > 1.
	public float alpha = 1;
	public Texture mainTexture;
}

public class UIProgressBar : MonoBehaviour
{
	private float progress;

	public float value
	{
		get => progress;
		set => progress = System.Math.Clamp(value, 0f, 1f);
	}
}

public class UIDragObject : MonoBehaviour
{
}

public class UITweener : MonoBehaviour
{
	public void PlayForward()
	{
	}

	public void ResetToBeginning()
	{
	}
}

public class TweenPosition : UITweener
{
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		if (worldSpace)
		{
			go.transform.position = pos;
		}
		else
		{
			go.transform.localPosition = pos;
		}
		tween.PlayForward();
		return tween;
	}
}

public class TweenRotation : UITweener
{
}

public class TweenScale : UITweener
{
}

public class TweenAlpha : UITweener
{
}
