// The scenes, built in code with the scripts wired as the scene files would wire them. Inspector
// values are the scripts' own defaults unless a comment says why another is set. Art is a
// placeholder with a name only.
using System.Linq;
using Uniblocks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Scenes
{
	/// <summary>
	/// Empties the builders first, so a second Host.Start in the other mode finds none of the first
	/// mode's scenes; "Menu" then maps to DemoMenu in demo mode and to Menu otherwise, and
	/// Host.Start loads a name only after this has run.
	/// </summary>
	internal static void Register(bool demo)
	{
		SceneManager.builders.Clear();
		if (demo)
		{
			SceneManager.builders["Menu"] = DemoMenu;
			SceneManager.builders["ExampleGUITexture"] = ExampleGUITexture;
			SceneManager.builders["Example2"] = Example2;
		}
		else
		{
			// Each world passes its scene name on to Engine.WorldName, and that names the save
			// file: "Flat" keeps its changes in Flat.txt under Application.persistentDataPath,
			// apart from Main.txt.
			SceneManager.builders["Main"] = () => World("Main");
			SceneManager.builders["Flat"] = () => World("Flat");
			SceneManager.builders["Menu"] = Menu;
		}
	}

	/// <summary>
	/// A null parent gives a root object. An object made with active false cannot be reached by
	/// Host's call and press commands, which look it up with GameObject.Find, but show still lists
	/// it, because show searches PlayerLoop.objects.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent == null ? null : parent.transform;
		o.SetActive(active);
		return o;
	}

	// A screen texture at a viewport position, size pixels square.
	static GUITexture Texture(string name, float x, float y, float size)
	{
		GUITexture texture = Make(name).AddComponent<GUITexture>();
		texture.transform.position = new Vector3(x, y, 0);
		// The inset is centred on the position: a size of 160 gives Rect(-80, -80, 160, 160), so
		// the texture's middle sits on the viewport point.
		texture.pixelInset = new Rect(-size / 2, -size / 2, size, size);
		return texture;
	}

	// A character with the touch controls: joystick on the left, rotation on the right.
	static GameObject Character(string name, bool active, bool dropIn)
	{
		// Both pads sit at height 0.2, 0.12 and 0.88 across the screen, and each stick is half the
		// width of its background.
		GUITexture joystick = Texture("JoystickBackground", 0.12f, 0.2f, 160), stick = Texture("Stick", 0.12f, 0.2f, 80);
		GUITexture rotation = Texture("RotationBackground", 0.88f, 0.2f, 160), rotationStick = Texture("RotationStick", 0.88f, 0.2f, 80);
		GameObject character = Make(name, null, active);
		// Off until KinDrop finds the ground below.
		character.AddComponent<CharacterController>().enabled = !dropIn;
		character.AddComponent<FPTController>();
		character.AddComponent<Jump>();
		if (dropIn)
		{
			character.AddComponent<KinDrop>();
		}
		FPTouchController controller = character.AddComponent<FPTouchController>();
		controller.JoystickBackground = joystick;
		controller.Stick = stick;
		// Every joystick and rotation class is given an instance here, and only JoystickRotation
		// gets its own background and stick.
		controller.DynamicJoystick = new FPTouchController.DynamicJoystickClass();
		controller.StaticJoystick = new FPTouchController.StaticJoystickClass();
		controller.ClassicRotation = new FPTouchController.ClassicRotationClass();
		controller.JoystickRotation = new FPTouchController.JoystickRotationClass { JoystickBackground = rotation, Stick = rotationStick };
		// The body turns only about MouseX; World gives its camera MouseY for the other axis.
		character.AddComponent<FPTMouseLook>().axes = FPTMouseLook.RotationAxes.MouseX;
		return character;
	}

	static void World(string scene)
	{
		// WorldName must be set here, before Engine.Start copies it into the shared world name.
		Make("Engine").AddComponent<Engine>().WorldName = scene;
		Make("Ads").AddComponent<Ads>();
		GameObject loadingCanvas = Make("LoadingCanvas");
		Loading loading = loadingCanvas.AddComponent<Loading>();
		loading.parentcanvas = loadingCanvas;
		loading.loadingBar = Make("LoadingBar", loadingCanvas);

		// The game canvas starts inactive and is handed to Loading as otherCanvas further down.
		GameObject canvas = Make("GameCanvas", null, false);
		GameUI gameUI = Make("GameUI", canvas).AddComponent<GameUI>();
		// 48 sprites named block1 to block48, at indexes 0 to 47.
		gameUI.blocks = Enumerable.Range(1, 48).Select(i => new Sprite { name = "block" + i }).ToArray();
		GameObject selectedBlock = Make("SelectedBlock", canvas);
		gameUI.selectedBlock = selectedBlock.AddComponent<Button>();
		selectedBlock.AddComponent<Image>();
		gameUI.inventoryG = Make("Inventory", canvas);
		// Makes 27 children, named 22lock up to 48lock.
		for (int i = 22; i < 49; i++)
		{
			Make(i + "lock", gameUI.inventoryG);
		}
		gameUI.saveButton = Make("Save", canvas);
		Present present = Make("Present", canvas).AddComponent<Present>();
		present.countDown = Make("CountDown", canvas);
		present.countDown.AddComponent<Text>();
		present.inventory = gameUI.inventoryG;
		GameObject jetpackButton = Make("JetpackButton", canvas);
		JetpackUI jetpackUI = jetpackButton.AddComponent<JetpackUI>();
		jetpackUI.thisButton = jetpackButton;
		jetpackUI.jetpackPanel = Make("JetpackPanel", canvas, false);
		jetpackUI.jetPack = Make("JetPack", canvas, false);
		jetpackUI.jetPack.AddComponent<JetPack>();
		Make("MenuUI", canvas).AddComponent<MenuUI>();

		GameObject player = Character("FPTouchPlayer", false, true);
		// The player starts inactive with drop-in on, 50 above the engine's ground, which fills
		// every voxel at y 0 or below.
		player.transform.position = new Vector3(0, 50, 0);
		GameObject camera = Make("Camera", player);
		// The camera is a child 0.6 above the player's origin, so the two move and turn together.
		camera.transform.localPosition = new Vector3(0, 0.6f, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<FPTMouseLook>().axes = FPTMouseLook.RotationAxes.MouseY;
		FPTHeadBob headBob = camera.AddComponent<FPTHeadBob>();
		headBob.headBobEnabled = true;
		// The head bob needs a distance to be seen: the script's default distance is none.
		headBob.headBobDistance = new Vector2(0.05f, 0.1f);
		camera.AddComponent<BuildBreak>();

		loading.otherCanvas = canvas;
		loading.character = player;
		// The event system starts inactive and is handed to Loading with the canvas and the
		// character.
		loading.EventsS = Make("EventSystem", null, false);
		Make("ChunkLoader").AddComponent<ChunkLoaderFollow>().player = player;
	}

	// The lobby: a ground to walk on with an edge to fall off onto Floor, the bounds of
	// MovementAnimation beyond z 26 still on the ground, and Portal1 behind the spawn.
	static void Menu()
	{
		Make("Ads").AddComponent<Ads>();
		Make("MenuUI").AddComponent<MenuUI>();
		Make("CrossP").AddComponent<CrossP>();
		Make("RateUs").AddComponent<RateUs>();
		GameObject player = Character("Player", true, false);
		player.AddComponent<Animator>();
		// MovementAnimation is added first so that the player can be placed at its default spawn.
		player.transform.position = player.AddComponent<MovementAnimation>().spawn;
		player.AddComponent<Parkour>();
		// Solid ground: its top is at -0.75, and it spans x -10 to 10 and z -25 to 45.
		Box("Ground", new Vector3(0, -1.25f, 10), new Vector3(20, 1, 70), false);
		// A trigger floor whose top is at -15, far wider than the ground, so a fall from any edge
		// of the ground lands in it.
		Box("Floor", new Vector3(0, -20, 10), new Vector3(400, 10, 400), true);
		// The portal trigger spans z -8.5 to -7.5 and is 3 high around y 0.25.
		GameObject portal = Box("Portal1", new Vector3(0, 0.25f, -8), new Vector3(4, 3, 1), true);
		portal.AddComponent<Renderer>();
		portal.AddComponent<PortalTexture>();
	}

	static GameObject Box(string name, Vector3 position, Vector3 size, bool trigger)
	{
		GameObject box = Make(name);
		box.transform.position = position;
		BoxCollider collider = box.AddComponent<BoxCollider>();
		collider.size = size;
		collider.isTrigger = trigger;
		return box;
	}

	// The bTouch demo.
	static void DemoMenu()
	{
		bMenuScript menu = Make("MenuScript").AddComponent<bMenuScript>();
		menu.Text = Make("ExampleText").AddComponent<GUIText>();
		// Four key names, and four names that are each the name of one of bTouch's query methods.
		menu.Keys = new string[] { "Jump", "Fire", "Left", "Right" };
		menu.Functions = new string[] { "GetTouchDown", "GetTouch", "GetTouchUp", "GetDoubleTouch" };
	}

	static void ExampleGUITexture()
	{
		GUIText info = Make("Info").AddComponent<GUIText>();
		string[] keys = { "TouchDown", "Touch", "TouchUp", "TouchUp2", "DoubleTouch" };
		bGUITextureExample example = Make("Example").AddComponent<bGUITextureExample>();
		// Both arrays hold one entry per key, filled at the same index as that key.
		example.Scripts = new bTouchButtonGUITexture[keys.Length];
		example.ExampleScripts = new bTouchButtonGUITextureExample[keys.Length];
		for (int i = 0; i < keys.Length; i++)
		{
			// x is 0.15 + 0.175 × i, so the five buttons sit at 0.15, 0.325, 0.5, 0.675 and 0.85.
			GUITexture texture = Texture(keys[i], 0.15f + 0.175f * i, 0.5f, 100);
			bTouchButtonGUITexture button = texture.gameObject.AddComponent<bTouchButtonGUITexture>();
			button.Key = keys[i];
			button.ButtonColor = true;
			bTouchButtonGUITextureExample shown = texture.gameObject.AddComponent<bTouchButtonGUITextureExample>();
			shown.buttonkey = keys[i];
			// Each button shows its own query: isTouchDown, isTouch, isTouchUp, isTouchUp2, isDoubleTouch.
			typeof(bTouchButtonGUITextureExample).GetField("is" + keys[i]).SetValue(shown, true);
			shown.guitext = texture.gameObject.AddComponent<GUIText>();
			shown.guitextInfo = info;
			example.Scripts[i] = button;
			example.ExampleScripts[i] = shown;
		}
	}

	static void Example2()
	{
		GUIText info = Make("Info").AddComponent<GUIText>();
		foreach (string key in new string[] { "Left", "Right", "Rotate" })
		{
			// Left sits at 0.1, Right at 0.3 and Rotate at 0.85, all at height 0.15.
			bTouchButtonGUITexture button = Texture(key, key == "Left" ? 0.1f : key == "Right" ? 0.3f : 0.85f, 0.15f, 120).gameObject.AddComponent<bTouchButtonGUITexture>();
			button.Key = key;
			button.SimulateTouch = true;
		}
		// One axis, Horizontal, with Left as its negative key and Right as its positive key.
		Make("Axes").AddComponent<bTouchAxis>().Axes = new bTouchAxis.AxesClass[] { new bTouchAxis.AxesClass { KeyAxis = "Horizontal", KeyNegative = "Left", KeyPositive = "Right" } };
		bMoveCube cube = Make("Cube").AddComponent<bMoveCube>();
		cube.text = info;
		// Rotate needs a speed to spin the cube: the script's default speed is none.
		cube.SpeedRotate = 90;
	}
}
