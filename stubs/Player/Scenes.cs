// Stand-in for the game's scene and prefab assets, which are not written as scene files: each scene
// is built here from the real src/ classes, with the tags, positions and prefabs the scripts expect.
// Build indices: 0 menu, 1 level 1, 2 level 2, 3 level 3, 4 game over.
using UnityEngine;

public static class Scenes
{
	public static void Build(int index)
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		if (index == 0)
			new GameObject("Menu").AddComponent<MenuController>();
		else if (index == 1)
		{
			var grid = Grid<BubblesController1>();
			grid.redBubble1 = Bubble("Red", Color.red);
			grid.blueBubble1 = Bubble("Blue", Color.blue);
			var launcher = Launcher<BubbleShootingController1>();
			launcher.redBubble = Shot<RedBubbleController1>("BRed", Color.red);
			launcher.blueBubble = Shot<BlueBubbleController1>("BBlue", Color.blue);
			Player<BubbleController1>();
		}
		else if (index == 2)
		{
			var grid = Grid<BubblesController>();
			grid.redBubble = Bubble("Red", Color.red);
			grid.greenBubble = Bubble("Green", Color.green);
			grid.blueBubble = Bubble("Blue", Color.blue);
			var launcher = Launcher<BubbleShootingController>();
			launcher.redBubble = Shot<RedBubbleController>("BRed", Color.red);
			launcher.greenBubble = Shot<GreenBubbleController>("BGreen", Color.green);
			launcher.blueBubble = Shot<BlueBubbleController>("BBlue", Color.blue);
			Player<BubbleController>();
		}
		else if (index == 3)
		{
			var grid = Grid<BubblesController3>();
			grid.redBubble = Bubble("Red", Color.red);
			grid.greenBubble = Bubble("Green", Color.green);
			grid.blueBubble = Bubble("Blue", Color.blue);
			grid.yellowBubble = Bubble("Yellow", Color.yellow);
			var launcher = Launcher<BubbleShootingController3>();
			launcher.redBubble = Shot<RedBubbleController3>("BRed", Color.red);
			launcher.greenBubble = Shot<GreenBubbleController3>("BGreen", Color.green);
			launcher.blueBubble = Shot<BlueBubbleController3>("BBlue", Color.blue);
			launcher.yellowBubble = Shot<YellowBubbleController3>("BYellow", Color.yellow);
			Player<BubbleController3>();
		}
		else if (index == 4)
			new GameObject("Game Over").AddComponent<GameOverController>();
	}

	static T Grid<T>() where T : MonoBehaviour, new()
	{
		var grid = new GameObject("Grid");
		grid.transform.position = new Vector3(0, 0, 5);
		return grid.AddComponent<T>();
	}

	static T Launcher<T>() where T : MonoBehaviour, new()
	{
		var launcher = Rendered("Launcher", "Muzzle", Color.gray, new Vector3(0, -4, 5));
		launcher.AddComponent<ArrowController>();
		return launcher.AddComponent<T>();
	}

	static void Player<T>() where T : MonoBehaviour, new()
	{
		Rendered("Player", "Player", Color.gray, new Vector3(0, -6, 5)).AddComponent<T>();
	}

	/// <summary>A grid bubble template: kinematic, with a collider and a PrefabController.</summary>
	static Rigidbody Bubble(string tag, Color color)
	{
		var bubble = Rendered(tag + " Bubble", tag, color, new Vector3());
		bubble.AddComponent<Collider>();
		bubble.AddComponent<PrefabController>();
		var body = bubble.AddComponent<Rigidbody>();
		body.isKinematic = true;
		return Engine.Prefab(body);
	}

	/// <summary>A shot template: a body without gravity, a collider and the level's shot script.</summary>
	static Rigidbody Shot<T>(string tag, Color color) where T : MonoBehaviour, new()
	{
		var shot = Rendered(tag + " Shot", tag, color, new Vector3());
		shot.AddComponent<Collider>();
		shot.AddComponent<T>();
		return Engine.Prefab(shot.AddComponent<Rigidbody>());
	}

	static GameObject Rendered(string name, string tag, Color color, Vector3 position)
	{
		var thing = new GameObject(name) { tag = tag };
		thing.transform.position = position;
		thing.AddComponent<Renderer>().material.color = color;
		return thing;
	}
}
