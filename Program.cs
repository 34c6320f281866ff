// The program's start. It does the engine's part: builds the three scenes of the build with their
// objects, scripts and values, loads scene 0 and runs frames for the commands typed (see README.md).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Program.Open();
		Program.Show();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Program.Run(line);
			Program.Show();
		}
	}

	public static void Open()
	{
		Engine.scenes = new (string, Action)[] { ("menu", Program.Menu), ("levels", Program.Levels), ("game", Program.Game) };
		Engine.Load(0);
	}

	// "N" runs N frames; "key F1", "mouse DX DY" and "OBJECT MESSAGE [OTHER]" run one; "move OBJECT X Y Z"
	// only puts the object there.
	public static void Run(string line)
	{
		// Empty entries are dropped, so a blank line returns without running a frame.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		if (w.Length == 0)
		{
			return;
		}
		if (w[0] == "key")
		{
			// These inputs last one frame, because Engine.Frame clears them at its end; a word
			// that is not a KeyCode makes Enum.Parse throw.
			Input.keyDown = Enum.Parse<KeyCode>(w[1]);
		}
		else if (w[0] == "mouse")
		{
			Input.mouseX = float.Parse(w[1]);
			Input.mouseY = float.Parse(w[2]);
		}
		else if (!int.TryParse(w[0], out frames))
		{
			// A failed TryParse leaves frames at 0, so it is set back to 1 to give the message its
			// frame.
			frames = 1;
			// For "move" the object is the second word; otherwise the first word names the object
			// and the second the message.
			GameObject target = Program.Named(w[w[0] == "move" ? 1 : 0]);
			// Only a three-word command has an OTHER, so "move" with its five words never looks
			// one up.
			GameObject other = w.Length == 3 ? Program.Named(w[2]) : null;
			// An unknown name, already reported by Named, ends the command without a frame.
			if (target == null || (w.Length == 3 && other == null))
			{
				return;
			}
			if (w[0] == "move")
			{
				// Moving runs no frame, so scripts see the new place only after a following "1".
				target.transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
				return;
			}
			// The message runs before the frame, with the OTHER's Collider or null as its
			// argument, as in "player OnTriggerEnter coin1".
			target.SendMessage(w[1], other == null ? null : other.GetComponent<Collider>());
		}
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	private static GameObject Named(string name)
	{
		GameObject obj = Engine.Find(name);
		if (obj == null)
		{
			Console.WriteLine("no object " + name);
		}
		return obj;
	}

	public static void Show()
	{
		Console.WriteLine("scene " + Engine.scene + ", timeScale " + Time.timeScale + ", fog " + RenderSettings.fogColor);
		// Objects under an inactive parent are left out like inactive ones; each line is the name
		// plus the Describe text of its components in the order they were added.
		foreach (GameObject obj in Engine.objects.Where(o => o.activeInHierarchy))
		{
			Console.WriteLine("  " + obj.name + string.Concat(obj.components.Select(Program.Describe)));
		}
		// These are the labels from the last frame's OnGUI, since Frame clears the list before
		// calling it.
		foreach (string label in Engine.labels)
		{
			Console.WriteLine("  label: " + label);
		}
	}

	private static string Describe(Component c)
	{
		// Types without an arm, such as the scripts, Camera and Collider, add nothing, and a
		// Rigidbody adds text only when its rotation is frozen.
		return c switch
		{
			Text t => " \"" + t.text + "\" " + t.color,
			Image i => " fill " + i.fillAmount.ToString("0.00"),
			Button b => b.interactable ? " interactable" : " not interactable",
			Animation a => " playing " + (a.clip ?? "nothing"),
			Animator a => a.enabled ? " animator on" : " animator off",
			Renderer r => r.enabled ? " renderer on" : " renderer off",
			Rigidbody r => r.freezeRotation ? " rotation frozen" : "",
			Transform t => " at " + t.position + " turn " + t.localEulerAngles,
			_ => ""
		};
	}

	private static GameObject Make(string name, bool active, GameObject parent)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(active);
		// The parent decides activeInHierarchy, so a child of an inactive object is neither shown
		// nor run.
		obj.transform.parent = parent == null ? null : parent.transform;
		return obj;
	}

	private static void Menu()
	{
		new GameObject("menu").AddComponent<mainmenu>().fillimage = new GameObject("loading_bar").AddComponent<Image>();
	}

	private static void Levels()
	{
		levls_scene levels = new GameObject("levels").AddComponent<levls_scene>();
		levels.loading_panel = new GameObject("loading_panel");
		levels.level2 = Program.LevelButton(2);
		levels.level3 = Program.LevelButton(3);
	}

	private static GameObject LevelButton(int level)
	{
		GameObject button = new GameObject("level" + level);
		button.AddComponent<Button>().interactable = false;
		button.AddComponent<Animator>().enabled = false;
		// The label is made before the lock, which makes the lock child 1 of the button.
		Program.Make("label" + level, true, button).AddComponent<Text>().text = "Level " + level;
		Program.Make("lock" + level, true, button);
		return button;
	}

	private static GameObject MakeCamera(string name, bool active)
	{
		GameObject cam = Program.Make(name, active, null);
		// Every camera is tagged MainCamera, so Camera.main gives the first active one in creation
		// order.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<MouseLook>();
		return cam;
	}

	private static GameObject Character(GameObject level)
	{
		// The name ends in the level's last character, so Level2 gives character2; as a child it
		// is active only while its level is.
		return Program.Make("character" + level.name.Last(), true, level).AddComponent<Animation>().gameObject;
	}

	// The objects are made in the order that Start needs: level_Manager sets the timer and the
	// camera before the others start.
	private static void Game()
	{
		level_Manager manager = new GameObject("manager").AddComponent<level_Manager>();
		UI_Script ui = new GameObject("ui").AddComponent<UI_Script>();
		CharacterRunControl run = new GameObject("run").AddComponent<CharacterRunControl>();
		win_fail_collisions player = new GameObject("player").AddComponent<win_fail_collisions>();
		manager.Level1 = Program.Make("Level1", true, null);
		manager.Level2 = Program.Make("Level2", false, null);
		manager.Level3 = Program.Make("Level3", false, null);
		run.character1 = Program.Character(manager.Level1);
		run.character2 = Program.Character(manager.Level2);
		run.character3 = Program.Character(manager.Level3);
		manager.cam1 = ui.cam1 = Program.MakeCamera("cam1", true);
		manager.cam2 = ui.cam2 = Program.MakeCamera("cam2", false);
		manager.cam3 = ui.cam3 = Program.MakeCamera("cam3", false);
		ui.hood_cam1 = Program.MakeCamera("hood_cam1", false);
		ui.hood_cam2 = Program.MakeCamera("hood_cam2", false);
		ui.hood_cam3 = Program.MakeCamera("hood_cam3", false);
		ui.cam1.AddComponent<Rigidbody>();
		// The hood cameras differ only in their MouseLook axes, and hood_cam3 keeps the script's
		// default.
		ui.hood_cam1.GetComponent<MouseLook>().axes = MouseLook.RotationAxes.MouseX;
		ui.hood_cam2.GetComponent<MouseLook>().axes = MouseLook.RotationAxes.MouseY;
		ui.pause_panel = new GameObject("pause_panel");
		ui.rcc_Canvas = player.rcc_Canvas1 = new GameObject("rcc_Canvas");
		player.game_win_Panel = Program.Make("game_win_Panel", false, null);
		player.game_over_Panel = Program.Make("game_over_Panel", false, null);
		player.Coin_text = new GameObject("Coin_text").AddComponent<Text>();
		player.Timer_text = new GameObject("Timer_text").AddComponent<Text>();
		player.Timer_text.gameObject.AddComponent<Animator>().enabled = false;
		player.coin1_sound = new AudioClip { name = "coin1_sound" };
		player.coin5_sound = new AudioClip { name = "coin5_sound" };
		player.audiosource = player.gameObject.AddComponent<AudioSource>();
		player.gameObject.AddComponent<Collider>();
		player.gameObject.AddComponent<Spawner>();
		// Each contact's name equals its tag, so a command can name it as OTHER.
		foreach (string tag in new[] { "coin1", "coin5", "over", "win1", "win2", "win3" })
		{
			GameObject contact = new GameObject(tag);
			contact.tag = tag;
			contact.AddComponent<Collider>();
		}
		Engine.Find("coin1").AddComponent<RotateObject>();
		new GameObject("fps").AddComponent<FpsCounter>();
		GameObject tree = new GameObject("tree");
		tree.transform.position = new Vector3(0f, 0f, 10f);
		tree.AddComponent<Renderer>();
		tree.AddComponent<BillboardLaub>();
		new GameObject("fog").AddComponent<Fog>().fogColor = new Color(0.5f, 0.6f, 0.7f, 1f);
		new GameObject("smoke").AddComponent<destroy_it>();
		new GameObject("jump").AddComponent<LevelJump>().levelName = "menu";
	}
}
