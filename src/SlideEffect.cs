/*
 * Rotates its object on one named axis after a half-second delay, then removes itself. All
 * instances share the static isSlideEffectDone, which goes false when any slide starts and true
 * again when rotateDone runs.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
	// Variables
	float angle;
	float time;
	float speed;
	string axis;

	// Variable Initialzation, called right after AddComponent (the engine runs no parameterized constructor)
	public void init (float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	
	public static bool isSlideEffectDone = true;

	void Start ()
	{
		StartCoroutine (slideEffect (angle, time, speed, axis));
	}

	IEnumerator slideEffect (float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		// The axis value is used as the iTween key, so it has to be a key that RotateTo accepts,
		// such as "x", "y" or "z".
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds (time);
		Destroy (gameObject.GetComponent<SlideEffect> ());
	}

	public static void rotateDone ()
	{
		isSlideEffectDone = true;
	}
	
	~SlideEffect ()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
