/*
 * Scrolls the renderer's main texture sideways over time, and starts two particle systems drawn at
 * sorting order 50.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
    public float speed;
    private Vector2 savedOffset;
	// Use this for initialization
	void Start () {
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
        GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	
	// Update is called once per frame
    void Update()
    {
        // Mathf.Repeat wraps the value into 0 to 1; for example, speed 0.1 at 12 seconds gives
        // 1.2, which wraps to 0.2, so the texture loops.
        float x = Mathf.Repeat(Time.time * speed, 1);
        Debug.Log("X1 :" + x);
        Vector2 offset = new Vector2(x, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);


    }

    /// <summary>
    /// The offset was changed on sharedMaterial, which every renderer using it sees, so the saved
    /// offset is put back here.
    /// </summary>
    void OnDisable()
    {
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
