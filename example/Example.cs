// The start: does the engine's part and prints what the jobs computed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CompassNavigatorPro;
using SciFiIcons;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the demo scene on the stub engine, then prints the dropdown, the shown tiles and the
/// button's call count.
/// </summary>
public static class Example {

	// What the scene holds; the container's first child is the template tile.
	public static Demo BuildScene(params Demo.IconSet[] iconSets) {
		// The root's first child is the container and each tile's first child is its label;
		// ShownTiles and Label find them only by these positions.
		var root = new GameObject("Demo");
		var container = new GameObject("Container").transform;
		container.SetParent(root.transform);
		var tile = new GameObject("Tile");
		tile.transform.SetParent(container);
		var label = new GameObject("Label");
		label.transform.SetParent(tile.transform);
		Serialize(tile.AddComponent<IconPreview>(), ("_image", tile.AddComponent<Image>()), ("_text", label.AddComponent<Text>()));
		var demo = root.AddComponent<Demo>();
		Serialize(demo, ("_iconSets", iconSets.ToList()), ("_background", root.AddComponent<Image>()),
			("_container", container), ("_dropdown", root.AddComponent<Dropdown>()));
		// Awake is called by hand after the fields are set, because the stub's AddComponent runs
		// no lifecycle method and the engine deserializes before Awake.
		typeof(Demo).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(demo, null);
		return demo;
	}

	// As the engine's deserializer does.
	static void Serialize(Component component, params (string name, object value)[] fields) {
		// GetField finds only fields declared on the component's own type, so a misspelt or
		// inherited name gives null and SetValue then throws.
		foreach (var (name, value) in fields)
			component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
	}

	/// <summary>
	/// Each icon becomes a new Sprite named after its string, and each set gets its own background
	/// Sprite, so tests can match them by reference.
	/// </summary>
	public static Demo.IconSet Set(string name, Color background, params string[] icons) => new() {
		Name = name, BackgroundColor = background, BackgroundImage = new Sprite(),
		Icons = icons.Select(icon => new Sprite { name = icon }).ToList()
	};

	public static IEnumerable<Transform> ShownTiles(Demo demo) {
		var container = demo.transform.GetChild(0);
		// Hidden tiles stay in the container, so only the active ones are returned, in child
		// order.
		return Enumerable.Range(0, container.childCount).Select(container.GetChild).Where(tile => tile.gameObject.activeSelf);
	}

	public static string Label(Transform tile) => tile.GetChild(0).GetComponent<Text>().text;

	static void Main() {
		var demo = BuildScene(Set("Weapons", new Color(0, 0, 0.3f), "Laser", "Plasma", "Railgun"), Set("Shields", new Color(0.3f, 0, 0), "Deflector", "Barrier"));
		Console.WriteLine("Options: " + string.Join(", ", demo.GetComponent<Dropdown>().options.Select(option => option.text)));
		string Tiles() => "Tiles: " + string.Join(", ", ShownTiles(demo).Select(Label));
		Console.WriteLine(Tiles());
		demo.ChangeSet(1);
		Console.WriteLine($"Background: {demo.GetComponent<Image>().color}\n{Tiles()}");

		// By the test's expectations the action runs at the press and at each of the three frame
		// ends but not after the release, so this prints 4.
		var button = new GameObject("Button").AddComponent<CompassButtonHandler>();
		var calls = 0;
		button.actionHandler = () => calls++;
		button.OnPointerDown(null);
		for (var frame = 0; frame < 3; frame++)
			MonoBehaviour.EndOfFrame();
		button.OnPointerUp(null);
		MonoBehaviour.EndOfFrame();
		Console.WriteLine($"Button held over 3 frame ends: action ran {calls} times");
	}
}
