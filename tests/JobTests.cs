/*
 * Drives the game end to end through Host: each test starts a scene, feeds it command lines of
 * touches, tilts, direct method calls and frame counts, then checks objects found by name, static
 * game state and the console output gathered in Said. xUnit makes a new instance per test, so the
 * constructor gives every test its own persistent data folder and swaps Console.Out for a buffer,
 * and Dispose undoes both. Each frame is 1/60 s, so frame counts in the tests convert to seconds
 * by dividing by 60.
 */
using System;
using System.IO;
using Uniblocks;
using UnityEngine;
using Xunit;

// The engine stand-in keeps state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of ../shared/JOBS.md, through the start's scenes and commands, then the rules they rest on.
public class JobTests : IDisposable
{
	/// <summary>
	/// Everything the game writes to the console during the test; Said and Count read it back, so
	/// expected log lines are found anywhere since the constructor ran.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// The writer in place before the test, put back by Dispose so the runner and later tests write
	/// to the real console again.
	/// </summary>
	readonly TextWriter console = Console.Out;

	public JobTests()
	{
		// A new folder name per test, so files one test writes under this path are not seen by the
		// next.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "voxel-tests-" + Guid.NewGuid());
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		// The constructor only sets the path and does not create the folder, so this check keeps
		// Directory.Delete from throwing when nothing was written.
		if (Directory.Exists(Application.persistentDataPath))
		{
			Directory.Delete(Application.persistentDataPath, true);
		}
	}

	static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Host.Run(line);
		}
	}

	static GameObject Get(string name)
	{
		// Searches all scene objects, active or not, unlike GameObject.Find, which skips inactive
		// ones; tests need this to assert that panels are hidden. The first match wins and a
		// missing name gives null.
		return PlayerLoop.objects.Find(o => o.name == name);
	}

	static Vector3 Position(string name)
	{
		return Get(name).transform.position;
	}

	// Starts a world and waits until the player has landed.
	static void Landed(string scene = "Main")
	{
		Host.Start(scene);
		Run("frames 320");
	}

	static void Drag(float x0, float y0, float x1, float y1, int frames)
	{
		// The finger is still down at (x1, y1) when this returns, since no ended line is sent;
		// callers end it. Drag(300, 300, 300, 500, 60) holds 62 frames: two at the start point,
		// then 60 at the end point.
		Run("touch 1 began " + x0 + " " + y0, "frames 2", "touch 1 moved " + x1 + " " + y1, "frames " + frames);
	}

	// Nine swipes down: the camera pitch reaches its clamp.
	static void LookDown()
	{
		for (int i = 0; i < 9; i++)
		{
			// Each swipe runs 700 pixels, from y 710 to y 10, and lifts the finger, so the next
			// swipe begins as a new touch.
			Run("touch 1 began 900 710", "frames 1", "touch 1 moved 900 10", "frames 1", "touch 1 ended 900 10", "frames 1");
		}
	}

	string Said { get { return output.ToString(); } }

	int Count(string text)
	{
		// Splitting at each occurrence gives one more piece than there are occurrences: "a X b X"
		// split at "X" gives three pieces and a count of 2, and empty output gives one piece and
		// 0.
		return Said.Split(text).Length - 1;
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Vectors closer than 0.01 count as equal; the message shows both at two decimals through
		// Vector3.ToString.
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", was " + actual);
	}

	[Fact]
	public void Job01_Walk()
	{
		Landed();
		// One second with the finger 200 pixels above its start must carry the player more than 3
		// forward in z.
		Drag(300, 300, 300, 500, 60);
		Assert.True(Position("FPTouchPlayer").z > 3);
		Run("touch 1 ended 300 500", "frames 60");
		// Position once the player has come to rest after release, the baseline for the other
		// joystick types.
		Vector3 stopped = Position("FPTouchPlayer");
		Run("frames 30", "call FPTouchPlayer SetJoystickType Static", "touch 1 began 154 144", "frames 2", "touch 1 moved 300 144", "frames 60");
		// The sideways drag on the static stick must leave z unchanged to two decimals and move x
		// by more than 1.
		Assert.Equal(stopped.z, Position("FPTouchPlayer").z, 2);
		Assert.True(Position("FPTouchPlayer").x > stopped.x + 1);
		// With acceleration input, a tilt of -1 on x must take the player back past the baseline
		// in x.
		Run("touch 1 ended 300 144", "frames 60", "call FPTouchPlayer SetJoystickType Acceleration", "tilt -1 0 0", "frames 60");
		Assert.True(Position("FPTouchPlayer").x < stopped.x);
	}

	[Fact]
	public void Job02_Look()
	{
		Landed();
		// A 200-pixel drag to the right, held one frame, must turn the player's yaw by more than a
		// degree.
		Drag(900, 400, 1100, 400, 1);
		Assert.True(Get("FPTouchPlayer").transform.localEulerAngles.y > 1);
		LookDown();
		// The camera carries the pitch, 60 degrees after LookDown, while the player's own pitch
		// stays 0.
		Assert.Equal(60, Get("Camera").transform.localEulerAngles.x, 2);
		Assert.Equal(0, Get("FPTouchPlayer").transform.localEulerAngles.x, 2);
	}

	[Fact]
	public void Job02_RotationTypes()
	{
		Landed();
		string[][] types =
		{
			new string[] { "Joystick", "touch 2 began 1126 144", "frames 1", "touch 2 moved 1250 144", "frames 30", "touch 2 ended 1250 144" },
			new string[] { "Acceleration", "tilt 3 0 0", "frames 10", "tilt 0 0 0" },
			new string[] { "Gyroscope", "gyro 0 -3 0", "frames 10", "gyro 0 0 0" },
		};
		foreach (string[] type in types)
		{
			float yaw = Get("FPTouchPlayer").transform.localEulerAngles.y;
			Run("call FPTouchPlayer SetRotationType " + type[0]);
			// type[1..] is every line after the name: the input meant to turn the player.
			Run(type[1..]);
			// Each rotation type must add more than 3 degrees of yaw to what the previous one
			// left.
			Assert.True(Get("FPTouchPlayer").transform.localEulerAngles.y > yaw + 3, type[0]);
		}
	}

	[Fact]
	public void Job03_HeadBob()
	{
		Landed();
		Drag(300, 300, 300, 500, 20);
		Vector3 a = Get("Camera").transform.localPosition;
		Run("frames 9");
		// Nine frames on, while walking, the camera height must differ in the third decimal.
		Assert.NotEqual(a.y, Get("Camera").transform.localPosition.y, 3);
		Run("touch 1 ended 300 500", "frames 60");
		// After release and a second of rest the camera is back at local height 0.6.
		Assert.Equal(0.6f, Get("Camera").transform.localPosition.y, 3);
	}

	[Fact]
	public void Job04_Jump()
	{
		Landed();
		Run("call FPTouchPlayer jump", "frames 20");
		// A third of a second after the jump the player is above 2.5.
		Assert.True(Position("FPTouchPlayer").y > 2.5f);
		Run("call FPTouchPlayer jump", "frames 100");
		// The CharacterController sets its centre half its height of 2 above the ground it finds,
		// so 1.5 means ground at 0.5; ten more frames check it stays there.
		Assert.Equal(1.5f, Position("FPTouchPlayer").y, 3);
		Run("frames 10");
		Assert.Equal(1.5f, Position("FPTouchPlayer").y, 3);
	}

	[Fact]
	public void Job05_Jetpack()
	{
		Landed();
		Run("call JetpackButton jetPackButton");
		Assert.True(Get("JetpackPanel").activeSelf);
		Run("call JetpackButton closeMenu");
		Assert.False(Get("JetpackPanel").activeSelf);
		// watchVideo must show JetPack within one frame and hide both the button and its panel.
		Run("call JetpackButton jetPackButton", "call JetpackButton watchVideo", "frames 1");
		Assert.True(Get("JetPack").activeSelf);
		Assert.False(Get("JetpackButton").activeSelf || Get("JetpackPanel").activeSelf);
		Run("press JetPack", "frames 60");
		// One second holding JetPack lifts the player to about 6.5.
		Assert.Equal(6.5f, Position("FPTouchPlayer").y, 1);
		Run("touch 0 began 1000 600", "frames 1", "touch 0 ended 1000 600", "frames 1");
		float top = Position("FPTouchPlayer").y;
		Run("frames 30");
		// After a tap elsewhere the player must sink over half a second, by more than 0.1 but less
		// than 2.
		Assert.InRange(Position("FPTouchPlayer").y, top - 2, top - 0.1f);
	}

	[Fact]
	public void Job06_BreakAndBuild()
	{
		Landed();
		// Something solid in sight that is not a voxel: nothing to break.
		new GameObject("Box").AddComponent<BoxCollider>().transform.position = Position("Camera") + Vector3.forward * 3;
		// The ray meets the box, which is not a voxel, and breakBlock must log no error.
		Run("call Camera breakBlock");
		Assert.DoesNotContain("Error", Said);
		LookDown();
		// Looking straight down, the first build refills the broken voxel at (0, 0, 1) and the
		// second stacks one at (0, 1, 1), as the expected log lines show.
		Run("call Camera breakBlock", "call Camera buildBlock", "call Camera buildBlock");
		Assert.Contains("Voxel (0, 0, 1): 1 -> 0", Said);
		Assert.Contains("Voxel (0, 0, 1): 0 -> 1", Said);
		Assert.Contains("Voxel (0, 1, 1): 0 -> 1", Said);
		// The block objects that handle each change are gone again.
		Assert.DoesNotContain(PlayerLoop.objects, o => o.name.EndsWith("(Clone)"));
		// The next face in sight is the new block's side, too close to the player.
		Run("call Camera buildBlock");
		// Three voxel lines in all: the last build changed nothing.
		Assert.Equal(3, Count("Voxel"));
	}

	[Fact]
	public void Job07_PickABlock()
	{
		Landed();
		Run("call GameUI SelectBlock 5");
		Assert.Equal(5, ExampleInventory.HeldBlock);
		Assert.Equal("block5", Get("SelectedBlock").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Run("call GameUI SelectBlock 8");
		// Slot 8 holds block 12, so the held id is not always the slot number, while the sprite
		// still follows the slot.
		Assert.Equal(12, ExampleInventory.HeldBlock);
		Assert.Equal("block8", Get("SelectedBlock").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Run("call GameUI SelectBlock 30");
		// A locked slot shows the unlock popup and keeps the block held before.
		Assert.Contains("Popup \"Unlock Blocks!\"", Said);
		Assert.Equal(12, ExampleInventory.HeldBlock);
		Run("call GameUI Inventory");
		// The first Inventory call shows the inventory and hides Save; the second reverses both.
		Assert.True(Get("Inventory").activeSelf && !Get("Save").activeSelf);
		Run("call GameUI Inventory");
		Assert.True(!Get("Inventory").activeSelf && Get("Save").activeSelf);
	}

	[Fact]
	public void Job07_UnlockedBlockIsHeld()
	{
		// Stored before the world starts, so the start finds block 30 unlocked and hides its lock.
		PlayerPrefs.SetInt("30lock", 1);
		Landed();
		Assert.False(Get("30lock").activeSelf);
		Run("call GameUI SelectBlock 30");
		Assert.Equal(30, ExampleInventory.HeldBlock);
	}

	[Fact]
	public void Job08_Present()
	{
		Landed();
		// 700 frames after landing, about 11.7 s, is too early for the present; 100 frames later
		// it can be claimed.
		Run("frames 700", "call Present clickPresent");
		Assert.DoesNotContain("New Block", Said);
		Run("frames 100", "call Present clickPresent");
		Assert.Contains("Popup \"New Block\"", Said);
		// The first claim unlocks block 22, leaves 23 locked, starts the countdown and stores one
		// claimed block.
		Assert.False(Get("22lock").activeSelf);
		Assert.True(Get("23lock").activeSelf);
		Assert.True(Get("CountDown").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("BlocksClaimed"));

		// As 0 claimed gave block 22, 26 claimed is expected to give block 48, after which the
		// present is hidden.
		PlayerPrefs.SetInt("BlocksClaimed", 26);
		Landed();
		Run("frames 900", "call Present clickPresent");
		Assert.False(Get("Present").activeSelf);
		Assert.False(Get("48lock").activeSelf);
	}

	[Fact]
	public void Job09_Save()
	{
		Landed();
		Drag(300, 300, 300, 500, 60);
		Run("touch 1 ended 300 500", "frames 60");
		LookDown();
		Transform camera = Get("Camera").transform;
		// The voxel in sight within 6 units, found before breaking it so its index can be checked
		// after the reload.
		VoxelInfo broken = Engine.VoxelRaycast(camera.position, camera.forward, 6, false);
		Run("call Camera breakBlock", "call GameUI savebutton");
		Vector3 saved = Position("FPTouchPlayer");
		// Back to the menu and into the default world again; 190 frames let it load and place the
		// player.
		Run("call MenuUI goToMenu", "frames 2", "call MenuUI playDefault", "frames 190");
		// The player comes back at the saved z rounded to a whole number: a saved 4.6 gives 5.
		Assert.Equal(Mathf.RoundToInt(saved.z), Position("FPTouchPlayer").z, 3);
		Assert.InRange(Position("FPTouchPlayer").y, 49, 50);
		Assert.Equal(0, Engine.GetVoxel(broken.index));
	}

	[Fact]
	public void Job09_UnsavedChangeIsLostOnReload()
	{
		Landed();
		LookDown();
		Run("call Camera breakBlock");
		Assert.Equal(0, Engine.GetVoxel(new Uniblocks.Index(0, 0, 1)));
		// Landing again without saving must bring back the voxel broken here.
		Landed();
		Assert.Equal(1, Engine.GetVoxel(new Uniblocks.Index(0, 0, 1)));
	}

	[Fact]
	public void Job10_Loading()
	{
		Host.Start("Main");
		Run("frames 90");
		// At 90 frames, 1.5 s, the bar is half full to one decimal while the game objects are
		// still hidden.
		Assert.Equal(0.5f, Get("LoadingBar").transform.localScale.x, 1);
		Assert.False(Get("GameCanvas").activeSelf || Get("FPTouchPlayer").activeSelf || Get("EventSystem").activeSelf);
		Run("frames 95");
		// By 185 frames loading is over: the loading canvas hides and the game canvas, player and
		// event system show.
		Assert.False(Get("LoadingCanvas").activeSelf);
		Assert.True(Get("GameCanvas").activeSelf && Get("FPTouchPlayer").activeSelf && Get("EventSystem").activeSelf);
	}

	[Fact]
	public void Job11_LandingAndChunkLoader()
	{
		Host.Start("Main");
		Run("frames 200");
		// The controller is on 200 frames in; at 320 frames the player stands at the origin, 1.5
		// up.
		Assert.True(Get("FPTouchPlayer").GetComponent<CharacterController>().enabled);
		Run("frames 120");
		Near(new Vector3(0, 1.5f, 0), Position("FPTouchPlayer"));
		Drag(300, 300, 400, 500, 30);
		Vector3 player = Position("FPTouchPlayer");
		// The chunk loader follows the player in x and z at height 0.
		Near(new Vector3(player.x, 0, player.z), Position("ChunkLoader"));

		// No ground within 50 below: the controller stays off and the player stays up.
		Host.Start("Main");
		Get("FPTouchPlayer").transform.position = new Vector3(0, 60, 0);
		Run("frames 300");
		Assert.False(Get("FPTouchPlayer").GetComponent<CharacterController>().enabled);
		// Exactly 60: nothing moved the player.
		Assert.Equal(60, Position("FPTouchPlayer").y);
	}

	[Fact]
	public void Job12_Menu()
	{
		Host.Start("Menu");
		Run("frames 1", "call MenuUI playDefault", "frames 1");
		// On the first frame no interstitial is ready, so playing logs that and still opens the
		// Main world.
		Assert.Contains("Interstitial is not ready yet.", Said);
		Assert.Equal("Main", Get("Engine").GetComponent<Engine>().WorldName);
		Run("frames 200", "call MenuUI goToMenu", "frames 1");
		// Portal1 is part of the menu scene, so finding it shows the menu came back.
		Assert.NotNull(Get("Portal1"));
		Run("frames 1", "call MenuUI playFlat", "frames 1");
		Assert.Equal("Flat", Get("Engine").GetComponent<Engine>().WorldName);
	}

	[Fact]
	public void Job13_Ads()
	{
		Host.Start("Menu");
		Run("frames 1", "call Ads ShowInterstitial 5");
		Assert.DoesNotContain("Interstitial ad shown", Said);
		Run("frames 300", "call Ads ShowInterstitial 5", "call Ads ShowInterstitial 5");
		// Of three requests, the one at frame 1 and the second after the wait find nothing ready,
		// and only the first after 300 frames shows an ad.
		Assert.Equal(1, Count("Interstitial ad shown"));
		Assert.Equal(2, Count("Interstitial is not ready yet."));
		Run("call Ads watchVideo", "call Ads watchVideoAD");
		// Both video calls must log success.
		Assert.Equal(2, Count("The ad was successfully shown."));
	}

	[Fact]
	public void Job14_RateUs()
	{
		string[][] answers =
		{
			new string[] { "Rate Us", "rate us!!!" }, new string[] { "No, Thanks", "rate us declined" },
			new string[] { "Later", "remind me later" }, new string[] { "dismiss", "rate us dialog dismissed :(" },
		};
		// Each answer gets a new menu whose first frame shows the rating popup; output adds up
		// over the loop, so the store link check after it passes if any answer opened the link.
		foreach (string[] answer in answers)
		{
			Host.Start("Menu");
			Run("frames 1");
			Assert.Contains("Popup \"Rate Us!\"", Said);
			// answer[0] is the popup button pressed, answer[1] the log line it must give.
			Run("popup " + answer[0]);
			Assert.Contains(answer[1], Said);
		}
		Assert.Contains("Open URL market://details?id=com.zalrevia.desertcraftexploration", Said);
	}

	[Fact]
	public void Job15_CrossPromotion()
	{
		Host.Start("Menu");
		// Opening the promoted app must open its store page and log an analytics event.
		Run("frames 1", "call CrossP loadApp");
		Assert.Contains("Open URL market://details?id=com.example.simplecraft", Said);
		Assert.Contains("Analytics event CrossP", Said);
	}

	[Fact]
	public void Job16_Lobby()
	{
		Host.Start("Menu");
		Run("frames 1", "call Player movementStart");
		// The animator's controller is swapped by name: Walk while moving, Idle after.
		Assert.Equal("Walk", Get("Player").GetComponent<Animator>().runtimeAnimatorController.name);
		Run("call Player movementStop");
		Assert.Equal("Idle", Get("Player").GetComponent<Animator>().runtimeAnimatorController.name);
		Drag(300, 300, 300, 500, 270);
		// After 272 frames of forward drag the player is between 20 and 26 in z; half a second
		// later it is back between 0 and 5, at height 0.25.
		Assert.InRange(Position("Player").z, 20, 26);
		Run("frames 30");
		Assert.InRange(Position("Player").z, 0, 5);
		Assert.Equal(0.25f, Position("Player").y, 3);
		Run("touch 1 ended 300 500", "frames 60");
		Drag(300, 300, 300, 100, 120);
		// A backward drag held two seconds loads the Main scene.
		Assert.Contains("Loading scene Main", Said);
	}

	[Fact]
	public void Job17_Parkour()
	{
		Host.Start("Menu");
		Run("frames 1");
		Drag(300, 300, 700, 300, 150);
		// Holding right for 150 frames takes the player below -1; after release it must be back at
		// height 0.25 with x between 0 and 10.
		Assert.True(Position("Player").y < -1);
		Run("touch 1 ended 700 300", "frames 60");
		Assert.Equal(0.25f, Position("Player").y, 3);
		Assert.InRange(Position("Player").x, 0, 10);
	}

	[Fact]
	public void Job18_Portal()
	{
		Host.Start("Menu");
		Run("frames 1");
		float offset = Get("Portal1").GetComponent<Renderer>().material.mainTextureOffset.x;
		Run("frames 60");
		// Sixty frames are one second, so the portal texture scrolls 0.15 per second.
		Assert.Equal(offset + 0.15f, Get("Portal1").GetComponent<Renderer>().material.mainTextureOffset.x, 3);
	}

	static string Text(string name)
	{
		return Get(name).GetComponent<GUIText>().text;
	}

	static void Tap(int finger, string x, string y, int held)
	{
		// Press, hold for the given frames, release, then one more frame.
		Run("touch " + finger + " began " + x + " " + y, "frames " + held, "touch " + finger + " ended " + x + " " + y, "frames 1");
	}

	[Fact]
	public void Job19_TouchButtons()
	{
		Host.Start("demo");
		Run("frames 1");
		// Opens the button example from the demo menu.
		Tap(0, "900", "412", 1);
		Run("touch 1 began 192 360", "frames 3");
		Assert.StartsWith("Touch Down", Text("TouchDown"));
		Assert.Equal("bTouch.GetTouchDown(TouchDown)", Text("Info"));
		// The pressed button's texture is tinted, its red below 0.9.
		Assert.True(Get("TouchDown").GetComponent<GUITexture>().color.r < 0.9f);
		Run("touch 1 ended 192 360", "frames 1", "touch 1 began 416 360", "frames 31");
		// 31 frames are about 0.52 s; the label must read 0.48 on its second line.
		Assert.Equal("Touching \n0.48", Text("Touch"));
		Run("touch 1 ended 416 360", "frames 1");
		Assert.Equal("bTouch.GetTouchUp(Touch)", Text("Info"));
		Tap(1, "640", "360", 3);
		Assert.StartsWith("Touch Up", Text("TouchUp"));
		Run("touch 1 began 864 360", "frames 3", "touch 1 moved 864 600", "frames 3");
		// Moving the held finger off the button must set the TouchUp2 label.
		Assert.StartsWith("Touch Up 2", Text("TouchUp2"));
		Run("touch 1 ended 864 600", "frames 1");
		Tap(1, "1088", "360", 3);
		// The second tap begins four frames after the first: one tap leaves DoubleTouch's text
		// unset, the second sets it.
		Assert.Null(Text("DoubleTouch"));
		Tap(1, "1088", "360", 3);
		Assert.StartsWith("Double Touch", Text("DoubleTouch"));

		// State mode: leaving the button cancels the state press, so no state touch up follows.
		Tap(0, "80", "655", 1);
		// The tap at (80, 655) switches the example into state mode.
		Assert.True(Get("Touch").GetComponent<bTouchButtonGUITextureExample>().StateMode);
		Run("touch 1 began 416 360", "frames 3");
		Assert.Equal("bTouch.GetTouchState(Touch)", Text("Info"));
		Run("touch 1 moved 416 600", "frames 3", "touch 1 ended 416 600", "frames 1");
		Assert.Equal("bTouch.GetTouchState(Touch)", Text("Info"));
	}

	[Fact]
	public void Job20_TouchAxes()
	{
		Host.Start("demo");
		Run("frames 1");
		Tap(0, "900", "220", 1);
		// Opens the axes example; holding at (384, 108) moves the cube to x 1 after 10 frames and
		// x 3.3 after 51.
		Run("touch 0 began 384 108", "frames 10");
		Assert.Equal(1, Position("Cube").x, 3);
		Run("frames 40", "touch 0 ended 384 108", "frames 1");
		Assert.Equal(3.3f, Position("Cube").x, 3);
		Tap(0, "128", "108", 10);
		// A 10-frame press at (128, 108) moves it back by 1.
		Assert.Equal(2.3f, Position("Cube").x, 3);
		Tap(0, "1088", "108", 30);
		// A 30-frame press at (1088, 108) turns the cube instead of moving it.
		Assert.NotEqual(0, Get("Cube").transform.localEulerAngles.y, 1);
		Tap(0, "80", "655", 1);
		Run("touch 0 began 128 108", "frames 10");
		// In state mode the left press again moves it by -1, to 1.3.
		Assert.Equal(1.3f, Position("Cube").x, 3);
		Assert.Equal("bTouch.GetAxisState(Horizontal)", Text("Info"));
		Run("touch 0 ended 128 108", "frames 1");
		Tap(0, "40", "695", 1);
		// The tap at (40, 695) returns to the menu.
		Assert.NotNull(Get("MenuScript"));
	}

	[Fact]
	public void Job21_TouchMenu()
	{
		Host.Start("demo");
		Run("frames 1");
		Assert.StartsWith("Example: \n", Text("ExampleText"));
		Assert.EndsWith(")", Text("ExampleText"));
		Tap(0, "900", "412", 1);
		Assert.NotNull(Get("TouchDown"));
		// A new start, so the second menu entry is tried from the menu too.
		Host.Start("demo");
		Tap(0, "900", "220", 1);
		Assert.NotNull(Get("Cube"));
	}

	[Fact]
	public void BTouchRules()
	{
		Host.Start("demo");
		// Set directly, without touches: the press is down and held in the same frame.
		bTouch.SetTouch("k");
		Assert.True(bTouch.GetTouchDown("k") && bTouch.GetTouch("k"));
		Run("frames 1");
		Assert.False(bTouch.GetTouch("k"));
		bTouch.SetTouch("k");
		// Renewed one frame later, the press is no new down, and its hold time is one frame, 1/60
		// s.
		Assert.False(bTouch.GetTouchDown("k"));
		Assert.Equal(1f / 60, bTouch.GetHoldTime("k"), 4);
		Run("frames 2");
		bTouch.SetTouch("k");
		// After a two-frame gap the press is down again and, coming soon after, a double touch; 30
		// frames later it is not.
		Assert.True(bTouch.GetTouchDown("k") && bTouch.GetDoubleTouch("k"));
		Run("frames 30");
		bTouch.SetTouch("k");
		Assert.False(bTouch.GetDoubleTouch("k"));
		bTouch.SetTouchUp("k");
		Assert.True(bTouch.GetTouchUp("k"));

		// A state press ended by leaving: reported once by GetTouchUpState2, never by GetTouchUpState.
		bTouch.SetTouchUpState("s", false);
		Assert.True(bTouch.GetTouchUpState2("s"));
		Assert.False(bTouch.GetTouchUpState("s"));
		Run("frames 1");
		bTouch.SetTouchUpState("s", false);
		Assert.False(bTouch.GetTouchUpState2("s"));
		bTouch.SetTouchUp("s");
		Run("frames 1");
		// After a normal release, a state press that ends on the button is reported by both calls.
		bTouch.SetTouchUpState("s", true);
		Assert.True(bTouch.GetTouchUpState("s") && bTouch.GetTouchUpState2("s"));

		// L is the negative side of axis H and R the positive: R alone gives 1, L in state mode
		// gives -1 from GetAxisState, and both held cancel to 0.
		bTouch.SetAxis("L", "R", "H");
		bTouch.SetTouch("R");
		bTouch.SetTouchState("L");
		Assert.Equal(1, bTouch.GetAxis("H"));
		Assert.Equal(-1, bTouch.GetAxisState("H"));
		bTouch.SetTouch("L");
		Assert.Equal(0, bTouch.GetAxis("H"));
	}

	[Fact]
	public void StickClampAndMotionAreas()
	{
		Landed();
		// A drag far past the stick's reach gives at most 1.
		Drag(300, 100, 300, 700, 1);
		Assert.Equal(1, FPTouchControllerValue.Joystick.y, 3);
		Run("touch 1 ended 300 700", "frames 60");
		// A drag that begins on the right half turns the view and does not walk.
		Vector3 at = Position("FPTouchPlayer");
		Drag(700, 100, 700, 700, 30);
		Near(at, Position("FPTouchPlayer"));
		// The right-half drag pitched the camera instead.
		Assert.NotEqual(0, Get("Camera").transform.localEulerAngles.x, 1);
	}
}
