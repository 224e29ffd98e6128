// Host driver for the UnityEngine stand-in, used by example/ and tests/ (not part of Unity): loads a scene,
// runs fixed frames, clicks and drags as a player would, and reads an object back.
using System;
using UnityEngine;

public static class GameHost
{
	// where Debug.Log lines and level loads go
	public static Action<string> Output = Console.WriteLine;

	public static void Load(string scene)
	{
		World.Load(scene);
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / World.Step); i++) World.Frame();
	}

	static bool Pressable(GameObject target)
	{
		BoxCollider box = target.GetComponent<BoxCollider>();
		return box != null && box.enabled;
	}

	// OnMouseDown then OnMouseUp, only on an object with an enabled BoxCollider; then a frame
	public static void Click(GameObject target)
	{
		if (Pressable(target))
		{
			World.Tell(target, "OnMouseDown", null);
			World.Tell(target, "OnMouseUp", null);
		}
		World.Frame();
	}

	// presses the object, moves the pointer onto the target in small steps, one a frame, then releases
	public static void Drag(GameObject dragged, GameObject target)
	{
		bool pressed = Pressable(dragged);
		Vector3 from = dragged.transform.position, way = target.transform.position - from;
		int steps = Math.Max(1, (int)Math.Ceiling(Math.Sqrt(way.x * way.x + way.y * way.y) / 0.1));
		Input.mousePosition = from;
		if (pressed) World.Tell(dragged, "OnMouseDown", null);
		for (int i = 1; i <= steps; i++)
		{
			Input.mousePosition = from + way * ((float)i / steps);
			if (pressed) World.Tell(dragged, "OnMouseDrag", null);
			World.Frame();
		}
		if (pressed) World.Tell(dragged, "OnMouseUp", null);
		World.Frame();
	}

	public static string Show(GameObject target)
	{
		Transform transform = target.transform;
		string text = target.name + ": position " + transform.position + ", rotation z " + transform.localRotation.eulerAngles.z.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + ", scale " + transform.localScale;
		if (transform.parent != null) text += ", parent " + transform.parent.name;
		tk2dSprite sprite = target.GetComponent<tk2dSprite>();
		if (sprite != null) text += ", colour " + sprite.color;
		tk2dButton button = target.GetComponent<tk2dButton>();
		if (button != null) text += ", button " + (button.enabled ? "enabled" : "disabled");
		return text;
	}
}
