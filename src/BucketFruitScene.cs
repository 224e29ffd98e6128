using UnityEngine;

/// <summary>
/// Drops the bucket in, then makes fruits f1 to f5 draggable. nextbtn shows the Next button, and
/// next loads Scene5.
/// </summary>
public class BucketFruitScene : MonoBehaviour
{


	// Use this for initialization
	 
	void Start()
	{

		//For the bucket to come to the position from the top
		iTween.MoveTo (GameObject.Find("bucket"), iTween.Hash("x",-3.341207f,"y",-1.631692f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","fruitsD","oncompletetarget",this.gameObject));
	}

	//All the fruits falling into the bucket
	void fruitsD(){

		// Fruits are named f1 to f5, so this bound must match the scene.
		for (int i=1;i<=5;i++) {
			GameObject.Find ("f"+i).AddComponent<Draggable> ();
			GameObject.Find ("f"+i).AddComponent<ScaleBtnEffect> ();
		}
		// With int arguments Random.Range excludes the upper bound, so this picks random1 to
		// random14. Each of those needs an AudioSource.
		GameObject.Find ("random"+(Random.Range(1,15))).GetComponent<AudioSource> ().Play ();
	}

	//To play Next button animation
	public void nextbtn()
	{
		//MoveTo
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318f,"y",0.4273777f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		GameObject.Find ("task2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("task4").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("finalpar").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalpar1").GetComponent<ParticleSystem> ().Play ();
	}

	//For the effect to Next button
	void nexteffect()
	{
		// Reached through the "nexteffect" oncomplete string in nextbtn, so renaming this method
		// drops the callback without an error.
		GameObject.Find ("next").AddComponent<LeftArrowEffect> ();
	}

	//To change the scene
	void next()
	{
		// LoadLevel finds a scene by name only if it is in the build settings.
		Application.LoadLevel ("Scene5");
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
		
		// The arrow is hidden before its effects are swapped and it is moved, so it never shows at
		// the old spot.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null){
			Destroy(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null){
			
			Destroy(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position = new Vector3 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,1);
		
	}
}
