/*
 * Drives the menu and interface components the way a player would. Scene.Add builds each component
 * with its fields set, Scene.Click or SendMessage delivers input, and Engine.Frame or Engine.Run
 * advances time. Scene loads are observed through Engine.scenes and the Engine.loadScene hook.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class InterfaceTests
{
	/// <summary>
	/// Builds a clock with all five labels set before it wakes; Text joins them in display order.
	/// </summary>
	static timer Timer()
	{
		return Scene.Add<timer>(t =>
		{
			t.lblhour = Scene.Label();
			t.lblmin2 = Scene.Label();
			t.lblmin1 = Scene.Label();
			t.lblsec2 = Scene.Label();
			t.lblsec1 = Scene.Label();
		});
	}

	static string Text(timer t) { return t.lblhour.text + t.lblmin2.text + t.lblmin1.text + t.lblsec2.text + t.lblsec1.text; }

	[Fact]
	public void TimerCountsSecondsAndStandsStillWhilePaused()
	{
		Scene.Fresh();
		var clock = Timer();
		// 12.5 s shows 12 whole seconds; with timeScale 0, five more seconds change nothing.
		Engine.Run(12.5f);
		Assert.Equal("0:00:12", Text(clock));
		Time.timeScale = 0;
		Engine.Run(5);
		Assert.Equal("0:00:12", Text(clock));
	}

	[Fact]
	public void TimerCarriesIntoMinutesAndHours()
	{
		Scene.Fresh();
		var clock = Timer();
		// A tick is scheduled in one frame and falls due in the next, so one-second frames tick every other frame.
		for (int i = 0; i <= 2 * 3600; i++) Engine.Frame(1);
		// The loop runs 7201 one-second frames, giving 3600 ticks, exactly one hour, so both
		// seconds and minutes carry.
		Assert.Equal("1:00:00", Text(clock));
	}

	[Fact]
	public void PanelsOpenWithPauseCloseWithPlayAndTheGamePausesOrTeachesAfterTwoSeconds()
	{
		Scene.Fresh();
		var panel = Scene.Inactive();
		var fon = Scene.Inactive("fon");
		// Opening shows the panel and its backdrop and stops time; closing hides both and sets
		// timeScale back to 1.
		Scene.Click(Scene.Add<openpanelwhithpause>(o => { o.PanelToOpen = panel; o.whitefon = fon; }));
		Assert.True(panel.activeSelf && fon.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Scene.Click(Scene.Add<closepanelwhithplay>(c => { c.PanelToClose = panel; c.whitefon = fon; }));
		Assert.False(panel.activeSelf || fon.activeSelf);
		Assert.Equal(1, Time.timeScale);
		panel.SetActive(true);
		Scene.Click(Scene.Add<closebutton>(c => c.panel = panel));
		Assert.False(panel.activeSelf);

		Scene.Add<pause>();
		Engine.Run(2.1f);
		Assert.Equal(0, Time.timeScale);

		// Time is restarted so the tutorial can be seen stopping it again once it opens, between
		// 1.9 and 2.1 s.
		Time.timeScale = 1;
		var tutorial = Scene.Inactive("tutorial");
		Scene.Add<educmonetization>(e => { e.PanelEducation = tutorial; e.PauseFon = fon; });
		Engine.Run(1.9f);
		Assert.False(tutorial.activeSelf);
		Engine.Run(0.2f);
		Assert.True(tutorial.activeSelf && fon.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void DraggingPansTheCameraWithinItsBoundsUnlessAColliderOrWidgetIsHeld()
	{
		Scene.Fresh();
		var pan = Scene.Add<cameramove>(m =>
		{
			m.gameObject.tag = "MainCamera";
			m.gameObject.AddComponent<Camera>();
		});
		// Dragging 72 pixels left moves the camera one unit right. The drag to -5000 would go much
		// further, but x stops at 10.
		Input.mousePosition = new Vector3(640, 360, 0);
		Engine.Press(0);
		Engine.Frame(1 / 60f);
		// At orthographic size 5 on a 720 pixel high screen, 72 pixels make one unit.
		Input.mousePosition = new Vector3(568, 360, 0);
		Engine.Run(0.1f);
		Assert.Equal(1, pan.transform.position.x, 3);
		Input.mousePosition = new Vector3(-5000, 360, 0);
		Engine.Run(0.1f);
		Assert.Equal(10, pan.transform.position.x, 3);
		// After release, the next press, here with a touch count of 1, starts a new drag from the
		// current pointer, so 72 pixels right takes x from 10 to 9 instead of jumping.
		Engine.Release(0);
		Engine.Frame(1 / 60f);
		Input.touchCount = 1;
		Engine.Press(0);
		Engine.Frame(1 / 60f);
		Input.mousePosition = new Vector3(-4928, 360, 0);
		Engine.Run(0.1f);
		Assert.Equal(9, pan.transform.position.x, 3);

		// Holding a collider or pressing a widget disables the camera mover, and letting go
		// enables it again.
		var held = Scene.Add<cancameramove>(c => c.MoveCamera = pan.gameObject);
		held.gameObject.SendMessage("OnMouseDown");
		Assert.False(pan.enabled);
		held.gameObject.SendMessage("OnMouseUp");
		Assert.True(pan.enabled);
		var widget = Scene.Add<cancameramovepause>();
		widget.gameObject.SendMessage("OnPress", true);
		Assert.False(pan.enabled);
		widget.gameObject.SendMessage("OnPress", false);
		Assert.True(pan.enabled);
	}

	/// <summary>
	/// Clicks a freshly built button, then runs a frame so whatever the click starts finishes
	/// before the next button.
	/// </summary>
	static void Press<T>(Action<T> setup = null) where T : MonoBehaviour
	{
		Scene.Click(Scene.Add(setup));
		Engine.Frame(1 / 60f);
	}

	[Fact]
	public void NavigationButtonsLoadTheirScenes()
	{
		Scene.Fresh();
		var loaded = new List<string>();
		// Loads are recorded through the hook; Zone 2 makes the next-level button load Set01Zone03
		// and restart load Set01Zone02.
		Engine.scenes = new[] { "main", "Set01Zone01", "Set01Zone02", "Set01Zone03", "ArtSet01" };
		Engine.loadScene = loaded.Add;
		globalcontroller.Zone = 2;
		Press<loadlevel>(l => l.Level = 0);
		Press<loadlevelNext>();
		Press<restart>();
		Press<loadlevelartset01>();
		Press<loadlevelchooseartset>();
		// The two presses of the same chooser load main, then ArtSet01.
		Press<loadlevelchooseartset>();
		var music = new GameObject("music") { tag = "menumusic" };
		Object.DontDestroyOnLoad(music);
		Time.timeScale = 0;
		// With time stopped and a menumusic object kept across loads, the return to main restarts
		// time and destroys that object; reset_save_type loads main within a frame without a
		// click.
		Press<loadlevel00>();
		Scene.Add<reset_save_type>();
		Engine.Frame(1 / 60f);
		Assert.Equal(new[] { "Set01Zone01", "Set01Zone03", "Set01Zone02", "ArtSet01", "main", "ArtSet01", "main", "main" }, loaded);
		Assert.Equal(1, Time.timeScale);
		Assert.True(music == null);
		Press<quitgame>();
		Assert.False(Application.isPlaying);
	}

	[Theory]
	[InlineData(21, "ArtSet01")]
	[InlineData(0, "Set01Zone01")]
	[InlineData(5, "Set01Zone05")]
	[InlineData(22, null)]
	public void ResumeLoadsTheSceneSavedAsLastLevel(int saved, string expected)
	{
		Scene.Fresh();
		Program.Setup();
		string loaded = null;
		Engine.loadScene = scene => loaded = scene;
		Events.SaveIntValue("LastLevel", saved);
		Press<loadlevelnearstart>();
		Assert.Equal(expected, loaded);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void LevelSelectShowsTheMarkWhenTheLevelFlagIsSaved(int flag)
	{
		Scene.Fresh();
		// Level 12 reads the flag saved under lvlTwelwe.
		Events.SaveIntValue("lvlTwelwe", flag);
		var mark = Scene.Add<levelset01checkbox>(b =>
		{
			b.Level = 12;
			b.CheckBox = new GameObject("box");
			b.CheckBoxChecked = Scene.Inactive("checked");
		});
		Engine.Frame(1 / 60f);
		Assert.Equal(flag == 1, mark.CheckBoxChecked.activeSelf);
	}

	[Fact]
	public void MenuMusicLastsAcrossLoadsAndASecondCopyDestroysItself()
	{
		Scene.Fresh();
		Engine.scenes = new[] { "main", "ArtSet01" };
		// Every load creates a new music object, yet after the second load the first is still the
		// only one.
		Engine.loadScene = scene =>
		{
			var player = new GameObject("music");
			player.AddComponent<AudioSource>();
			player.AddComponent<musicplayforever>();
		};
		Application.LoadLevel("main");
		Engine.Run(0.05f);
		var first = Assert.Single(Object.FindObjectsOfType<musicplayforever>());
		Assert.True(first.GetComponent<AudioSource>().isPlaying);
		Application.LoadLevel("ArtSet01");
		Engine.Run(0.05f);
		Assert.Same(first, Assert.Single(Object.FindObjectsOfType<musicplayforever>()));
	}

	[Fact]
	public void LightFlickersWithTimeAndRotateTurnsAboutItsAxis()
	{
		Scene.Fresh();
		var light = Scene.Add<LightFlicker>(l => l.gameObject.AddComponent<Light>()).GetComponent<Light>();
		var turn = Scene.Add<Rotate>(r => { r.axis = new Vector3(0, 0, 1); r.rate = 90; });
		var seen = new HashSet<float>();
		// In each of 60 frames the intensity stays within 1.5 to 1.85, and more than 30 distinct
		// values appear; 90 degrees a second for one second gives 90 about z.
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame(1 / 60f);
			Assert.InRange(light.intensity, 1.5f, 1.85f);
			seen.Add(light.intensity);
		}
		Assert.True(seen.Count > 30);
		Assert.Equal(90, turn.transform.rotation.eulerAngles.z, 2);
	}
}
