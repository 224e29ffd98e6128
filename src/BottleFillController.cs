/*
 * Runs a five-bottle filling sequence as a chain of iTween animations, where each tween's
 * oncomplete names the next method to call on this object. pipebtn drops five items one after
 * another, and the last one to land starts stoppipe, which sets the gears and belt going and
 * slides the row to its first stop. At each stop liverbtn pauses the machinery and enables the
 * lever, liverstart pulls it, liverset fills the next bottle, and movebottle moves the row on to
 * the next stop. bottlecounter is the only state, and it picks the bottle and the stop; after the
 * fifth fill endscene brings in the next button.
 */
using UnityEngine;

public class BottleFillController : MonoBehaviour {
	
	/// <summary>
	/// Number of lever pulls so far. Start sets it to 0 and liverset raises it; the values 1 to 5
	/// choose the bottle (d5 down to d1) and the row's next stop.
	/// </summary>
	private int bottlecounter;
	
	
	/// <summary>
	/// Resets the shared "Arrow" object. It hides the arrow, stops its tweens and removes any arrow
	/// effect already on it, so only one effect runs. It then moves the arrow to (pX, pY) with z at
	/// 0, adds a fresh DownArrowEffect and shows it again.
	/// </summary>
	public void downArrow(float pX, float pY) {	
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find("Arrow").transform.position = new Vector3(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 1f);
	}
	
	void Start () {
		
		// The lever starts disabled so it cannot be pulled before the row reaches its first stop.
		GameObject.Find("liver").GetComponent<tk2dButton>().enabled=false;
	    bottlecounter=0;
	}
	
	void pipebtn () {
		// The button is disabled first so a second press cannot restart the drop.
		GameObject.Find("pipebtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0f);
		// Spins the pipe in a loop until stoppipe stops it.
		iTween.RotateTo(GameObject.Find("pipebtn"),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",300,"easeType",iTween.EaseType.linear));
	    // All five items fall to the same local point with delays from 0.1 s to 1.6 s and 1 s
	    // each, so the last one lands at about 2.6 s.
	    iTween.MoveTo(GameObject.Find("coco1"),iTween.Hash("x",2.101795,"y",-0.97,"time",1f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("coco2"),iTween.Hash("x",2.101795,"y",-0.97,"time",1f,"delay",0.4f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("coco3"),iTween.Hash("x",2.101795,"y",-0.97,"time",1f,"delay",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("coco4"),iTween.Hash("x",2.101795,"y",-0.97,"time",1f,"delay",1.2f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce));
		// Only the last item has the callback, so stoppipe runs once, after every item has landed.
		iTween.MoveTo(GameObject.Find("coco5"),iTween.Hash("x",2.101795,"y",-0.97,"time",1f,"delay",1.6f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","stoppipe","oncompletetarget",gameObject));
	    Invoke("cocosound",1f);
	}
	
	void cocosound(){
		// Integer Random.Range leaves out its upper bound, so this picks one of random1 to
		// random14.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void stoppipe(){
		iTween.Stop(GameObject.Find("pipebtn"));
		// gear1 to gear15 start looping here. Later steps pause and resume these same tweens
		// rather than creating new ones.
		for (var i=1; i<=15; i++) {
			iTween.RotateTo(GameObject.Find("gear"+i),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",300,"easeType",iTween.EaseType.linear));
		}
		
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
		
		// The row slides to its first stop over 4 s, and liverbtn runs when it arrives.
		iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",-2.8,"y",-1.254788,"time",4,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		
		// Picks one of v1 to v10, because the upper bound is left out.
		GameObject.Find("v"+Random.Range(1,11)).GetComponent<AudioSource>().Play();
	}
	
	void liverbtn () {
		downArrow(3.057036f, 1.948078f);
		GameObject.Find("liver").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		
		// The gears are paused rather than stopped, so movebottle can resume the same rotations.
		for (var i=1; i<=15; i++) {
			iTween.Pause(GameObject.Find("gear"+i));
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// The lever stays disabled and the arrow stays hidden until the next liverbtn. This keeps the
	/// lever from being pulled during the animation. liverset runs once the lever reaches -91.92
	/// degrees.
	/// </summary>
	void liverstart () {
		GameObject.Find("liver").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0f);
		iTween.RotateTo(GameObject.Find("liver"),iTween.Hash("z",-91.92,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","liverset","oncompletetarget",gameObject));	
	}
	
	
	void liverset () {
		// Because the lever is disabled between stops, each pull raises the count by exactly one,
		// from 1 up to 5.
		bottlecounter=bottlecounter+1;
		GameObject.Find("cocopar").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("cocofillsound").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo(GameObject.Find("liver"),iTween.Hash("z",0,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic));	
		
		// Bottles are chosen in reverse name order: pull 1 moves d5 and pull 5 moves d1. Each one
		// moves to the same local point over 2 s and then calls movebottle.
		if (bottlecounter==1) {
			iTween.MoveTo(GameObject.Find("d5"),iTween.Hash("x",0.02,"y",1.66,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","movebottle","oncompletetarget",gameObject));
		}
		if (bottlecounter==2) {
			iTween.MoveTo(GameObject.Find("d4"),iTween.Hash("x",0.02,"y",1.66,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","movebottle","oncompletetarget",gameObject));
		}
		if (bottlecounter==3) {
			iTween.MoveTo(GameObject.Find("d3"),iTween.Hash("x",0.02,"y",1.66,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","movebottle","oncompletetarget",gameObject));
		}
		if (bottlecounter==4) {
			iTween.MoveTo(GameObject.Find("d2"),iTween.Hash("x",0.02,"y",1.66,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","movebottle","oncompletetarget",gameObject));
		}
		if (bottlecounter==5) {
			iTween.MoveTo(GameObject.Find("d1"),iTween.Hash("x",0.02,"y",1.66,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","movebottle","oncompletetarget",gameObject));
		}
	}
	
	void movebottle(){
		// Ends the fill particles and sound that liverset started.
		GameObject.Find("cocopar").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("cocofillsound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		for (var i=1; i<=15; i++) {
			iTween.Resume(GameObject.Find("gear"+i));
		}
		
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
		// Each count sends the row to its next stop, for example 1 to x -0.93 and 4 to x 4.29. At
		// 5 the row goes to 10.34 and calls endscene instead of liverbtn, which ends the loop.
		if(bottlecounter==1){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",-0.93,"y",-1.254788,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(bottlecounter==2){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",0.94,"y",-1.254788,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(bottlecounter==3){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",2.73,"y",-1.254788,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(bottlecounter==4){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",4.29,"y",-1.254788,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(bottlecounter==5){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",10.34,"y",-1.254788,"time",2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",gameObject));
		}	
	}
	
	void endscene () {
		// Slides the next button in, and nexteffect runs when it lands.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318,"y",0.76,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		for (var i=1; i<=15; i++) {
			
			// The gears are paused here as at every stop, so they are left frozen in place.
			iTween.Pause(GameObject.Find("gear"+i));
		}
		GameObject.Find ("task2").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("finalpar").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent <ParticleSystem> ().Play ();
	}
	
	void nexteffect() {
		// Starts the button's arrow effect only after it has finished landing.
		GameObject.Find ("next").AddComponent <LeftArrowEffect> ();
	}
	
	void next() {
		// Loads Scene9 by name with Unity's legacy LoadLevel call.
		Application.LoadLevel ("Scene9");
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
