/*
 * Animates the title menu: the name drops in, objects t1 and t2 swing while the truck drives for
 * two seconds, and on arrival the play and rateus buttons bounce, spin and grow into place. The
 * buttons start unclickable, with tk2dButton disabled and BoxCollider removed, and btntrue
 * restores both once rateus has landed. Update reapplies landscape-left orientation on every
 * frame.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	
	void Start () {
	
		Screen.fullScreen=false;
		GameObject.Find("play").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled=false;
	
		Destroy(GameObject.Find("play").GetComponent<BoxCollider>());
		Destroy(GameObject.Find("rateus").GetComponent<BoxCollider>());
	
		// The oncomplete string "name" targets the name() method below, not the object, so the two
		// must stay in step.
		iTween.MoveTo(GameObject.Find("name"),iTween.Hash("x",-0.03301811f,"y",0.7201025f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","name","oncompletetarget",gameObject));	
	
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-3.152228f,"y",-1.898947f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","truckstop","oncompletetarget",gameObject));
	}
	
	void name()
	{
		GameObject.Find("name").AddComponent<arrowneweffect>();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void truckstop()
	{
		iTween.Stop(GameObject.Find("t1"));
		iTween.Stop(GameObject.Find("t2"));
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",3.524981f,"y",0.6084979f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",4.221249f,"y",-0.5332518f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","btntrue","oncompletetarget",gameObject));
		// These pingPong spins never finish, so btntrue must stop them and zero the rotation by
		// hand.
		iTween.RotateTo(GameObject.Find("play"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("rateus"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",1f,"y",1f,"time",1.0f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("rateus"),iTween.Hash("x",1f,"y",1f,"time",1.0f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("sacks"),iTween.Hash("x",3.5326f,"y",-2.227321f,"time",1.0f,"islocal",true,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	void btntrue()
	{
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		// iTween.Stop cancels every tween on each button, including the ScaleTo if it is still
		// running, so scale and rotation are then set directly.
		iTween.Stop(GameObject.Find("play"));
		iTween.Stop(GameObject.Find("rateus"));
		
		// Assigning a Vector2 to localScale converts it to a Vector3 with z set to 0.
		GameObject.Find("play").transform.localScale=new Vector2(1f,1f);
		GameObject.Find("rateus").transform.localScale=new Vector2(1f,1f);
		
		GameObject.Find("play").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("rateus").GetComponent<tk2dButton>().enabled=true;
		
		// Re-adding the colliders removed in Start, together with re-enabling tk2dButton, undoes
		// Start's lock on the buttons.
		GameObject.Find("play").AddComponent<BoxCollider>();
		GameObject.Find("rateus").AddComponent<BoxCollider>();
		
		
		GameObject.Find("play").AddComponent<ScaleBtnEffect>();
		GameObject.Find("rateus").AddComponent<ScaleBtnEffect>();
		GameObject.Find("play").transform.localRotation=Quaternion.Euler(0,0,0);
		GameObject.Find("rateus").transform.localRotation=Quaternion.Euler(0,0,0);
	}
	
	void play()
	{
		Application.LoadLevel("Scene2");
	}
	void rateus()
	{
		TsAdsManager.RateUs();
	}
	
	void Update () {
	Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
