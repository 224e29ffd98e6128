using UnityEngine;

/// <summary>
/// Moves the bean panel under the shower and waits for one lever press. The water then runs for 3
/// s, the beans move on, and Next appears.
/// </summary>
public class ShowerBeanScene : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		//To move the beans from left to right in slow pace
		iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",0.9583011f,"y",-1.254788f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",this.gameObject));
		//To disable the liver button
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = false;
		for (int i = 1; i<=15; i++) {
			// These loops keep running until liverbtn pauses them.
			iTween.RotateTo (GameObject.Find ("gear" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));
		}
	}
	//To show the arrow on the shower button once the beans arrive
	void liverbtn()
	{
		//To add the down arrow to button
		downArrow (3.669335f, 1.31f);
		//To enable the shower button
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = true;
		//To stop the conveyor belt and the gears in the animation as soon as they reach till here
		GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		for (int i = 1; i<=15; i++) {
			// Pause keeps the loops alive so stopwater can Resume them.
			iTween.Pause(GameObject.Find("gear" + i));
		}
		//To play sound
		GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
	}
	//This function is for the shower button
	void liverstart()
	{
		//To disable the button when it is started so that the player won't click and play again
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = false;
		//To remove the arrow
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		//Rotating the button and then  Loop the button CCW
		iTween.RotateTo (GameObject.Find ("liver"), iTween.Hash("z",1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		//To play the particle system and for the water positioning
		GameObject.Find ("waterpar1").GetComponent<ParticleSystem> ().Play ();
		// Both emitters start together. stopwater stops both of them 3 s later through Invoke.
		GameObject.Find ("waterpar2").GetComponent<ParticleSystem> ().Play ();
		//To play sound
		GameObject.Find ("showersound").GetComponent<AudioSource> ().Play ();
		//To stop the particle system
		Invoke ("stopwater", 3);
	}
	//To stop the particle system
	void stopwater(){
		//Stop particle System
		GameObject.Find ("waterpar1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("waterpar2").GetComponent<ParticleSystem> ().Stop ();
		//To stop sound
		GameObject.Find ("showersound").GetComponent<AudioSource> ().Stop ();

		// This picks random1 to random14. iTween.Stop below ends the lever's loop wherever it
		// stands, and the lever is not turned back to 0.
		GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
		//Stopping the liver rotation
		iTween.Stop (GameObject.Find ("liver"));

		//To start the conveyor belt animation
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
		//moving the beans till the trimming stage
		iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",10.4f,"y",-1.254788f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","animationstop","oncompletetarget",this.gameObject));
		//To resume the rotation of the gears till the trimming stage
		for(int i = 1; i<=15;i++)
		{
			// Resumes the gears paused in liverbtn. They turn until animationstop pauses them
			// again.
			iTween.Resume(GameObject.Find("gear" + i));
		}

	}

	/// <summary>
	/// Runs when the panel reaches x 10.4. It ends the action and brings in the Next button.
	/// </summary>
	void animationstop()
	{
		//Stopping the belt animation
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		//To move the next button
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318f,"y",1f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		//Pausing the rotation of the gears
		for(int i = 1; i<=15;i++)
		{
			// Paused, and nothing in this class resumes them after this.
			iTween.Pause(GameObject.Find("gear" + i));
		}
		//To play heart blast and okay complete sounds
		GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
		//To play particle systems in the heart
		GameObject.Find ("finalpar").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();

		//Ad showing
		TsAdsManager.ShowUnityAd ();
	}
	//To make the Leftarrow effect
	void nexteffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}

	//To Load the scene
	void next()
	{
		// The scene name must be in the build settings.
		Application.LoadLevel ("Scene7");
	}

	// Update is called once per frame
	void Update () {
	
	}
	//DownArrow is used for all the screens to show the Next animation
	//GameObject.Find("Arrow").GetComponent<tk2dSprite>().color will make the arrow to hide at first and also when it is repositioned
	//By making animation using Destroy function, all animations and arrow will get removed inorder to position and add Down or Left arrow
	//Positioning of down arrow
	//Adding Down Arrow script
	public void downArrow(float pX,float pY){
		
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null){
			Destroy(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null){
			
			Destroy(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		// Sets the world position with z at 0. Destroy above is deferred, so the old effects
		// remain attached until the end of the frame.
		GameObject.Find ("Arrow").transform.position = new Vector3 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		
	}
}
