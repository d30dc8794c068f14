/*
 * Runs the scene headlessly. Build wires a sensor template, a sensor grid, a player and a cloud,
 * then sends Start. Each Frame moves the player, works out Fire1 press and release edges and
 * trigger changes, and then sends Update to every object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Program {
	public static GameObject player, cloud;
	public static Text label, status;
	static bool held, touching;

	public static void Build() {
		GameObject.all.Clear();
		held = touching = false;
		var sensor = new GameObject();
		sensor.AddComponent<Renderer>();
		sensor.AddComponent<CheckForCloudCover>();
		var grid = new GameObject().AddComponent<MakeSensors>();
		grid.sensor = sensor;
		grid.all_sensors_good = status = grid.gameObject.AddComponent<Text>();
		player = new GameObject { tag = "Player" };
		player.AddComponent<Camera>();
		player.AddComponent<Collider>().radius = 1;
		player.AddComponent<MoveCloud>().l_cloud_grab_mode = label = player.AddComponent<Text>();
		cloud = new GameObject { tag = "Cloud" };
		cloud.AddComponent<Collider>().radius = 6;
		cloud.AddComponent<Rigidbody>();
		cloud.AddComponent<ImACloud>();
		cloud.transform.position = new(4, 5, 12);
		// Indexing instead of foreach means objects appended to all while Start runs also get
		// Start, and it avoids a collection-modified exception.
		for (int i = 0; i < GameObject.all.Count; i++)
			GameObject.all[i].SendMessage("Start");
	}

	public static void Frame(float x, float y, float z, bool fire) {
		player.transform.position = new(x, y, z);
		// Down is set only on the frame that fire turns on, and up only on the frame it turns off;
		// held keeps the previous frame's value.
		Input.down = fire && !held ? "Fire1" : null;
		Input.up = held && !fire ? "Fire1" : null;
		held = fire;
		bool touch = Vector3.Distance(player.transform.position, cloud.transform.position) < 1 + 6;
		if (touch != touching)
			cloud.SendMessage(touch ? "OnTriggerEnter" : "OnTriggerExit", player.GetComponent<Collider>());
		touching = touch;
		foreach (var g in GameObject.all)
			g.SendMessage("Update");
	}

	static void Main() {
		Build();
		// Each line holds x, y, z and fire, separated by single spaces; a fire value of 1 means
		// pressed.
		for (string line; (line = Console.ReadLine()) != null; ) {
			var v = Array.ConvertAll(line.Split(' '), float.Parse);
			Frame(v[0], v[1], v[2], v[3] == 1);
			Console.WriteLine($"{label.text} | {status.text} | {cloud.transform.position}");
		}
	}
}
