// The start: does the Unity player's part on the stand-in in stubs/UnityEngine. It builds each scene's
// objects in code, as a scene would wire them, feeds input read from standard input and prints what a
// player sees and hears.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The scene's AudioSourceSE, replaced by Build on each load before any button or ball is made,
	/// since every one of them gets this same instance.
	/// </summary>
	static AudioSourceSE se;

	public static void Main(string[] args)
	{
		// The first argument names the scene, STAGE_0 when none is given; then each line of
		// standard input is one command, up to the end of input.
		Start(args.Length > 0 ? args[0] : "STAGE_0");
		for (string line; (line = Console.ReadLine()) != null;) Do(line);
	}

	/// <summary>Loads the scene from the build's list: STAGE_0 (the title) to STAGE_500, Commentary, Score, Equipment.</summary>
	public static void Start(string scene)
	{
		// There are 504 names, and a name's index is its build index: STAGE_n is n, Commentary
		// 501, Score 502, Equipment 503. Player.Load prints a message and builds nothing for a
		// name not in this list.
		Player.Scenes = Enumerable.Range(0, 501).Select(n => "STAGE_" + n).Concat(new[] { "Commentary", "Score", "Equipment" }).ToArray();
		// This must be set before Load, which calls it after clearing the last scene's objects.
		Player.Build = Build;
		Player.Load(scene);
	}

	/// <summary>Acts on one line of input, then runs one frame (or, for wait, frames for that long).</summary>
	public static void Do(string line)
	{
		// Splits at the first space only, so the rest keeps its spaces, as in "click Random Item";
		// a lone word leaves rest empty.
		var words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		int frames = 1;
		// Only hold carries its argument into the case label, so "hold left" and "hold right"
		// match and any other hold is an unknown command; key with anything but space goes there
		// too.
		switch (words[0] + (words[0] == "hold" ? " " + rest : ""))
		{
			case "click":
				Send(rest, "OnMouseDown");
				Send(rest, "OnClick", quiet: true); // NGUI's click
				break;
			case "enter": Send(rest, "OnMouseEnter"); break;
			case "exit": Send(rest, "OnMouseExit"); break;
			case "hold left": Player.Hold(0, true); break;
			case "hold right": Player.Hold(1, true); break;
			case "release":
				Player.Hold(0, false);
				Player.Hold(1, false);
				break;
			case "key" when rest == "space": Player.Press(KeyCode.Space); break;
			case "hit": Send(rest, "OnCollisionEnter2D"); break;
			case "touch":
				// The last word names the other object and the words before it the receiver:
				// "touch Goal Ball" gives cut 4, other Ball and receiver Goal. Without a space,
				// cut is -1 and the receiver is empty.
				int cut = rest.LastIndexOf(' ');
				var other = Named(rest.Substring(cut + 1));
				// The value is the other object's Collider2D, or null where it has none.
				if (other != null) Send(rest.Substring(0, Math.Max(cut, 0)), "OnTriggerEnter2D", other.GetComponent<Collider2D>());
				break;
			// Seconds become frames at 60 a second, rounded: 0.1 gives 6 and 2.5 gives 150. The
			// invariant culture reads the dot the same in every locale. Text that is not a number
			// throws out of Do, and zero or less runs no frame.
			case "wait": frames = (int)Math.Round(double.Parse(rest, CultureInfo.InvariantCulture) * 60); break;
			case "show":
				// An empty rest prints every active object. A name prints each active object of
				// that name, since TitelBack can be two, and an unknown name is reported once.
				if (rest == "" || Named(rest) != null)
					foreach (var shown in Player.Objects.Where(o => o.activeInHierarchy && (rest == "" || o.name == rest))) Show(shown);
				break;
			default: Console.WriteLine("unknown command: " + line); break;
		}
		// Any other command, an unknown one too, runs one frame after acting.
		for (int i = 0; i < frames; i++) Player.Frame();
	}

	static GameObject Named(string name, bool quiet = false)
	{
		// Find sees only objects active in the hierarchy, so a hidden object is reported as
		// missing.
		var found = GameObject.Find(name);
		if (found == null && !quiet) Console.WriteLine("no active object named " + name);
		return found;
	}

	static void Send(string name, string message, object value = null, bool quiet = false) => Named(name, quiet)?.SendMessage(message, value);

	static void Show(GameObject o)
	{
		var line = o.name + " at " + o.transform.position;
		var text = o.guiText;
		if (text != null) line += ", text \"" + text.text?.Replace("\n", " | ") + "\" in " + text.color;
		var texture = o.GetComponent<GUITexture>();
		if (texture != null) line += texture.enabled ? ", texture shown" : ", texture hidden";
		var body = o.GetComponent<Rigidbody2D>();
		if (body != null) line += ", spin " + body.angularVelocity;
		var sound = o.GetComponent<AudioSource>();
		if (sound != null)
			line += ", sound " + sound.clip?.name + " at volume " + sound.volume.ToString("0.##") + ", pitch " + sound.pitch + (sound.isPlaying ? ", playing" : ", not playing");
		var equipment = o.GetComponent<InvEquipment>();
		if (equipment != null)
			line += ", wears " + string.Join(", ", equipment.equippedItems.Select(i => "item " + i.id + " of quality " + (int)i.quality + " at level " + i.itemLevel));
		Console.WriteLine(line);
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
	{
		// The GameObject constructor adds the object to Player.Objects, so it belongs to the
		// loaded scene; parenting through the transform makes it hide with its parent.
		var o = new GameObject(name) { tag = tag };
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>Sets a field by name, private [SerializeField] ones too, as Unity's loader does.</summary>
	static void Set(object part, string field, object value) =>
		part.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(part, value);

	static void Clips(Component part, params string[] fields)
	{
		// Each clip is named after its field, and that is the name printed when it plays, as in
		// "plays BoundBall".
		foreach (var field in fields) Set(part, field, new AudioClip { name = field });
	}

	/// <summary>A button with its own texture as Ui, the scene's SE and a Number for its sound.</summary>
	static T Button<T>(string name, int number, GameObject parent = null) where T : MonoBehaviour
	{
		var o = Obj(name, parent);
		var button = o.AddComponent<T>();
		var texture = o.AddComponent<GUITexture>();
		// GetField without flags finds only a public Ui field, so a button type lacking one keeps
		// no texture link; SE and Number are set by non-public lookup too and must exist on T.
		if (typeof(T).GetField("Ui") != null) Set(button, "Ui", texture);
		Set(button, "SE", se);
		Set(button, "Number", number);
		return button;
	}

	static void Build(string scene)
	{
		// This is made first in every scene, so se is set before any Button call reads it.
		var sound = Obj("SE");
		sound.AddComponent<AudioSource>();
		se = sound.AddComponent<AudioSourceSE>();
		Clips(se, "SE01", "SE02", "SE03", "SE04", "BoundBall");
		switch (scene)
		{
			case "STAGE_0": Title(); break;
			case "Commentary":
				var image = Obj("Commentary Image");
				image.AddComponent<UiSizeScreenSet>().Ui1 = image.AddComponent<GUITexture>();
				Button<GameCommentarySet>("TitelBack", 0);
				break;
			case "Score":
				var stages = Obj("Stage List");
				stages.transform.position = new Vector3(0.6f, 0.9f, 0);
				stages.AddComponent<GUIText>();
				var score = stages.AddComponent<ScoreTextSet>();
				score.ClearObj = Obj("Clear List", stages);
				score.ClearObj.AddComponent<GUIText>();
				score.TimeObj = Obj("Time List", stages);
				score.TimeObj.AddComponent<GUIText>();
				Button<GameCommentarySet>("TitelBack", 0).gameObject.AddComponent<ScoreTitleBackMoveStop>().ST = score;
				break;
			case "Equipment":
				var database = Obj("Database").AddComponent<InvDatabase>();
				// The list index is the item ID, so IDs 0, 1 and 2 exist and the 9 listed below
				// has no entry.
				database.items.Add(new InvBaseItem { minItemLevel = 1, maxItemLevel = 5 });
				database.items.Add(new InvBaseItem { minItemLevel = 10, maxItemLevel = 20 });
				database.items.Add(new InvBaseItem { minItemLevel = 30, maxItemLevel = 30 });
				var character = Obj("Character");
				var equipment = character.AddComponent<InvEquipment>();
				character.AddComponent<EquipItems>().itemIDs = new[] { 0, 2, 9 };
				Obj("Random Item").AddComponent<EquipRandomItem>().equipment = equipment;
				break;
			// Player.Load calls Build only for listed names, so this case covers STAGE_1 to
			// STAGE_500.
			default: Stage(); break;
		}
	}

	static void Title()
	{
		var start = Button<GameStartUiSizeSet>("Start", 0);
		start.nextLevel = "STAGE_1";
		var number = Obj("Stage Number").AddComponent<GUIText>();
		for (int digit = 0; digit < 10; digit++)
		{
			var button = Button<NumberButtonJudgment>(digit.ToString(), 1);
			button.No = number;
			button.GS = start;
			button.pushButtonNumber = digit;
		}
		var reset = Button<NumberReset>("Reset", 2);
		reset.No = number;
		reset.GS = start;
		foreach (var step in new[] { 1, -1, 10, -10 })
		{
			var button = Button<SwitchButtonUI>((step > 0 ? "+" : "") + step, 1);
			button.No = number;
			button.GS = start;
			button.NumberUpDownSet = Math.Abs(step);
			button.NumberButton = step > 0;
		}
		Button<GameCommentarySet>("Commentary", 0).commentary = true;
		Button<GameCommentarySet>("Score", 0).Already = true;
		var screen = Button<ScreenChange>("Screen", 3);
		screen.Ui1 = screen.GetComponent<GUITexture>();
		screen.A = Obj("Full Screen Icon");
		screen.A.AddComponent<GUITexture>();
		screen.B = Obj("Window Icon");
		screen.B.AddComponent<GUITexture>();
		Obj("Main Camera").AddComponent<SetFullScreen>();
	}

	static void Stage()
	{
		var music = Obj("BGM");
		var source = music.AddComponent<AudioSource>();
		var bgm = music.AddComponent<BgmChangeAndVolumeUp>();
		Clips(bgm, "BGM01", "BGM02");
		source.clip = new AudioClip { name = "BGM" };
		source.Play(); // Play On Awake
		var stage = Obj("Stage").AddComponent<CameraStageAngle>();
		stage.gameObject.AddComponent<ScenesCountJudgment>();
		Obj("Windmill").AddComponent<Rigidbody2D>().gameObject.AddComponent<ObjectsAngle>();
		var ball = Obj("Ball", null, "Player");
		ball.AddComponent<Collider2D>();
		ball.AddComponent<PlayerBoundSE>().SE = se;
		var clear = Obj("Clear");
		var failed = Obj("Failed");
		var menu = Obj("Menu");
		var goal = Obj("Goal", null, "Finish");
		goal.AddComponent<Collider2D>();
		var end = goal.AddComponent<EndClearStage>();
		end.Ui = menu;
		end.Finish = clear;
		end.Faired = failed;
		end.BGM = bgm;
		end.SE = se;
		var time = Obj("TimeRimit", null, "Time");
		time.AddComponent<GUIText>();
		var limit = time.AddComponent<TimeRimit>();
		limit.Ui = menu;
		limit.ClearText = clear;
		limit.Faired = failed;
		limit.BGM = bgm;
		limit.SE = se;
		Obj("Stage Text").AddComponent<GUIText>();
		var smart = Obj("SmartGUI", null, "SmartGUI");
		// TitelBack and OnceAgain exist under both SmartGUI and Menu. Find, and so every input
		// command, reaches the first active one, which is the SmartGUI button while Menu is
		// hidden.
		foreach (var name in new[] { "TitelBack", "OnceAgain" }) Button<UiSizeSet>(name, 0, smart).Csa = stage;
		foreach (var name in new[] { "TitelBack", "OnceAgain", "NextStage" }) Button<UiSizeSet>(name, 0, menu).Csa = stage;
		// These are hidden last. Each AddComponent has already run Awake on the active scripts,
		// those under Menu too, but Start waits until an object is shown, as Begin picks only
		// active scripts.
		foreach (var hidden in new[] { clear, failed, menu }) hidden.SetActive(false);
	}
}
