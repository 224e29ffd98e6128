/*
 * Plays a driving sequence: objects t1 and t2 spin as the truck travels for five seconds, and the
 * camera pans after 2.5 seconds. Then truckstop halts the spins and drops in the next button,
 * whose arrow effect is attached when it lands. next loads Scene4.
 */
using UnityEngine;

public class TruckSceneController : MonoBehaviour {
	
	
	void Start () {
	iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
	iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
	iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",10.18f,"y",-1.000242f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","truckstop","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.59f,"y",0f,"time",2f,"delay",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	
	// Only initialized here; WateringSceneController.showad is the code that displays an
	// interstitial.
	TsAdsManager.InitializeAdmobInterstitial();
	}
	
	void truckstop()
	{ 
		GameObject.Find("drivesound").GetComponent<AudioSource>().Stop();
		// Loop-type rotations never end on their own, so they are stopped when the truck arrives.
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",13.46467f,"y",1.055333f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		GameObject.Find("task2").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
	}
	
	
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next()
	{
		Application.LoadLevel("Scene4");
	}

 	
	void Update () {
	}
}
