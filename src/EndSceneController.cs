/*
 * Plays a closing sequence: objects t1 and t2 spin while the truck drives for five seconds, and
 * the camera pans after 2.5 seconds. When the truck arrives, iTween's oncomplete callbacks chain
 * truckstop and then btntricks to reveal the home, replay and rateus buttons. Each callback is
 * named by a string, so renaming truckstop or btntricks without updating the strings stops the
 * chain. The button methods load Scene1, Scene2 or Scene4, or call the rate-us helper.
 */
using UnityEngine;

public class EndSceneController : MonoBehaviour {

	void Start () {
	iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
	iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
	iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",10.18f,"y",-1.000242f,"time",5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","truckstop","oncompletetarget",gameObject));
	iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.59f,"y",0f,"time",2f,"delay",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Loop-type spins never finish on their own, so they are stopped here. The buttons drop in at
	/// 0.1, 0.4 and 0.8 seconds, so rateus lands last and triggers btntricks.
	/// </summary>
	void truckstop()
	{
		GameObject.Find("drivesound").GetComponent<AudioSource>().Stop();
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",13.7f,"y",1.67f,"time",1f,"islocal",true,"delay",0.1f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",13.76f,"y",0.36f,"time",1f,"islocal",true,"delay",0.4f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",13.73156f,"y",-1.02f,"time",1f,"islocal",true,"delay",0.8f,"easetype",iTween.EaseType.spring,"oncomplete","btntricks","oncompletetarget",gameObject));
		GameObject.Find("task2").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
	}
	
	void btntricks()
	{
		// Button scale effects and the Chartboost ad wait until the last button has landed.
		GameObject.Find("home").AddComponent<ScaleBtnEffect>();
		GameObject.Find("replay").AddComponent<ScaleBtnEffect>();
		GameObject.Find("rateus").AddComponent<ScaleBtnEffect>();
		TsAdsManager.ShowChartboost();
	}
	
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next()
	{
		Application.LoadLevel("Scene4");
	}
	
	void home()
	{
		Application.LoadLevel("Scene1");
	}
	
	void replay()
	{
		Application.LoadLevel("Scene2");
	}
	
	void rateus()
	{
		TsAdsManager.RateUs();
	}
	
	void Update () {
		
	}
}
