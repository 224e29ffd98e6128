/*
 * Every 0.2 seconds, switches the tk2dSprite's alpha between 0 and 1, keeping its RGB.
 */
using UnityEngine;

public class BlinkEffect : MonoBehaviour {

	float timer;
	
	void Update () {
		timer+=Time.deltaTime;
		if(timer>=0.2f)
		{
			timer=0;
			Color color=GetComponent<tk2dSprite>().color;
			GetComponent<tk2dSprite>().color=new Color(color.r,color.g,color.b,color.a>0 ? 0f : 1f);
		}
	}
}
