// Stand-in for the twelve Unity scene files, which are not written: for each scene the objects that its
// scripts find, with the components, tags, button targets, trigger colliders, clips and positions they rely on.
// Drop targets stand where no object that gets a collider already overlaps them.
using UnityEngine;

public static class SceneTable
{
	static GameObject root;

	/// <summary>
	/// Unlike Unity, which loads a scene from a scene asset, this builds the objects in code into
	/// World's new, empty object list. A name outside the twelve cases builds nothing and returns
	/// false, and World.Load then puts the previous scene's objects back.
	/// </summary>
	public static bool Build(string scene)
	{
		switch (scene)
		{
			case "Scene1": Scene1(); return true;
			case "Scene2": Scene2(); return true;
			case "Scene3": Truck<TruckSceneController>("Scene3"); Button("next", 20f, 1.06f, "next"); return true;
			case "Scene4": Scene4(); return true;
			case "Scene5": Scene5(); return true;
			case "Scene6": Scene6(); return true;
			case "Scene7": Scene7(); return true;
			case "Scene8": Scene8(); return true;
			case "Scene9": Scene9(); return true;
			case "Scene10": Scene10(); return true;
			case "Scene11": Scene11(); return true;
			case "Scene12": Scene12(); return true;
		}
		return false;
	}

	static GameObject Add(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y);
		return o;
	}

	static void Root<T>(string name) where T : MonoBehaviour, new()
	{
		root = Add(name, 0, 0);
		root.AddComponent<T>();
	}

	static GameObject Sprite(string name, float x, float y, float alpha, string tag = "Untagged")
	{
		GameObject o = Add(name, x, y);
		o.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		o.tag = tag;
		return o;
	}

	// a tk2d button that sends its message to the scene's root
	static GameObject Button(string name, float x, float y, string message)
	{
		GameObject o = Add(name, x, y);
		o.AddComponent<BoxCollider>();
		tk2dButton button = o.AddComponent<tk2dButton>();
		button.targetObject = root;
		button.messageName = message;
		return o;
	}

	// a drop target: a trigger collider with CollisionScript
	static GameObject Target(string name, float x, float y, float width, float height)
	{
		GameObject o = Add(name, x, y);
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(width, height, 1);
		o.AddComponent<CollisionScript>();
		return o;
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names) Add(name, 0, 0).AddComponent<AudioSource>();
	}

	static void Particles(params string[] names)
	{
		foreach (string name in names) Add(name, 0, 0).AddComponent<ParticleSystem>();
	}

	static void Randoms()
	{
		for (int i = 1; i <= 14; i++) Sounds("random" + i);
	}

	static void Finale()
	{
		Particles("finalpar", "finalpar1");
		Sounds("task2", "task4");
	}

	static void Animate(GameObject o, float length, bool loops)
	{
		tk2dSpriteAnimator animator = o.AddComponent<tk2dSpriteAnimator>();
		animator.clip.length = length;
		animator.clip.loops = loops;
		animator.playAutomatically = loops;
	}

	static void Gears(int count)
	{
		for (int i = 1; i <= count; i++) Add("gear" + i, -6f + i * 0.8f, -2.6f);
	}

	// the rest of a scene where the player drags or pulls: next, the hint arrow, sounds and particles
	static void Station(float nextX, float nextY)
	{
		Button("next", nextX, nextY, "next");
		Sprite("Arrow", 0, 3f, 0);
		Particles("fixpar");
		Finale();
		Randoms();
	}

	static void Scene1()
	{
		Root<MainMenuController>("Scene1");
		Add("name", -0.03f, 6f);
		Button("play", 9f, 0.61f, "play").transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Button("rateus", 9f, -0.53f, "rateus").transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Add("t1", -12.5f, -2.4f);
		Add("t2", -11f, -2.4f);
		Add("truck", -12f, -1.9f);
		Add("sacks", 9f, -2.23f);
		Randoms();
	}

	static void Scene2()
	{
		Root<WateringSceneController>("Scene2");
		Target("bag", -3.8f, 7f, 1f, 1f);
		Add("handle", -3.98f, 6f).tag = "handle";
		Sprite("seeds", -3.8f, -2f, 1).AddComponent<BoxCollider2D>();
		Add("sun", -5f, 3f);
		Add("tank", 8f, -1.89f).tag = "tank";
		Animate(Sprite("tree", 0.5f, 0.5f, 0), 2f, false);
		Sprite("tree1", 0.5f, 0.5f, 0);
		float[] fruitX = { -0.4f, 0.5f, 1.4f, -0.3f, 0.5f, 1.3f }, fruitY = { 1.3f, 1.6f, 1.3f, 0.5f, 0.7f, 0.5f };
		for (int i = 1; i <= 6; i++) Sprite("f" + i, fruitX[i - 1], fruitY[i - 1], 1, "fruits").transform.localScale = Vector3.zero;
		Target("pack", 8f, -2.17f, 1.4f, 1f);
		Target("ground", -0.5f, -2.2f, 1.2f, 0.6f);
		Particles("waterpar");
		Sounds("watersound");
		Station(8f, 0.43f);
	}

	static void Truck<T>(string name) where T : MonoBehaviour, new()
	{
		Root<T>(name);
		Add("t1", -9f, -1.5f);
		Add("t2", -7.5f, -1.5f);
		Add("truck", -8f, -1f);
		Add("tk2dCamera", 0, 0);
		Sounds("drivesound");
		Finale();
	}

	static void Scene12()
	{
		Truck<EndSceneController>("Scene12");
		Button("home", 20f, 1.67f, "home");
		Button("replay", 20f, 0.36f, "replay");
		Button("rateus", 20f, -1.02f, "rateus");
	}

	static void Scene4()
	{
		Root<BucketFruitScene>("Scene4");
		Target("bucket", -3.34f, 7f, 1.5f, 1.2f);
		for (int i = 1; i <= 5; i++) Sprite("f" + i, -0.9f + i * 0.9f, -1.6f, 1, "fruits2");
		Station(8f, 0.43f);
	}

	static void Scene5()
	{
		Root<ChilkaBeanScene>("Scene5");
		Add("bucket", -3.68f, 7f);
		float[] fruitX = { -4.3f, -3.7f, -3.1f, -4f, -3.4f }, fruitY = { -0.4f, -0.4f, -0.4f, 0.1f, 0.1f };
		for (int i = 1; i <= 5; i++) Sprite("f" + i, fruitX[i - 1], fruitY[i - 1], 1, "fruits3");
		Target("machine", 2.49f, 2.8f, 1f, 1f);
		Button("liver", 2.97f, 1.5f, "liverbtn");
		Sprite("chilka", 2.52f, -0.74f, 0);
		Add("bean", 0.79f, -0.84f);
		Animate(Add("belt", 0, -2f), 1f, true);
		Gears(12);
		Station(8f, 0.86f);
	}

	// Scenes 6 to 9: the beans ride the belt to the lever (liver)
	static void Conveyor<T>(string name) where T : MonoBehaviour, new()
	{
		Root<T>(name);
		Add("beansparent", -9f, -1.254788f);
		Animate(Add("belt", 0, -2f), 1f, true);
		Gears(15);
		Button("liver", 3f, 0.8f, "liverstart");
		Station(8f, 1f);
	}

	// bean55 comes under the lever first, bean11 last
	static void Beans()
	{
		for (int i = 1; i <= 5; i++)
		{
			GameObject bean = Sprite("bean" + i + i, 0, 0, 0);
			bean.transform.parent = GameObject.Find("beansparent").transform;
			bean.transform.localPosition = new Vector3(-5.6f + i * 1.85f, 0.3f);
		}
	}

	static void Scene6()
	{
		Conveyor<ShowerBeanScene>("Scene6");
		Particles("waterpar1", "waterpar2");
		Sounds("showersound");
	}

	static void Scene7()
	{
		Conveyor<LightBeanScene>("Scene7");
		Sprite("light", 1.6f, 0.6f, 0);
		Beans();
	}

	static void Scene8()
	{
		Conveyor<BottleFillController>("Scene8");
		Button("pipebtn", -3f, 2f, "pipebtn");
		Sprite("Arrow1", -3f, 2.8f, 1);
		for (int i = 1; i <= 5; i++)
		{
			Add("coco" + i, -3f, 3.5f);
			Add("d" + i, -5.6f + i * 1.85f, 0.5f);
		}
		Particles("cocopar");
		Sounds("cocofillsound");
		for (int i = 1; i <= 10; i++) Sounds("v" + i);
	}

	static void Scene9()
	{
		Conveyor<CapSortController>("Scene9");
		Add("ejector", 0.01441583f, -0.5045515f);
		for (int i = 1; i <= 5; i++) Add("cap" + i, 0.01f, 1f + i * 0.1f);
		Beans();
	}

	static void Scene10()
	{
		Root<JarStationController>("Scene10");
		GameObject beans = Add("beansparent", -10f, -1.01f);
		Animate(Add("belt", 0, -2f), 1f, true);
		Gears(5);
		// each pair comes to x -0.5 and 0.5 at the belt's stops -4.52, -0.65 and 2.8
		float[] jarX = { 4f, 5f, 0.15f, 1.15f, -3.3f, -2.3f };
		for (int i = 1; i <= 6; i++)
		{
			GameObject jar = Sprite("jar" + i, 0, 0, 1, "jar");
			jar.transform.parent = beans.transform;
			jar.transform.localPosition = new Vector3(jarX[i - 1], 0.8f);
		}
		Target("box", 3.5f, 1.5f, 1.5f, 1.5f);
		Button("next", 8f, 1.04f, "next");
		Finale();
		Randoms();
	}

	static void Scene11()
	{
		Root<CrateSceneController>("Scene11");
		for (int i = 1; i <= 4; i++) Sprite("crate" + i, i <= 2 ? -4f : -2.5f, i % 2 == 1 ? -1.5f : 0.5f, 1, "crate");
		Target("cratedrop", 0f, -0.25f, 0.8f, 1f);
		Station(8f, -0.16f);
	}
}
