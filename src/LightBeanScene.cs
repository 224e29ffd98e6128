using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the bean panel to five stops. At each stop a lever press fades in a fixed bean and the
/// panel moves on. After the fifth, Next appears.
/// </summary>
public class LightBeanScene : MonoBehaviour
{
	/// <summary>
	/// Presses handled so far. liverset increments it before branching, so values 1 to 5 pick
	/// bean55, bean44, bean33, bean22 and bean11 in that order. A sixth value matches no branch.
	/// </summary>
	private int counter;
	// Use this for initialization
	void Start()
	{
		//To disable the liver button
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = false;
		//To move the beans
		iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",-2.49f,"y",-1.254788f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",this.gameObject));
		//To count the fixed beans
		counter = 0;
		//The sparkling light is hided
		GameObject.Find ("light").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);


		// There are 15 gears here, and every gear loop in this class uses the same bound.
		for (int i = 1; i<=15; i++) {
			iTween.RotateTo (GameObject.Find ("gear" + i), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));
		}
	}
	//To show the arrow on the shower button once the beans arrive
	void liverbtn()
	{
		// Runs after the first move and after each of the first four stops, so the arrow and the
		// button return at every stop.
		downArrow (1.592518f, 0.2546771f);
		//To enable the shower button
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = true;
		//To stop the belt and gears to rotate and stop
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		for (int i = 1; i<=15; i++) {
			// Pause, not Stop, keeps the looping tweens alive so liverset can Resume them.
			iTween.Pause(GameObject.Find("gear" + i));
		}
		//Play sound
		GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
	}
	//This functions is for the shower button
	void liverstart()
	{
		//To disable the button when it is clicked
		GameObject.Find ("liver").GetComponent<tk2dButton> ().enabled = false;
		//To hide the arrow
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		//To rotate the button and give it robe style
		iTween.RotateTo (GameObject.Find ("liver"), iTween.Hash("z",-91.92f,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","liverset","oncompletetarget",this.gameObject));
		//Adding sparking effect to localise the rotten beans
		GameObject.Find ("light").AddComponent<BlinkEffect> ();
	}
	//This function fixes the rotten bean and moves the next bean to get localized
	IEnumerator liverset(){
		//Counter will increase after clicking the button
		counter++;
		//liver rotation is changed
		iTween.RotateTo (GameObject.Find ("liver"), iTween.Hash("z",0f,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic));

		// Each branch fades in one bean and then moves beansparent on. The x stops are -0.64,
		// 1.28, 3.11, 4.97 and finally 9.7.
		if (counter == 1) {
			//Fading in the fixed bean

			while (GameObject.Find ("bean55").GetComponent<tk2dSprite> ().color.a < 1) {
				// Alpha rises by 0.01 per step, so a fade from 0 takes about 100 steps. Each wait
				// lasts at least one frame, which makes the fade about 1.7 s at 60 fps. Red, green
				// and blue are forced to 1.
				GameObject.Find ("bean55").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("bean55").GetComponent<tk2dSprite> ().color.a + 0.01f);
				// The rest of the branch waits for the fade, so the panel stays still until the
				// bean is fully shown.
				yield return new WaitForSeconds (0.01f);
			}
			//To move the panel again now that a bean has been removed the other bean comes to identification range
			iTween.MoveTo (GameObject.Find ("beansparent"), iTween.Hash ("x", -0.64f, "y", -1.254788f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "liverbtn", "oncompletetarget", this.gameObject));
			//Stopping the localisation effect
			Destroy (GameObject.Find ("light").GetComponent<BlinkEffect> ());
			//Removing the sparkling light effect
			GameObject.Find ("light").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			//Belt animation starts again when the bean is removed
			GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator> ().Play ();
			//The gears rotation is resumed
			for (int i = 1; i<=15; i++) {
				// Resumes the loops paused in liverbtn.
				iTween.Resume (GameObject.Find ("gear" + i));
			}
			//Playing sound of conveyor belt
			GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
			//Particle System effect which will happen when we fix the bean
			GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
		}
		// Same steps as the first branch, with bean44 and the stop at x 1.28.
		if (counter == 2) {
			//Second time the fixed bean fades in
			while (GameObject.Find ("bean44").GetComponent<tk2dSprite> ().color.a < 1) {
				GameObject.Find ("bean44").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("bean44").GetComponent<tk2dSprite> ().color.a + 0.01f);
				yield return new WaitForSeconds (0.01f);
			}
			//Second time i moved panel to this position for the bean to come to the localised range
			iTween.MoveTo (GameObject.Find ("beansparent"), iTween.Hash ("x", 1.28f, "y", -1.254788f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "liverbtn", "oncompletetarget", this.gameObject));
			//Second time i removed blink effect and liverlocalisation completes
			Destroy (GameObject.Find ("light").GetComponent<BlinkEffect> ());
			//To remove the spariling light effect
			GameObject.Find ("light").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			//Belt animation starts again when the bean is removed
			GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator> ().Play ();
			//Gears rotation resumes after bean is removed
			for (int i = 1; i<=15; i++) {
				iTween.Resume (GameObject.Find ("gear" + i));
			}
			//Playing sound of conveyor belt
			GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
			//Particle System effect which will happen when we fix the bean
			GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
		}
		// Same steps, with bean33 and the stop at x 3.11.
		if (counter == 3) {
			//Third time the fixed bean fades in
			while (GameObject.Find ("bean33").GetComponent<tk2dSprite> ().color.a < 1) {
				GameObject.Find ("bean33").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("bean33").GetComponent<tk2dSprite> ().color.a + 0.01f);
				yield return new WaitForSeconds (0.01f);
			}
			//Third time i moved panel to this position for the bean to come to the localised range
			iTween.MoveTo (GameObject.Find ("beansparent"), iTween.Hash ("x", 3.11f, "y", -1.254788f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "liverbtn", "oncompletetarget", this.gameObject));
			//Third time i removed blink effect and liverlocalisation completes
			Destroy (GameObject.Find ("light").GetComponent<BlinkEffect> ());
			//To remove the spariling light effect
			GameObject.Find ("light").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			//Belt animation starts again when the bean is removed
			GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator> ().Play ();
			//Resuming the gears after the bean is removed
			for (int i = 1; i<=15; i++) {
				iTween.Resume (GameObject.Find ("gear" + i));
			}
			//Playing sound of conveyor belt
			GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
			//Particle System effect which will happen when we fix the bean
			GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
		}
		// Same steps, with bean22 and the stop at x 4.97.
		if (counter == 4) {
			//Fourth time the fixed bean fades in and the panel moved
			while (GameObject.Find ("bean22").GetComponent<tk2dSprite> ().color.a < 1) {
				GameObject.Find ("bean22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("bean22").GetComponent<tk2dSprite> ().color.a + 0.01f);
				yield return new WaitForSeconds (0.01f);
			}
			// Completing this move calls liverbtn, which re-enables the lever for the fifth bean.
			iTween.MoveTo (GameObject.Find ("beansparent"), iTween.Hash ("x", 4.97f, "y", -1.254788f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "liverbtn", "oncompletetarget", this.gameObject));
			//Removed Blink and sparkling light
			Destroy (GameObject.Find ("light").GetComponent<BlinkEffect> ());
			// Alpha 0 hides the light again. liverstart adds a new BlinkEffect on the next press.
			GameObject.Find ("light").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			//Belt animation starts again when the bean is removed
			GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator> ().Play ();
			//Resuming gear rotation when the bean is removed
			for (int i = 1; i<=15; i++) {
				iTween.Resume (GameObject.Find ("gear" + i));
			}
			//Playing sound of conveyor belt
			GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
			//Particle System effect which will happen when we fix the bean
			GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
		}
		// Last branch, with bean11.
		if (counter == 5) {
			//5th bean fades in and panel positioned and the final liver localisation is done
			while (GameObject.Find ("bean11").GetComponent<tk2dSprite> ().color.a < 1) {
				GameObject.Find ("bean11").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("bean11").GetComponent<tk2dSprite> ().color.a + 0.01f);
				yield return new WaitForSeconds (0.01f);
			}
			// Only this move completes to endscene instead of liverbtn, so the lever is not
			// enabled again.
			iTween.MoveTo (GameObject.Find ("beansparent"), iTween.Hash ("x", 9.7f, "y", -1.254788f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "endscene", "oncompletetarget", this.gameObject));
			//Stopping blink and sparkling light
			Destroy (GameObject.Find ("light").GetComponent<BlinkEffect> ());
			GameObject.Find ("light").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			//Belt animation starts again when the bean is removed
			GameObject.Find ("belt").GetComponent<tk2dSpriteAnimator> ().Play ();
			//To resume the gear rotation when the bean is removed
			for (int i = 1; i<=15; i++) {
				iTween.Resume (GameObject.Find ("gear" + i));
			}
			//Playing sound of conveyor belt
			GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
			//Particle System effect which will happen when we fix the bean
			GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
		}
	}
	//To show the end animation
	void endscene()
	{
		// Uses islocal, unlike the world-space panel moves.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318f,"y",0.76f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		//Stopping belt of animation and rotation of gears
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		for (int i = 1; i<=15; i++) {
			// The gears are paused as in liverbtn, and nothing in this class resumes them after
			// this.
			iTween.Pause(GameObject.Find("gear" + i));
		}
		//Sounds of finished
		GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
		//Particle system effects for celebration
		GameObject.Find ("finalpar").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();
	}
	//To show the effect on the next button
	void nexteffect()
	{
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}
	//To load the scene
	void next()
	{
		// The scene name must be in the build settings.
		Application.LoadLevel ("Scene8");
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
		// Sets the world position with z at 0, not a local one.
		GameObject.Find ("Arrow").transform.position = new Vector3 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		
	}
}
