/*
 * Checks Demo and CompassButtonHandler through the Example helpers on the stub engine. The first
 * test builds a scene with three icon sets of two, three and one icons. It checks the dropdown
 * names, and it checks the shown tiles and background after each ChangeSet. The second test counts
 * how often the button's action runs around presses, frame ends and releases.
 */
using System.Linq;
using CompassNavigatorPro;
using SciFiIcons;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests {

	static void AssertShows(Demo demo, Demo.IconSet set) {
		var tiles = Example.ShownTiles(demo).ToList();
		Assert.Equal(set.Icons, tiles.Select(tile => tile.GetComponent<Image>().sprite));
		Assert.Equal(set.Icons.Select(icon => icon?.name), tiles.Select(Example.Label));
		var background = demo.GetComponent<Image>();
		Assert.Equal((set.BackgroundColor, set.BackgroundImage), (background.color, background.sprite));
	}

	[Fact]
	public void IconSetBrowserListsSetsThenGrowsAndShrinksTiles() {
		var two = Example.Set("Two", new Color(1, 0, 0), "a", "b");
		var three = Example.Set("Three", new Color(0, 1, 0), "c", "d", "e");
		var one = Example.Set("One", new Color(0, 0, 1), "f");
		var demo = Example.BuildScene(two, three, one);
		Assert.Equal(new[] { "Two", "Three", "One" }, demo.GetComponent<Dropdown>().options.Select(option => option.text));
		AssertShows(demo, two);
		var kept = Example.ShownTiles(demo).ToList();
		demo.ChangeSet(1);
		AssertShows(demo, three);
		// The two tiles shown for "Two" must be the first two shown for "Three", so a larger set
		// reuses the existing tiles and adds one.
		Assert.Equal(kept, Example.ShownTiles(demo).Take(2));
		demo.ChangeSet(2);
		AssertShows(demo, one);
		one.Icons[0] = null;
		// Choosing the same set again after nulling an icon must redraw it, with a null label for
		// that tile.
		demo.ChangeSet(2);
		AssertShows(demo, one);
	}

	[Fact]
	public void ButtonRunsAtPressAndAtEachFrameEndUntilRelease() {
		var button = new GameObject("Button").AddComponent<CompassButtonHandler>();
		var calls = 0;
		button.actionHandler = () => calls++;
		int EndOfFrame() {
			MonoBehaviour.EndOfFrame();
			return calls;
		}
		button.OnPointerUp(null);
		Assert.Equal(0, EndOfFrame());
		button.OnPointerDown(null);
		Assert.Equal(1, calls);
		Assert.Equal(2, EndOfFrame());
		// A second press while the button is held runs the action once at once, but the next frame
		// end adds only one, so no second repeat is started.
		button.OnPointerDown(null);
		Assert.Equal(3, calls);
		Assert.Equal(4, EndOfFrame());
		button.OnPointerUp(null);
		Assert.Equal(4, EndOfFrame());
	}
}
