/*
 * Plays whole scenes through GameHost with the clicks, drags and waits a player would use. It
 * checks what the scene scripts leave behind: the log, the loaded scene name, parents, positions,
 * alpha and particle state. The constructor points GameHost.Output at a new list for each test, so
 * the log holds only that test's lines. Because the world and Output are static, parallel test
 * runs are turned off for the whole assembly.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the scenes through the host driver as a player would, and reads back what the scripts did.
public class Play
{
	readonly List<string> log = new List<string>();

	public Play()
	{
		GameHost.Output = log.Add;
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	static void Click(string name)
	{
		GameHost.Click(Find(name));
	}

	static void Drag(string name, string target)
	{
		GameHost.Drag(Find(name), Find(target));
	}

	[Fact]
	public void Scene1WaitsForTheButtonsThenRatesAndPlays()
	{
		GameHost.Load("Scene1");
		// A click straight after loading is expected to do nothing, leaving only the load line in
		// the log. After the five-second wait the same button loads Scene2.
		Click("play");
		Assert.Equal(new[] { "Loaded Scene1" }, log);
		GameHost.Wait(5);
		Click("rateus");
		Click("play");
		GameHost.Wait(1);
		Assert.Equal(new[] { "Loaded Scene1", "TsAdsManager stand-in: RateUs", "Loaded Scene2" }, log);
	}

	static void Wait(float seconds)
	{
		GameHost.Wait(seconds);
	}

	static string Parent(string name)
	{
		Transform parent = Find(name).transform.parent;
		return parent == null ? null : parent.name;
	}

	static float Alpha(string name)
	{
		return Find(name).GetComponent<tk2dSprite>().color.a;
	}

	static bool Enabled(string button)
	{
		return Find(button).GetComponent<tk2dButton>().enabled;
	}

	// next bounces in, then moves 0.2 to and fro
	static void NextCameTo(float x)
	{
		// The lower bound allows for float error and the upper bound for the 0.2 swing.
		Assert.InRange(Find("next").transform.position.x, x - 0.01f, x + 0.21f);
	}

	// clicks next and checks that it loads the following scene
	static void Next(string scene)
	{
		Click("next");
		// Click ends with a frame, and a pending LoadLevel is applied at the end of that frame, so
		// the new scene is already loaded when Click returns.
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void Scene2PlantsWatersAndPacksTheFruits()
	{
		GameHost.Load("Scene2");
		Drag("tank", "ground");
		// Dragging the tank before the seeds are planted is expected to leave it at its table
		// position.
		Assert.Equal(8f, Find("tank").transform.position.x);
		Wait(2.5f);
		Drag("handle", "bag");
		Wait(1.5f);
		Assert.Equal("handle", Parent("seeds"));
		Drag("handle", "ground");
		Wait(4);
		Assert.Equal("Scene2", Parent("seeds"));
		Drag("tank", "ground");
		Wait(5);
		Assert.Equal(1f, Alpha("tree1"));
		Assert.Equal(0f, Alpha("tree"));
		Wait(10);
		Assert.InRange(Find("f1").transform.localScale.x, 1f, 1.1f);
		for (int i = 1; i <= 6; i++) Drag("f" + i, "pack");
		Wait(2);
		Assert.Equal("pack", Parent("f6"));
		Assert.Contains("TsAdsManager stand-in: ShowAdmobInterstitial", log);
		Next("Scene3");
	}

	[Fact]
	public void Scene3RidesTheTruckToScene4()
	{
		GameHost.Load("Scene3");
		Assert.Contains("TsAdsManager stand-in: InitializeAdmobInterstitial", log);
		Wait(6);
		NextCameTo(13.46467f);
		Next("Scene4");
	}

	[Fact]
	public void Scene12RatesReplaysAndGoesHome()
	{
		GameHost.Load("Scene12");
		Wait(7.5f);
		Assert.Contains("TsAdsManager stand-in: ShowChartboost", log);
		Click("rateus");
		Assert.Equal("TsAdsManager stand-in: RateUs", log[log.Count - 1]);
		Click("replay");
		Assert.Equal("Loaded Scene2", log[log.Count - 1]);
		GameHost.Load("Scene12");
		Click("home");
		Assert.Equal("Loaded Scene1", log[log.Count - 1]);
	}

	[Fact]
	public void Scene4FillsTheBucket()
	{
		GameHost.Load("Scene4");
		Wait(1.5f);
		for (int i = 1; i <= 5; i++) Drag("f" + i, "bucket");
		Wait(2);
		Assert.Equal("bucket", Parent("f5"));
		Assert.Equal(-6.79f, Find("bucket").transform.position.x, 2);
		NextCameTo(4.131318f);
		Next("Scene5");
	}

	[Fact]
	public void Scene5PeelsFiveFruits()
	{
		GameHost.Load("Scene5");
		Wait(1.5f);
		Click("liver");
		Assert.Equal(0f, Find("liver").transform.localRotation.eulerAngles.z);
		for (int i = 1; i <= 5; i++)
		{
			Drag("f" + i, "machine");
			Wait(1.5f);
			Click("liver");
			Wait(5);
			// Each peeled fruit is expected to log its count, 1 to 5, as the last line.
			Assert.Equal(i.ToString(), log[log.Count - 1]);
		}
		Wait(2.5f);
		NextCameTo(4.131318f);
		Next("Scene6");
	}

	[Fact]
	public void Scene5TakesOneFruitARound()
	{
		GameHost.Load("Scene5");
		Wait(1.5f);
		Drag("f1", "machine");
		Drag("f2", "machine");
		Wait(1.5f);
		// A second fruit dragged while the first is in the machine is expected back at its table
		// x, without its Draggable.
		Assert.Equal(-3.7f, Find("f2").transform.position.x, 2);
		Assert.Null(Find("f2").GetComponent<Draggable>());
	}

	[Fact]
	public void Scene6ShowersTheBeans()
	{
		GameHost.Load("Scene6");
		Click("liver");
		Assert.False(Find("waterpar1").GetComponent<ParticleSystem>().isPlaying);
		Wait(4.5f);
		Click("liver");
		Assert.True(Find("waterpar1").GetComponent<ParticleSystem>().isPlaying);
		Wait(8);
		Assert.Contains("TsAdsManager stand-in: ShowUnityAd", log);
		Next("Scene7");
	}

	[Fact]
	public void Scene7FixesTheRottenBeans()
	{
		GameHost.Load("Scene7");
		Click("liver");
		Assert.Null(Find("light").GetComponent<BlinkEffect>());
		Wait(4.5f);
		foreach (string bean in new[] { "bean55", "bean44", "bean33", "bean22", "bean11" })
		{
			Click("liver");
			Assert.NotNull(Find("light").GetComponent<BlinkEffect>());
			Wait(5);
			Assert.True(Alpha(bean) >= 1f, bean);
			Assert.Equal(0f, Alpha("light"));
		}
		Next("Scene8");
	}

	[Fact]
	public void Scene8FillsTheBottles()
	{
		GameHost.Load("Scene8");
		Click("pipebtn");
		Click("liver");
		Assert.False(Find("cocopar").GetComponent<ParticleSystem>().isPlaying);
		Wait(7);
		// Bottles are filled from d5 down to d1, each expected to rise to y 1.66.
		for (int i = 5; i >= 1; i--)
		{
			Click("liver");
			Wait(6);
			Assert.Equal(1.66f, Find("d" + i).transform.position.y, 2);
		}
		Next("Scene9");
	}

	[Fact]
	public void Scene9CapsTheBottles()
	{
		GameHost.Load("Scene9");
		Click("liver");
		Assert.Null(Parent("cap1"));
		Wait(4.5f);
		for (int i = 1; i <= 5; i++)
		{
			Click("liver");
			Wait(5);
			// Caps land in reverse bean order: cap1 on bean55, cap5 on bean11.
			Assert.Equal("bean" + (6 - i) + (6 - i), Parent("cap" + i));
		}
		Next("Scene10");
	}

	[Fact]
	public void Scene10BoxesTheJarsInPairs()
	{
		GameHost.Load("Scene10");
		Wait(4);
		Drag("jar3", "box");
		// jar3, dragged before the first pair, is expected to stay on the belt.
		Assert.Equal("beansparent", Parent("jar3"));
		for (int i = 1; i <= 6; i += 2)
		{
			Drag("jar" + i, "box");
			Drag("jar" + (i + 1), "box");
			// The box gains two jars per pair, so it holds 2, 4 and 6 children after the pairs
			// starting at jar1, jar3 and jar5.
			Assert.Equal(i + 1, Find("box").transform.childCount);
			Wait(4);
		}
		NextCameTo(4.131318f);
		Next("Scene11");
	}

	[Fact]
	public void Scene11StacksTheCratesInTurn()
	{
		GameHost.Load("Scene11");
		Drag("crate2", "cratedrop");
		// crate2, dragged out of turn, is expected to stay at its table x of -4.
		Assert.Equal(-4f, Find("crate2").transform.position.x);
		for (int i = 1; i <= 4; i++)
		{
			Drag("crate" + i, "cratedrop");
			Wait(1);
			Assert.Equal(3.26f, Find("crate" + i).transform.position.x, 2);
		}
		Wait(1);
		NextCameTo(1.1f);
		Next("Scene12");
	}
}
