/*
 * Each test adds effect components to new objects in a freshly loaded Scene3, runs whole fixed
 * 0.02-second frames through GameHost.Wait, and compares positions, angles, scale, texture offset
 * or sprite alpha with expected values. The constructor discards output and reloads the scene,
 * which drops the earlier test's objects. The frame count, and so Time.time, is not reset between
 * tests.
 */
using UnityEngine;
using Xunit;

// The effect components, each on an object of a loaded scene.
public class Effects
{
	public Effects()
	{
		GameHost.Output = line => { };
		GameHost.Load("Scene3");
	}

	static GameObject Put<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject o = new GameObject(name);
		// Every position assert measures from this (1, 2) base.
		o.transform.position = new Vector3(1, 2);
		o.AddComponent<T>();
		return o;
	}

	[Fact]
	public void ArrowsMoveToAndFroAndTheButtonPulses()
	{
		Transform down = Put<DownArrowEffect>("down").transform, left = Put<LeftArrowEffect>("left").transform;
		Transform arrow = Put<arrowneweffect>("arrow").transform, button = Put<ScaleBtnEffect>("button").transform;
		// 0.52 seconds rounds to 26 frames and the later 0.5 to 25, so the second set of asserts
		// reads the objects 51 frames after they were added.
		GameHost.Wait(0.52f);
		Assert.Equal(1.8f, down.position.y, 2);
		Assert.Equal(1.2f, left.position.x, 2);
		Assert.Equal(1.15f, arrow.position.x, 2);
		Assert.Equal(2.15f, arrow.position.y, 2);
		Assert.Equal(1.1f, button.localScale.x, 2);
		GameHost.Wait(0.5f);
		Assert.Equal(2f, down.position.y, 2);
		Assert.Equal(1f, left.position.x, 2);
		Assert.Equal(1f, arrow.position.x, 2);
		Assert.Equal(1f, button.localScale.x, 2);
	}

	[Fact]
	public void RotatorsTurnAndScrollScriptMoves()
	{
		Transform loop = Put<LoopRotate>("loop").transform, rotation = Put<Rotation>("rotation").transform;
		Transform scroll = Put<ScrollScript>("scroll").transform;
		// 2.02 seconds is 101 frames. The scroll assert expects 3 units a second to the left from
		// x 1.
		GameHost.Wait(2.02f);
		Assert.Equal(-90f, loop.localRotation.eulerAngles.z, 0);
		Assert.Equal(5f - 40f, rotation.localRotation.eulerAngles.z, 0);
		Assert.Equal(1f - 3f * 2.02f, scroll.position.x, 2);
	}

	[Fact]
	public void BgScrolllingShiftsTheTextureAndPutsItBack()
	{
		GameObject collision = new GameObject("collision"), partical1 = new GameObject("partical1");
		foreach (GameObject o in new[] { collision, partical1 })
		{
			o.AddComponent<ParticleSystem>();
			o.AddComponent<Renderer>();
		}
		GameObject background = new GameObject("background");
		Material material = background.AddComponent<Renderer>().sharedMaterial;
		material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0));
		bgScrollling scrolling = background.AddComponent<bgScrollling>();
		scrolling.speed = 0.3f;
		GameHost.Wait(1);
		// Time.time carries over from earlier tests, so the expected offset is worked out from it
		// rather than written as a constant.
		Assert.Equal(Mathf.Repeat(Time.time * 0.3f, 1), material.GetTextureOffset("_MainTex").x, 4);
		Assert.Equal(50, collision.GetComponent<Renderer>().sortingOrder);
		Assert.Equal(50, partical1.GetComponent<Renderer>().sortingOrder);
		Assert.True(partical1.GetComponent<ParticleSystem>().isPlaying);
		scrolling.enabled = false;
		// Setting enabled to false calls OnDisable at once, so the offset is read back without
		// running another frame.
		Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void BlinkEffectBlinksUntilDestroyed()
	{
		GameObject light = new GameObject("light");
		tk2dSprite sprite = light.AddComponent<tk2dSprite>();
		light.AddComponent<BlinkEffect>();
		GameHost.Wait(0.3f);
		Assert.Equal(0f, sprite.color.a);
		GameHost.Wait(0.2f);
		Assert.Equal(1f, sprite.color.a);
		// Destroy removes the component along with its Invokes and coroutines, so 0.4 seconds
		// later the alpha is still 1.
		Object.Destroy(light.GetComponent<BlinkEffect>());
		GameHost.Wait(0.4f);
		Assert.Equal(1f, sprite.color.a);
	}

	[Fact]
	public void SlideEffectTurnsByTheValuesItIsGivenThenGoes()
	{
		GameObject door = new GameObject("door");
		door.AddComponent<SlideEffect>().init(90f, 1f, 180f, "z");
		GameHost.Wait(0.6f);
		Assert.False(SlideEffect.isSlideEffectDone);
		GameHost.Wait(1);
		Assert.Equal(90f, door.transform.localRotation.eulerAngles.z, 2);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Null(door.GetComponent<SlideEffect>());
	}
}
