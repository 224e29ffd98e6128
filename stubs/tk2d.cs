// Small working replacement for 2D Toolkit (tk2d), written for this project from its callers: not tk2d's code.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
}

// a click while enabled sends messageName to targetObject
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled) targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteAnimationClip
{
	public float length;
	public bool loops;
}

// a clip that does not loop calls AnimationCompleted when it ends
public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
	public bool playAutomatically;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public bool Playing { get; private set; }
	float clipTime;

	void Start()
	{
		if (playAutomatically) Play();
	}

	public void Play()
	{
		Playing = true;
		clipTime = 0;
	}

	public void Stop()
	{
		Playing = false;
	}

	void Update()
	{
		if (!Playing) return;
		clipTime += Time.deltaTime;
		if (clip.loops || clipTime < clip.length) return;
		Playing = false;
		if (AnimationCompleted != null) AnimationCompleted(this, clip);
	}
}

public class tk2dTextMesh : MonoBehaviour { }
