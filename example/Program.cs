// The host's part, as Unity's player and a scene would do it: builds the GameStaffComplete screen in
// the Major/Minor mode and plays the scale game from keys typed on standard input, one a line; or,
// given a test scene's name (ScalesTest, ProfileTest, OptionsTest, RangeTest), runs that scene's one
// component for a frame and prints its log.
using System;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		if (args.Length > 0) {
			Host.LoadLevel(args[0]);
			new GameObject(args[0], typeof(Staff).Assembly.GetType(args[0]));
			Host.Frame();
			return;
		}

		Options.InputMode = InputModes.MajorMinor;
		Staff staff = BuildStaffScene();
		Host.Frame();
		staff.SendMessage("Shuffle");
		Console.WriteLine("Type 1 (major) or 2 (minor) and Enter for each scale heard; end the input to stop.");
		Sound(staff, 3);

		// A button sounds its clip when the game takes it as a wrong answer.
		AudioSource[] wrongSounds = staff.buttonsMajorMinor.GetComponentsInChildren<AudioSource>();
		string key;
		while ((key = Console.ReadLine()) != null) {
			int hits = Score.Hits;
			foreach (AudioSource s in wrongSounds)
				s.lastPlayed = null;
			Host.KeyDown(key.Trim());
			Host.Frame();
			Console.WriteLine(Score.Hits > hits ? "Right!" : Array.Exists(wrongSounds, s => s.lastPlayed != null) ? "Wrong." : "Type 1 or 2.");
			Sound(staff, 5);
			Console.WriteLine("Score: " + Score.Hits + " right, " + Score.Misses + " wrong");
		}
	}

	// Runs the frames of that many game seconds, printing the notes that the staff sounds.
	static void Sound(Staff staff, float seconds) {
		string notes = "Sounded:";
		for (float t = Time.time + seconds; Time.time < t; Host.Frame()) {
			if (staff.audio.lastPlayed != null)
				notes += " " + staff.audio.lastPlayed.name;
			staff.audio.lastPlayed = null;
		}
		Console.WriteLine(notes);
	}

	static GameObject Make(string name, Transform parent, float x, float y, params Type[] components) {
		GameObject go = new GameObject(name, components);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	// A note with its accident and three auxiliary lines.
	static Transform MakeNote(string name, float x) {
		Transform note = Make(name, null, x, 360, typeof(Renderer)).transform;
		Make("Accident", note, x - 15, 360, typeof(Renderer));
		for (int i = 0; i < 3; i++)
			Make("AuxiliarLine", note, x, 360, typeof(Renderer));
		return note;
	}

	// The GameStaffComplete screen as its scene holds it, ten pixels a staff step: the camera, the
	// staff (a tap replays the scale) and the Major/Minor buttons.
	public static Staff BuildStaffScene() {
		Make("Camera", null, Screen.width / 2f, Screen.height / 2f, typeof(Camera)).transform.position += new Vector3(0, 0, -10);
		GameObject staffObject = Make("Staff", null, 550, 400, typeof(Staff), typeof(AudioSource), typeof(BoxCollider));
		staffObject.layer = LayerMask.NameToLayer(ButtonTouchProcessor.layerName);
		staffObject.transform.localScale = new Vector3(500, 220, 1);

		Staff staff = staffObject.GetComponent<Staff>();
		staff.note = MakeNote("Note", 350);
		staff.noteSecond = MakeNote("NoteSecond", 750);
		staff.noteAccident = staff.note.FindChild("Accident");
		staff.noteSecondAccident = staff.noteSecond.FindChild("Accident");
		staff.auxiliarLines = new Transform[3];
		staff.auxiliarLinesSecond = new Transform[3];
		for (int i = 0; i < 3; i++) {
			staff.auxiliarLines[i] = staff.note.GetChild(i + 1);
			staff.auxiliarLinesSecond[i] = staff.noteSecond.GetChild(i + 1);
		}
		staff.noteRef = Make("NoteRef", null, 350, 460, typeof(Renderer)).transform;
		staff.accidentTextures = new Texture[] { Named<Texture>("Sharp"), Named<Texture>("Flat"), Named<Texture>("Natural") };

		staff.noteAudios = new AudioClip[NoteArrays.AllNotes.Length];
		for (int i = 0; i < staff.noteAudios.Length; i++) {
			CompleteNote n = NoteArrays.AllNotes[i];
			staff.noteAudios[i] = Named<AudioClip>(n.Note + (n.Accident == Accidents.Sharp ? "#" : "") + n.Octave);
		}

		staff.buttonsMajorMinor = Make("ButtonsMajorMinor", null, 550, 150).transform;
		string[] keys = { "1", "2" };
		for (int scale = 0; scale < 2; scale++) {
			GameObject button = Make(scale.ToString(), staff.buttonsMajorMinor, 400 + 300 * scale, 150, typeof(MajorMinorButton), typeof(Renderer), typeof(AudioSource), typeof(BoxCollider));
			button.layer = staffObject.layer;
			button.transform.localScale = new Vector3(200, 80, 1);
			button.GetComponent<AudioSource>().clip = Named<AudioClip>("wrong");
			MajorMinorButton b = button.GetComponent<MajorMinorButton>();
			b.staff = staff;
			b.scale = scale;
			b.key = keys[scale];
		}
		return staff;
	}

	static T Named<T>(string name) where T : UnityEngine.Object, new() {
		T o = new T();
		o.name = name;
		return o;
	}
}
