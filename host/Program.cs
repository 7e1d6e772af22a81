/*
 * Turns each input line into frames: one click, a run of frames with keys held, or a look that
 * prints each scene object and the buttons drawn in the last frame.
 */
using System;
using System.Globalization;
using UnityEngine;

// The start: loads StartSplash, then runs one typed command a line until the end of input or Application.Quit.
Scenes.Register();
Engine.Load("StartSplash");
string line;
while(!Engine.quit && (line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if(words.Length == 3 && words[0] == "click") {
		Engine.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
	}else if(words.Length == 3 && words[0] == "hold") {
		// Splitting drops empty words, so a dash stands for no keys: "hold - 5" runs five frames
		// with nothing held.
		Engine.Hold(words[1] == "-" ? "" : words[1], int.Parse(words[2]));
	}else if(words.Length == 1 && words[0] == "look") {
		Console.WriteLine("level " + Engine.level);
		foreach(GameObject obj in Engine.scene) {
			Console.WriteLine("  " + obj.name + " [" + obj.tag + "] at " + obj.transform.position + " scale " + obj.transform.localScale);
			GUIText text = obj.GetComponent<GUIText>();
			if(text != null) {
				Console.WriteLine("    text: " + text.text);
			}
		}
		foreach(string button in GUI.drawn) {
			Console.WriteLine("  button " + button);
		}
	}else if(words.Length > 0) {
		// Blank lines are ignored, and any other line prints this usage, even a known command with
		// the wrong word count.
		Console.WriteLine("commands: click X Y | hold KEYS N (- for none) | look");
	}
}
