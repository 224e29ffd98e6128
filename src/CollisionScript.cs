/*
 * Reacts to dragged objects entering this object's trigger, branching on their tag. Each matching
 * branch strips the visitor's Draggable and BoxCollider, then snaps it into place and tweens it.
 * When the tween finishes, iTween calls back into this GameObject, and that callback does the
 * follow-up work. Fruit drops raise per-instance counters that parentchange and parentchange2
 * check, and crate drops raise the shared static counter that againback reads, so the scene only
 * moves on as those callbacks fire. Every lookup uses GameObject.Find, so each named object must
 * exist and be active in the scene.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
   /// <summary>
   /// Counts fruits dropped into this trigger; parentchange sends the pack away only when it reads
   /// exactly 6.
   /// </summary>
   int packcounter;
    int bucketcounter;
    /// <summary>
    /// Static, so every CollisionScript instance shares it and each instance's Start resets it to
    /// 0; againback raises it once per finished crate tween.
    /// </summary>
    public static int cratecounter;
	// Use this for initialization
	void Start () {
        packcounter = 0;
        bucketcounter = 0;
        cratecounter = 0;
	}

	/// <summary>
	/// The tag checks are separate ifs, but any one tag matches only one of them, so each visitor
	/// takes a single path.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.tag == "crate")
        {
            GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();
            // The int overload of Random.Range excludes its maximum, so this plays one of random1
            // through random14.
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
            // Removing these before the tween means the player can no longer drag the object away
            // and it cannot fire this trigger again.
            Destroy(other.gameObject.GetComponent<Draggable>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
        other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
            // Snaps the crate to a fixed local start point so the tween out always begins from the
            // same spot.
            other.transform.localPosition = new Vector2(0.7056442f, -0.2488348f);
            // When the tween ends, iTween sends againback to this GameObject, which unlocks the
            // next crate.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.26f,"y",-0.2488348f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "oncomplete", "againback", "oncompletetarget", this.gameObject));
        }
        if (other.gameObject.tag == "fruits")
        {

            // The fruit is counted on entry, not when its tween ends, so parentchange reads the
            // count as it stands when the callback runs.
            packcounter = packcounter + 1;
            other.gameObject.transform.localPosition = new Vector2(3.915535f, 0.04220933f);
            Destroy(other.gameObject.GetComponent<Draggable>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
        other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 8;
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            // Lands the fruit at a random x within the pack's span. The callback gets only the
            // fruit's name as its parameter, so it has to look the object up again.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", Random.Range(3.604f, 4.446f),"y",-0.5863641f, "time", 0.5f,"islocal",true,"easetype",iTween.EaseType.easeOutBounce, "oncompleteparams", other.gameObject.transform.name, "oncomplete","parentchange", "oncompletetarget", this.gameObject));
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
            GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();
        }
        if (other.gameObject.tag == "fruits2")
        {
            GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();
            bucketcounter = bucketcounter + 1;
            other.gameObject.transform.localPosition = new Vector2(-3.304505f, -0.9500262f);
            Destroy(other.gameObject.GetComponent<Draggable>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
        other.gameObject.GetComponent<tk2dSprite>().SortingOrder =3;
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            // Follows the fruits pattern but for the bucket: bucketcounter goes up, and
            // parentchange2 receives the object's name.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", Random.Range(-2.779936f, -3.949f),"y",-1.569189f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncompleteparams", other.gameObject.transform.name, "oncomplete", "parentchange2", "oncompletetarget", this.gameObject));
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        }
        if (other.gameObject.tag == "fruits3")
        {
            GameObject.Find("fixpar").GetComponent<ParticleSystem>().Play();
            // Locks all five objects named f1 to f5: their dragging and colliders are removed,
            // their running tweens paused and their pulse effect removed.
            for(int i=1; i<=5; i++)
            {
                Destroy(GameObject.Find("f"+i).GetComponent<Draggable>());
                Destroy(GameObject.Find("f"+i).GetComponent<BoxCollider>());
                iTween.Pause(GameObject.Find("f" + i));
                Destroy(GameObject.Find("f"+i).GetComponent<ScaleBtnEffect>());
            }
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1,1,0);
            other.gameObject.transform.localPosition = new Vector2(2.488858f, 2.160609f);
            Destroy(other.gameObject.GetComponent<Draggable>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
        other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            // A one-second drop; liverbtn then receives the object's name so it can move it and
            // enable the next button.
            iTween.MoveTo(other.gameObject, iTween.Hash("x", 2.488858f,"y",1.21f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce, "oncompleteparams", other.gameObject.transform.name, "oncomplete", "liverbtn", "oncompletetarget", this.gameObject));
            GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        }
        if (other.gameObject.tag == "handle")
        {
            Destroy(other.gameObject.GetComponent<Draggable>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            // handle1 takes priority; if neither flag is set, the handle is only made undraggable.
            if (GameManager.Instance.handle1)
                GameObject.Find("Scene2").GetComponent<WateringSceneController>().moveitem();
            else if (GameManager.Instance.handle2)
                GameObject.Find("Scene2").GetComponent<WateringSceneController>().moveitem2();
        }
        if (other.gameObject.tag == "tank")
        {
            Destroy(other.gameObject.GetComponent<Draggable>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            GameObject.Find("Scene2").GetComponent<WateringSceneController>().movewatertank();
        }
        if (other.gameObject.tag == "jar")
        {
            Destroy(other.gameObject.GetComponent<Draggable>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            // Once parented under box, the jar moves with it.
            other.transform.parent = GameObject.Find("box").transform;
        }

    }
   /// <summary>
   /// Looks the fruit up by the name passed from its tween and parents it under pack so it travels
   /// with the pack.
   /// </summary>
   void parentchange ( string name)
    {
        GameObject.Find(name).transform.parent = GameObject.Find("pack").transform;
        // Only a callback that reads a count of exactly 6 moves the pack off; when it arrives,
        // endscene tells Scene2's controller to show its next button.
        if(packcounter==6)
        {
            iTween.MoveTo(GameObject.Find("pack"), iTween.Hash("x", 6.12f,"y",-2.16989f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "endscene", "oncompletetarget", this.gameObject));
        }
    }
    void parentchange2(string name)
    {
        GameObject.Find(name).transform.parent = GameObject.Find("bucket").transform;
        // The bucket leaves only at a count of exactly 5; when it arrives, endscene2 calls nextbtn
        // on Scene4's BucketFruitScene.
        if (bucketcounter == 5)
        {
            iTween.MoveTo(GameObject.Find("bucket"), iTween.Hash("x",-6.79f, "y", -1.631692f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "endscene2", "oncompletetarget", this.gameObject));
        }
    }
    void endscene()
    {
        GameObject.Find("Scene2").GetComponent<WateringSceneController>().nextbtn();
    }
    void endscene2()
    {
        GameObject.Find("Scene4").GetComponent<BucketFruitScene>().nextbtn();
    }
    /// <summary>
    /// Parks the dropped object at a fixed spot, turns the liver button back on and passes a pair
    /// of coordinates to ChilkaBeanScene.downArrow.
    /// </summary>
    void liverbtn(string name)
    {
        GameObject.Find(name).transform.localPosition = new Vector2(-4.56015f, 1.547452f);
        GameObject.Find("liver").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Scene5").GetComponent<ChilkaBeanScene>().downArrow(2.97144f,1.971707f);
    }
    void againback()
    {
        cratecounter = cratecounter + 1;
        // Each finished crate unlocks the next one by adding Draggable and the pulse effect: a
        // count of 1 unlocks crate2, 2 unlocks crate3 and 3 unlocks crate4.
        if(cratecounter==1)
        {
            GameObject.Find("crate2").AddComponent<Draggable>();
            GameObject.Find("crate2").AddComponent<ScaleBtnEffect>();
        }
        if (cratecounter == 2)
        {
            GameObject.Find("crate3").AddComponent<Draggable>();
            GameObject.Find("crate3").AddComponent<ScaleBtnEffect>();
        }
        if (cratecounter == 3)
        {
            GameObject.Find("crate4").AddComponent<Draggable>();
            GameObject.Find("crate4").AddComponent<ScaleBtnEffect>();
        }
        // The fourth crate finishes the task: the next button bounces in, both sounds play and
        // both final particle systems start.
        if (cratecounter == 4)
        {
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", -0.16f, "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", this.gameObject));
            GameObject.Find("task2").GetComponent<AudioSource>().Play();
            GameObject.Find("task4").GetComponent<AudioSource>().Play();
            GameObject.Find("finalpar").GetComponent<ParticleSystem>().Play();
            GameObject.Find("finalpar1").GetComponent<ParticleSystem>().Play();
        }
    }
    /// <summary>
    /// The sideways bobbing is added only after the button has landed, because LeftArrowEffect
    /// tweens from wherever the object is when it starts.
    /// </summary>
    void nexteffect()
    {
        GameObject.Find("next").AddComponent<LeftArrowEffect>();
    }

	// Update is called once per frame
	void Update () {
	
	}
}
