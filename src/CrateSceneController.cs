/*
 * Sets up a scene in which crate1 becomes draggable with a scale effect at start, downArrow moves
 * the shared Arrow hint to a given spot, and next loads Scene12.
 */
using UnityEngine;

public class CrateSceneController : MonoBehaviour {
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
		
			// The Arrow is hidden, its tweens stopped and both effect components removed before
			// the move, so only a fresh DownArrowEffect runs at the new spot; z is 0 here.
			GameObject.Find("Arrow").transform.position=new Vector3(pX,pY);
			GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	}
	
void Start () {
	GameObject.Find("crate1").AddComponent<Draggable>();
	GameObject.Find("crate1").AddComponent<ScaleBtnEffect>();
	}
	
	void next()
	{
		Application.LoadLevel("Scene12");
	}
	

	void Update () {
	}
}
