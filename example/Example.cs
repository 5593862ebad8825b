// Does the Unity player's part: builds the scene, then runs one frame for each typed line.
using System;
using System.Reflection;
using UnityEngine;

public class Example {
	public PauseMenu menu;
	public Core cube;
	public bool quit;

	public Example() {
		// Set up first, so an Application.Quit raised in any later frame sets quit and stops the
		// loop in Main.
		Application.quitting += () => quit = true;
		GameObject menuObject = new GameObject();
		menu = menuObject.AddComponent<PauseMenu>();
		menu.Cube1Mat = new Material();
		menu.Cube2Mat = new Material();
		menu.pauseMenuFont = new Font();
		menu.PauseButton = new GUITexture();
		menu.Testo = new GUIText();
		cube = new GameObject().AddComponent<Core>();
		cube.ObjScript = menuObject;
		menu.Start();
		cube.Start();
	}

	public string Frame(string line) {
		string[] w = line.Split(' ');
		// Each line sets every input afresh, so a touch or key lasts one frame: "touch 10 10
		// ended" gives one Touch at (10, 10, 0) in phase Ended, case ignored, and a missing phase
		// gives Began.
		Input.touches = w[0] == "touch" ? new[] { new Touch(new(float.Parse(w[1]), float.Parse(w[2]), 0), w.Length > 3 ? Enum.Parse<TouchPhase>(w[3], true) : TouchPhase.Began) } : new Touch[0];
		Input.key = w[0] == "key" ? Enum.Parse<KeyCode>(w[1], true) : null;
		// Substring(6) skips "click " and keeps the rest with its spaces, so "click CUBE COLOR"
		// matches the label CUBE COLOR.
		GUI.clicked = w[0] == "click" ? line.Substring(6) : null;
		// OnApplicationPause is not public, so it is reached through reflection and given the
		// parsed bool.
		if (w[0] == "pause")
			typeof(PauseMenu).GetMethod("OnApplicationPause", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { bool.Parse(w[1]) });
		menu.Update();
		cube.Update();
		menu.OnGUI();
		return $"paused {menu.pauseEnabled}, colours {menu.MenuCol}, quit? {menu.Msg2}, time {Time.timeScale}, volume {AudioListener.volume}, {cube.transform.eulerAngles}, {menu.Cube1Mat.color}";
	}

	public static void Main() {
		Example game = new Example();
		string line;
		while (!game.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(game.Frame(line));
	}
}
