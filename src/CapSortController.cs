/*
 * Runs a five-bottle capping sequence using the same oncomplete-chained iTween steps. Start spins
 * the gears and slides the row to its first stop, where liverbtn pauses everything and enables the
 * lever. liverstart pulls the lever, liverset drives the ejector down, ejectorreset attaches a cap
 * and raises the ejector, and movebottles moves the row to the next stop. countercap is the only
 * state, and it chooses which cap goes on which bottle and where the row stops; after the fifth
 * cap endscene shows the next button.
 */
using UnityEngine;

public class CapSortController : MonoBehaviour {
	
	/// <summary>
	/// Number of caps placed so far. Start sets it to 0, and ejectorreset raises it once the
	/// ejector has finished its downstroke, not at the moment of the pull.
	/// </summary>
	private int countercap;
	
	/// <summary>
	/// Moves the shared arrow to (pX, pY). It first removes any existing arrow effect, so only a
	/// fresh DownArrowEffect runs, and shows the arrow only after it has moved.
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
		countercap=0;
		// The gears start at once. After this they are only paused and resumed, never started
		// again.
		for (var i=1; i<=15; i++) {
			iTween.RotateTo(GameObject.Find("gear"+i),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",300,"easeType",iTween.EaseType.linear));
			
		}
		GameObject.Find("liver").GetComponent<tk2dButton>().enabled=false;
		// The row reaches its first stop at x -2.799 after 4 s and then calls liverbtn.
		iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",-2.799,"y",-1.254788,"time",4,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		
	}
	void liverbtn () {
		downArrow(3.007883f, 1.980125f);
		GameObject.Find("liver").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		
		for (var i=1; i<=15; i++) {
			iTween.Pause(GameObject.Find("gear"+i));
		}
		// Picks one of random1 to random14, because the upper bound is left out.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// The lever stays disabled until the next stop. liverset runs once the lever reaches -91.92
	/// degrees.
	/// </summary>
	void liverstart () {
		GameObject.Find("liver").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0f);
		iTween.RotateTo(GameObject.Find("liver"),iTween.Hash("z",-91.92,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","liverset","oncompletetarget",gameObject));	
	}
	
	
	void liverset () {
		iTween.RotateTo(GameObject.Find("liver"),iTween.Hash("z",0,"time",0.8f,"easetype",iTween.EaseType.easeOutElastic));	
		// The lever springs back while the ejector presses down to its local point over 1 s, and
		// then ejectorreset runs.
		iTween.MoveTo(GameObject.Find("ejector"),iTween.Hash("x",0.03228331,"y",-0.7667017,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","ejectorreset","oncompletetarget",gameObject));
		
	}
	void ejectorreset () {
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		// Setting the parent makes each cap move with its bottle from then on, keeping its world
		// position. cap1 goes on bean55 and cap5 on bean11, so the caps go onto the row in reverse
		// order.
		countercap=countercap+1;
		if (countercap==1) {
			GameObject.Find("cap1").transform.parent=GameObject.Find("bean55").transform;	
		}
		if (countercap==2) {
			GameObject.Find("cap2").transform.parent=GameObject.Find("bean44").transform;	
		}
		if (countercap==3) {
			GameObject.Find("cap3").transform.parent=GameObject.Find("bean33").transform;	
		}
		if (countercap==4) {
			GameObject.Find("cap4").transform.parent=GameObject.Find("bean22").transform;	
		}
		if (countercap==5) {
			GameObject.Find("cap5").transform.parent=GameObject.Find("bean11").transform;	
		}
		
		
		// The ejector rises back over 1 s, and then movebottles runs.
		iTween.MoveTo(GameObject.Find("ejector"),iTween.Hash("x",0.01441583,"y",-0.5045515,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","movebottles","oncompletetarget",gameObject));
		
	}
	void movebottles () {
		GameObject.Find ("fixpar").GetComponent<ParticleSystem> ().Play ();
		for (var i=1; i<=15; i++) {
			iTween.Resume(GameObject.Find("gear"+i));
		}
		
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
		// For counts 1 to 4 the row goes to x -0.933, 0.911, 2.746 and 4.326, each time calling
		// liverbtn. At 5 it goes to 10.06 and calls endscene. These are world positions, since
		// islocal is not set.
		if(countercap==1){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",-0.933,"y",-1.254788,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(countercap==2){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",0.911,"y",-1.254788,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(countercap==3){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",2.746,"y",-1.254788,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(countercap==4){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",4.326,"y",-1.254788,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",gameObject));
		}
		if(countercap==5){
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",10.06,"y",-1.254788,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",gameObject));
		}	
	}
		void endscene () {
		for (var i=1; i<=15; i++) {
			
			iTween.Pause(GameObject.Find("gear"+i));
		}
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		// Slides the next button in, and nexteffect runs when it lands.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318,"y",0.49,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		GameObject.Find ("task2").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("finalpar").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent <ParticleSystem> ().Play ();
	}
	
	void nexteffect() {
		GameObject.Find ("next").AddComponent <LeftArrowEffect> ();
	}
	
	void next() {
		// Loads Scene10 by name with Unity's legacy LoadLevel call.
		Application.LoadLevel ("Scene10");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
