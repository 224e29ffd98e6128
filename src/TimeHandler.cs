using UnityEngine;

public class TimeHandler : MonoBehaviour {

	tk2dTextMesh timer;
	public float f_Munites =0;
	public float f_Miliseconds=0;
	public float f_Seconds=50;
	
	// Use this for initialization
	void Start () {
		// This requires a tk2dTextMesh on the same object.
		timer = gameObject.GetComponent<tk2dTextMesh>();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
