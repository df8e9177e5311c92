// The Unity player's part, playing lines "OBJECT MESSAGE [OTHER]", "touch PHASE X" or "SECONDS".
using System;
using System.Linq;
using UnityEngine;

public static class Scene {

	public static void Main(string[] args) {
		// A missing or unknown first argument makes TryParse store the default value, LinuxPlayer.
		Enum.TryParse(args.FirstOrDefault(), out Application.platform);
		// These static lists outlive a call, so each run of Main starts by emptying them.
		GameObject.live.Clear();
		MonoBehaviour.invokes.Clear();

		MeshFilter boxMesh = new();
		Transform box = new GameObject("BoxCubeA", boxMesh).transform;
		GUIText playText = new();
		new GameObject("PlayText", playText);
		// Each button sits at x = 100 times its enum value, and HitTest accepts a span 100 wide
		// from there, so a touch at x 150 hits only the button whose value is 1.
		foreach (var type in Enum.GetValues<MenuButtons.MainMenuBtn>())
			new GameObject(type.ToString(), new GUITexture(), new MenuButtons {
				btnType = type, selectedTexture = new Texture { name = "*" }, mash = new Mesh { name = "mash" }
			}).transform.position.x = 100 * (int)type;
		new GameObject("Trigger", new BoxCollosion());
		new GameObject("Ball", new Collider());
		SwitchCamera switchCamera = new();
		switchCamera.camera = new GameObject("Camera", switchCamera);
		switchCamera.playeres = new GameObject("Player");
		switchCamera.playeres.SetActive(false);

		// A lazy query, so each enumeration sees only objects still live and active at that
		// moment.
		var active = GameObject.live.Where(o => o.activeSelf);
		void Send(string method) {
			foreach (GameObject o in active)
				o.SendMessage(method);
		}
		void Frame(float deltaTime) {
			Time.time += Time.deltaTime = deltaTime;
			// Due invokes are copied before removal so the list can change inside the loop, and
			// they run before Update in the same frame.
			foreach (var due in MonoBehaviour.invokes.Where(i => i.time <= Time.time).ToList()) {
				MonoBehaviour.invokes.Remove(due);
				due.target.gameObject.SendMessage(due.method);
			}
			Send("Update");
		}
		void Print() {
			Console.WriteLine($"{playText.text} | box {box.position.x:0.##} {box.localScale.x:0.##} {boxMesh.mesh?.name} | "
				+ string.Join(" ", active.Select(o => o.name + o.GetComponent<GUITexture>()?.texture?.name)));
		}

		Send("Start");
		Print();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ');
			// A line that parses as a number runs 64 frames per second of input, rounded, and any
			// other line sends its second word as a message to the object named first, passing the
			// Collider of a third-named object if given.
			if (words[0] == "touch") {
				// A touch exists for exactly one frame of zero length.
				Input.touches.Add(new Touch { phase = Enum.Parse<TouchPhase>(words[1]), position = new() { x = float.Parse(words[2]) } });
				Frame(0);
				Input.touches.Clear();
			} else if (float.TryParse(line, out float seconds))
				for (int i = 0; i < Math.Round(seconds * 64); i++)
					Frame(1 / 64f);
			else
				GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? GameObject.Find(words[2]).GetComponent<Collider>() : null);
			// Every input line prints exactly one line, whatever it did.
			Print();
		}
	}
}
