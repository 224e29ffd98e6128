/*
 * Drives a planting-and-watering sequence as a chain of iTween oncomplete callbacks and Invoke
 * timers. A bag and a handle slide in, the handle picks up and drops seeds, a tank waters them, a
 * tree animates, six fruits f1 to f6 scale up, and the fruits become draggable. The public
 * moveitem, moveitem2, movewatertank and nextbtn are the entry points that resume the chain from
 * outside. GameManager's handle1 and handle2 flags, cleared in Start, mark the handle stage. Each
 * callback is looked up by its string name, so renames must update the strings too.
 */
using System.Collections;
using UnityEngine;

public class WateringSceneController : MonoBehaviour {
	
	public void downArrow (float pX,float pY)
	{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
			iTween.Stop(GameObject.Find("Arrow"));
			if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
			{
				Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
			}
			if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
			{
				Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
			}
		
			GameObject.Find("Arrow").transform.position=new Vector3(pX,pY);
			GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	}
	
	void Start () {
	iTween.MoveTo(GameObject.Find("bag"),iTween.Hash("x",-3.803345f,"y",-2.300056f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","handle","oncompletetarget",gameObject));
	GameManager.Instance.handle1=false;
	GameManager.Instance.handle2=false;
	// The seeds' collider stays off until seedmove, so the seeds take no part in collisions while
	// riding the handle.
	GameObject.Find("seeds").GetComponent<BoxCollider2D>().enabled=false;
	iTween.RotateTo(GameObject.Find("sun"),iTween.Hash("z",-1080f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}
	
	void handle()
	{
		iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x",-3.981375f,"y",0.74f,"time",1f,"easetype",iTween.EaseType.spring,"oncomplete","handleD","oncompletetarget",gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void handleD()
	{
		GameObject.Find("handle").AddComponent<Draggable>();
		GameObject.Find("handle").AddComponent<ScaleBtnEffect>();
		// handle1 is true only while the handle waits for its first drag; handleagain clears it.
		GameManager.Instance.handle1=true;
	}
	
	public void moveitem()
	{
		iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x",-4.277385f,"y",-1.585156f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","handleagain","oncompletetarget",gameObject));
	}
	
	void handleagain()
	{
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",7.61f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x",-2.893331f,"y",-0.5503421f,"time",0.3f,"delay",0.2f,"easetype",iTween.EaseType.spring,"oncomplete","handlefinal","oncompletetarget",gameObject));
		// Seeds are reparented to the handle with zero rotation and a fixed local offset, so they
		// follow its moves and tilts until seedeffect detaches them.
		GameObject.Find("seeds").transform.localRotation=Quaternion.Euler(0,0,0);	
		GameObject.Find("seeds").transform.parent=GameObject.Find("handle").transform;		
		GameObject.Find("seeds").transform.localPosition=new Vector2(0.2169724f,-0.2068618f);
		// This rotation starts 0.5 s in, after the 0.3 s tilt to 7.61 degrees has had time to run,
		// and returns the handle to 0.
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",0f,"time",0.3f,"delay",0.5f,"easetype",iTween.EaseType.easeOutBounce));
		
		GameManager.Instance.handle1=false;
	}
	
	void handlefinal()
	{
		// handle2 marks the second drag stage, after the seeds are attached.
		GameManager.Instance.handle2=true;
		GameObject.Find("handle").AddComponent<Draggable>();
		GameObject.Find("handle").AddComponent<ScaleBtnEffect>();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	public void moveitem2()
	{
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash("z",-15.25f,"time",0.3f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","seedmove","oncompletetarget",gameObject));
	}
	
	void seedmove()
	{
		GameObject.Find("seeds").GetComponent<BoxCollider2D>().enabled=true;
		// A Rigidbody2D puts the seeds under 2D physics, letting them drop with the re-enabled
		// collider. The Invoke gives them one second before seedeffect removes both.
		GameObject.Find("seeds").AddComponent<Rigidbody2D>();
		iTween.MoveTo(GameObject.Find("bag"),iTween.Hash("x",-6.89f,"y",-2.300056f,"time",1f,"easetype",iTween.EaseType.linear));	
		Invoke("seedeffect",1f);
	}
	
	void seedeffect()
	{
		Destroy(GameObject.Find("seeds").GetComponent<BoxCollider2D>());
		Destroy(GameObject.Find("seeds").GetComponent<Rigidbody2D>());
		// Parenting to Scene2 detaches the seeds from the handle before the handle flies off to x
		// 6.3.
		GameObject.Find("seeds").transform.parent=GameObject.Find("Scene2").transform;
		iTween.MoveTo(GameObject.Find("handle"),iTween.Hash("x",6.3f,"y",0.5081096f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","watertank","oncompletetarget",gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void watertank()
	{
		iTween.MoveTo(GameObject.Find("tank"),iTween.Hash("x",3.606727f,"y",-1.887458f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","watertankD","oncompletetarget",gameObject));
	}
	
	void watertankD()
	{
		GameObject.Find("tank").AddComponent<Draggable>();
		GameObject.Find("tank").AddComponent<ScaleBtnEffect>();
	}
	
	public void movewatertank()
	{
		iTween.RotateTo(GameObject.Find("tank"),iTween.Hash("z",55.25f,"time",0.7f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","waterstart","oncompletetarget",gameObject));
	}
	

	
	/// <summary>
	/// Runs as a coroutine: water plays for 2 s, then the seeds fade out and the tree appears and
	/// animates. waterstop comes 5 s after that, 7 s after the pour began.
	/// </summary>
	IEnumerator waterstart()
	{
		GameObject.Find("waterpar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("watersound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2);
		GameObject.Find("seeds").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
		
		GameObject.Find("tree").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
		GameObject.Find("tree").GetComponent<tk2dSpriteAnimator>().Play();
		// Assigning with = replaces any handler already on AnimationCompleted, so newtree is the
		// only one called when the clip ends.
		GameObject.Find("tree").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=newtree;
		Invoke("waterstop",5f);
	}
	
	void newtree(tk2dSpriteAnimator animator,tk2dSpriteAnimationClip clip)
	{
	  GameObject.Find("tree").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
	  GameObject.Find("tree1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
		for(int i=1;i<=6;i++)
		{
			// The fruits scale to 1 over 3 s but become draggable only later in fruitD, once the
			// pack has landed.
			iTween.ScaleTo(GameObject.Find("f"+i),iTween.Hash("x",1f,"y",1f,"time",3f,"easetype",iTween.EaseType.linear));
		}
	}
	
	void waterstop()
	{
		GameObject.Find("waterpar").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();
		// The tank levels back after 0.3 s; its landing chains outwater, then anistart, then
		// fruitD.
		iTween.RotateTo(GameObject.Find("tank"),iTween.Hash("z",0f,"time",0.7f,"delay",0.3f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","outwater","oncompletetarget",gameObject));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	
	void outwater()
	{
		iTween.MoveTo(GameObject.Find("tank"),iTween.Hash("x",6.438595f,"y",-1.282394f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","anistart","oncompletetarget",gameObject));
	}
	
	void anistart()
	{
		iTween.MoveTo(GameObject.Find("pack"),iTween.Hash("x",3.743061f,"y",-2.16989f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","fruitD","oncompletetarget",gameObject));
	}
	
	void fruitD()
	{
		for(int i=1;i<=6;i++)
		{
			GameObject.Find("f"+i).AddComponent<Draggable>();
			GameObject.Find("f"+i).AddComponent<ScaleBtnEffect>();
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		// Repositions fixpar to local (3.56, -1.16) after it played in waterstop.
		GameObject.Find("fixpar").transform.localPosition=new Vector2(3.56f,-1.16f);
	}
	
	public void nextbtn()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318f,"y",0.4273777f,"time",0.8f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
		GameObject.Find("task2").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
		
		// The celebration and the interstitial are shown together with the next button's entrance.
		showad ();
	}
	
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next()
	{
		Application.LoadLevel("Scene3");
	}
	
	public void showad ()
	{
		TsAdsManager.ShowAdmobInterstitial();
	}

 	
	void Update () {
	}
}
