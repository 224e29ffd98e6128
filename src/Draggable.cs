using UnityEngine;

public class Draggable : MonoBehaviour {

	// CollisionScript takes the collider away; a new Draggable gives it back
	void Start () {
		if(gameObject.GetComponent<BoxCollider>()==null)
		{
			gameObject.AddComponent<BoxCollider>();
		}
	}
	
	void OnMouseDrag ()
	{
		Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position=new Vector3(point.x,point.y,transform.position.z);
	}
}
