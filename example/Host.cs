// The host's part of the engine: builds each scene's objects in code, runs frames of 0.02 s
// and turns typed lines into input. Start with the argument "mouse" to steer by mouse.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	static bool useMouse;

	public static void Main(string[] args)
	{
		// Each argument is compared as a whole word, so only an argument exactly equal to "mouse"
		// switches the board to mouse steering for every later load.
		useMouse = args.Contains("mouse");
		Time.timeScale = 1;
		load("title");
		string line;
		// The loop, and Main with it, returns once input runs out; the tests rely on this to run a
		// fixed script of lines and then inspect the scene that is left.
		while ((line = Console.ReadLine()) != null)
			run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	// drops the old objects, creates the level's and starts them
	static void load(string level)
	{
		// Clearing the list drops every object of the previous scene at once, without calling
		// Destroy on each one.
		GameObject.scene.Clear();
		if (level == "title")
		{
			new GameObject("Title").AddComponent<titleScript>();
			new GameObject("Cube").AddComponent<Rotation>();
		}
		if (level == "instructions")
			new GameObject("Instructions").AddComponent<Instructions>();
		// Every level name that begins with "game" gets a board and a player, but only the three
		// names below add a star-collecting script.
		if (level.StartsWith("game"))
		{
			GameObject board = new GameObject("Board");
			if (useMouse)
				board.AddComponent<mouseFollow>();
			else
				board.AddComponent<keyboardFollow>();
			GameObject player = new GameObject("Player");
			player.AddComponent<AudioSource>();
			AudioClip star = new AudioClip { name = "star" };
			if (level == "game")
				player.AddComponent<blackHole>().clip1 = star;
			if (level == "gamel2")
				player.AddComponent<blackHolel2>().clip1 = star;
			if (level == "gamel3")
				player.AddComponent<blackHolel3>().clip1 = star;
		}
		if (level == "end")
			new GameObject("End").AddComponent<ending>();
		// Start reaches the new objects only after all of them exist, so one object's Start can
		// find another with GameObject.Find.
		send("Start");
		Console.WriteLine("scene " + level);
	}

	static void send(string message)
	{
		// The loop walks a copy of the list, so objects created or destroyed while handling the
		// message cannot break it. Objects created during the loop do not receive this message.
		foreach (GameObject o in GameObject.scene.ToArray())
			o.SendMessage(message);
	}

	static void frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			// Buttons are cleared before OnGUI runs, so "show" lists only the last frame's
			// buttons.
			GUI.buttons.Clear();
			if (Time.timeScale != 0)
				send("FixedUpdate");
			send("Update");
			send("OnGUI");
			// The click lasts one frame. Copying the position makes GetAxis return 0 on the next
			// frame unless a later command moves the mouse.
			Input.clicked = false;
			Input.lastMousePosition = Input.mousePosition;
			string level = Application.levelToLoad;
			// The request is cleared before load, so a LoadLevel called from the new scene's Start
			// waits for the next frame instead of being lost.
			Application.levelToLoad = null;
			if (level != null)
				load(level);
		}
	}

	static void run(string[] words)
	{
		Func<int, float> number = i => float.Parse(words[i]);
		// An empty line gives null and falls through to the help text.
		switch (words.FirstOrDefault())
		{
		case "click":
			Input.mousePosition = new Vector3(number(1), number(2), 0);
			Input.clicked = true;
			frames(1);
			break;
		case "mouse":
			Input.mousePosition = new Vector3(number(1), number(2), 0);
			frames(int.Parse(words[3]));
			break;
		case "key":
			// Every word between the command and the last word is a key name. For example, "key
			// left right 10" holds left and right for 10 frames and then releases both.
			Input.keys.UnionWith(words[1..^1]);
			frames(int.Parse(words[^1]));
			Input.keys.Clear();
			break;
		case "frames":
			frames(int.Parse(words[1]));
			break;
		case "touch": //the Player's trigger meets a new object with that tag
			// The star stays in the scene unless the player's script destroys it.
			GameObject other = new GameObject("Star") { tag = words[1] };
			GameObject.Find("Player")?.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
			frames(1);
			break;
		case "move":
			GameObject.Find("Player").transform.position = new Vector3(number(1), number(2), number(3));
			frames(1);
			break;
		case "show":
			show();
			break;
		default:
			Console.WriteLine("commands: click X Y | mouse X Y N | key NAME... N | frames N | touch TAG | move X Y Z | show");
			break;
		}
	}

	static void show()
	{
		foreach (GameObject o in GameObject.scene)
		{
			Vector3 p = o.transform.position;
			System.Numerics.Quaternion r = o.transform.rotation.q;
			string line = $"{o.name} position ({p.x}, {p.y}, {p.z}) rotation ({r.X}, {r.Y}, {r.Z}, {r.W})";
			foreach (Component c in o.components)
				foreach (var field in c.GetType().GetFields())
					line += $" {field.Name}={field.GetValue(c)}";
			Console.WriteLine(line);
		}
		foreach (var button in GUI.buttons)
			Console.WriteLine($"button {button.text} ({button.rect.x}, {button.rect.y}, {button.rect.width}, {button.rect.height})");
	}
}
