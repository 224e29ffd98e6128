using UnityEngine;

/// <summary>
/// Runs five rounds. Each lever press slides the chilka and then a bean, and resetbean counts the
/// bean. After the fifth round the bucket leaves and Next appears.
/// </summary>
public class ChilkaBeanScene : MonoBehaviour
{
	/// <summary>
	/// Beans finished. Start sets it to 0, and 1 to 4 re-arm the fruits. 5 ends the scene, and
	/// above 5 nothing happens.
	/// </summary>
	private int chilkacounter;

	// Use this for initialization
	void Start()
	{
		//To disable the liver
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = false;
		//To bring the bucket to the position from the top of the screen
		iTween.MoveTo (GameObject.Find("bucket"), iTween.Hash("x",-3.680784f,"y",-0.8485638f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","fruitsD","oncompletetarget",this.gameObject));

		chilkacounter = 0;
		
		
		//To rotate the Gears at a CounterClockWise direction
		for (int i = 1; i<=12; i++) {
			// These loops never end on their own. They run until iTween.Stop in the fifth round.
			iTween.RotateTo (GameObject.Find ("gear" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));
		}
	}

	//All the fruits fall into the bucket and for each fruit by the fruit jelly script
	void fruitsD(){
		
		for (int i=1;i<=5;i++) {
			GameObject.Find ("f"+i).AddComponent<Draggable> ();
			GameObject.Find ("f"+i).AddComponent<ScaleBtnEffect> ();
		}
		GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
		// Points the hint arrow at the lever once the fruits are ready.
		downArrow (-3.590547f, 0.3934205f);
	}

	//LiverButton
	void liverbtn()
	{
		//To disable the button till the end of the game
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = false;
		//Removing the current hint
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		// The return swing and the chilka slide start from liverset once this rotation completes.
		iTween.RotateTo (GameObject.Find ("liver"), iTween.Hash("z",-91.92f,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","liverset","oncompletetarget",this.gameObject));
	}

	//Liver rotating back and chilka sliding
	void liverset(){
		iTween.RotateTo (GameObject.Find ("liver"), iTween.Hash("z",0f,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic));
		//To make the chilka slide
		GameObject.Find ("chilka").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// The target is in world space (no islocal), while resetchilka restores the start through
		// localPosition.
		iTween.MoveTo (GameObject.Find("chilka"), iTween.Hash("x",3.014884f,"y",-1.03732f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","resetchilka","oncompletetarget",this.gameObject));
		//To play sound
		GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
	}

	//Chilka Gets Hided
	void resetchilka()
	{
		// Hidden before it jumps back, so the return is not seen.
		GameObject.Find ("chilka").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// Restores the start so that every round slides the same path.
		GameObject.Find ("chilka").transform.localPosition = new Vector2 (2.518507f, -0.7403066f);
		//Bean slides now
		iTween.MoveTo(GameObject.Find("bean"),iTween.Hash("x",0.7862484f,"y",-1.45f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","movebean","oncompletetarget",this.gameObject));
	}

	//Beans gets dropped into the buckets
	void movebean()
	{
		iTween.MoveTo(GameObject.Find("bean"),iTween.Hash("x",5.07f,"y",-1.45f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","resetbean","oncompletetarget",this.gameObject));
		GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
	}

	//To reset the bean and repeat this for 4 times
	void resetbean()
	{
		//Increments for every bean
		chilkacounter++;
		//To return back the position of bean to the initial poistion
		GameObject.Find ("bean").transform.localPosition =new Vector2 (0.7862484f, -0.8371071f);
		//Up to the 4th bean the fruits get draggable again and the sound plays
		if (chilkacounter <= 4) {
			// chilkacounter is incremented first, so only rounds 1 to 4 get here, and the fifth
			// call skips this block.
			for (int i=1; i<=5; i++) {
				GameObject.Find ("f" + i).AddComponent<Draggable> ();
				GameObject.Find ("f" + i).AddComponent<ScaleBtnEffect> ();
			}
			downArrow (-3.590547f, 0.3934205f);
			GameObject.Find ("random" + (Random.Range (1, 15))).GetComponent<AudioSource> ().Play ();
		}
		//On the 5th bean the bucket moves away
		if (chilkacounter == 5) {
			// islocal is set here, so these coordinates are relative to the parent, unlike the
			// drop in Start.
			iTween.MoveTo (GameObject.Find ("bucket"), iTween.Hash ("x", -7.635408f, "y", -0.5431521f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "endscene", "oncompletetarget", this.gameObject));
			//To stop animation and rotation
			GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator> ().Stop ();
			// Stop removes the looping tweens, so the gears cannot be resumed after this point.
			for (int i = 1; i<=12; i++) {
				iTween.Stop (GameObject.Find ("gear" + i));
			}
		}
		Debug.Log (chilkacounter);
	}
	//To show next animaiton
	void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318f,"y",0.86f,"time",0.8f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("finalpar").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();
	}
	//Left Arrow Effect for next button
	void nexteffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}

	//Loading the next scene
	void next()
	{
		// The scene name must be in the build settings.
		Application.LoadLevel ("Scene6");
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
		GameObject.Find ("Arrow").transform.position = new Vector3 (pX, pY);
		// Destroy takes effect after the current frame, so the old effect components are still
		// attached when this one is added.
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		
	}
}
