/*
 * Runs a conveyor station in three rounds. In each round a beans object rides the belt to a stop,
 * the belt and five gears halt, and a pair of jars becomes draggable. Update watches the child
 * count of box: at 2 and 4 children it restarts the belt toward the next stop, and at 6 it brings
 * in the next button with sound and particles. GameManager's jar1 to jar3 flags, reset in Start,
 * keep each branch from firing again on later frames.
 */
using UnityEngine;

public class JarStationController : MonoBehaviour {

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
		
		for(int i=1;i<=5;i++)
		{
			// Loop-type rotations never complete, so jarD, jarD2 and jarD3 pause them and Update
			// resumes them; Pause keeps each gear's current tween instead of discarding it.
			iTween.RotateTo(GameObject.Find("gear"+i),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		}
		
		iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",-4.52f,"y",-1.01f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","jarD","oncompletetarget",gameObject));	
		// Cleared here so each of Update's three checks starts false for this play.
		GameManager.Instance.jar1=false;
		GameManager.Instance.jar2=false;
		GameManager.Instance.jar3=false;
	}
	
	void jarD()
	{
		for(int i=1;i<=2;i++)
		{
			GameObject.Find("jar"+i).AddComponent<Draggable>();
			GameObject.Find("jar"+i).AddComponent<ScaleBtnEffect>();
		}
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=5;i++)
		{
			iTween.Pause(GameObject.Find("gear"+i));
		}
		// Random.Range with integer bounds excludes the upper bound, so one of random1 to random14
		// plays.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void jarD2()
	{
		for(int i=3;i<=4;i++)
		{
			GameObject.Find("jar"+i).AddComponent<Draggable>();
			GameObject.Find("jar"+i).AddComponent<ScaleBtnEffect>();
		}
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		for(int i=1;i<=5;i++)
		{
			iTween.Pause(GameObject.Find("gear"+i));
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void jarD3()
	{
		for(int i=5;i<=6;i++)
		{
			GameObject.Find("jar"+i).AddComponent<Draggable>();
			GameObject.Find("jar"+i).AddComponent<ScaleBtnEffect>();
		}
		GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
		
		
		for(int i=1;i<=5;i++)
		{
			iTween.Pause(GameObject.Find("gear"+i));
		}
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void nexteffect()
	{
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next()
	{
		Application.LoadLevel("Scene11");
	}
	
	void Update () 
	{
		
		
		// The childCount test is exact. Once the box holds two children, jar1 turns true and this
		// branch stays off; the beans then head to x -0.65 and call jarD2, which unlocks jar3 and
		// jar4.
		if(GameObject.Find("box").transform.childCount==2 && GameManager.Instance.jar1==false)
		{
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",-0.65f,"y",-1.01f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","jarD2","oncompletetarget",gameObject));
			
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
			
			for(int i=1;i<=5;i++)
			{
				iTween.Resume(GameObject.Find("gear"+i));
			}
			
			GameManager.Instance.jar1=true;
		}
		
		
		if(GameObject.Find("box").transform.childCount==4 && GameManager.Instance.jar2==false)
		{
			iTween.MoveTo(GameObject.Find("beansparent"),iTween.Hash("x",2.8f,"y",-1.01f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","jarD3","oncompletetarget",gameObject));
			
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
			
			
			for(int i=1;i<=5;i++)
			{
			  iTween.Resume(GameObject.Find("gear"+i));
			}
			GameManager.Instance.jar2=true;
		}
		
		// Six children ends the station and the belt is not restarted. Only the next button drops
		// in, after 0.4 s, and gets its arrow effect on landing.
		if(GameObject.Find("box").transform.childCount==6 && GameManager.Instance.jar3==false)
		{
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.131318f,"y",1.04f,"time",0.8f,"delay",0.4f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",gameObject));
			GameObject.Find("task2").GetComponent<AudioSource>().Play();
			GameObject.Find("task4").GetComponent<AudioSource>().Play();
			GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.jar3=true;
		}
	}
}
