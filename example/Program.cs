// Starts the game at level 0, as Unity does, and reads one command a line until the input ends:
//   tap NAME       a player's tap on the button of the active object NAME
//   wait SECONDS   the clock runs on in frames of 0.05 s
//   show NAME      that object's state
//   relock         as a player who has bought nothing (the first launch's debug defaults unlock all)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Run(Host.FrameSeconds);
		for (string line; (line = Console.ReadLine()) != null;) {
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			Console.WriteLine("> " + string.Join(" ", words));
			float seconds;
			if (words.Length == 1 && words[0] == "relock") {
				Scenes.BoughtNothing();
			} else if (words.Length != 2) {
				Console.WriteLine("Unknown command: " + line.Trim());
			} else if (words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Host.Run(seconds);
			} else if (words[0] == "tap") {
				GameObject target = GameObject.Find(words[1]);
				tk2dButton button = target == null ? null : target.GetComponent<tk2dButton>();
				if (target == null) {
					Console.WriteLine("No active object " + words[1]);
				} else if (button == null || !button.Tap()) {
					Console.WriteLine(words[1] + " has no enabled button");
				}
			} else if (words[0] == "show") {
				GameObject target = Host.FindAll(words[1]).FirstOrDefault();
				Console.WriteLine(target == null ? "No object " + words[1] : Describe(target));
			} else {
				Console.WriteLine("Unknown command: " + line.Trim());
			}
		}
	}

	static string Describe(GameObject obj)
	{
		List<string> state = new List<string> { obj.activeInHierarchy ? "active" : "inactive" };
		tk2dSprite sprite = obj.GetComponent<tk2dSprite>();
		if (sprite != null) {
			state.Add("sprite " + (sprite.spriteName ?? "(none)") + " alpha " + sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture));
		}
		tk2dTextMesh textMesh = obj.GetComponent<tk2dTextMesh>();
		Text text = obj.GetComponent<Text>();
		if (textMesh != null || text != null) {
			state.Add("text \"" + (textMesh != null ? textMesh.text : text.text) + "\"");
		}
		state.Add("position " + obj.transform.position);
		state.Add("scale " + obj.transform.localScale);
		state.Add("rotation " + obj.transform.eulerAngles);
		BoxCollider box = obj.GetComponent<BoxCollider>();
		if (box != null) {
			state.Add("box center " + box.center + " size " + box.size);
		}
		AudioSource sound = obj.GetComponent<AudioSource>();
		if (sound != null) {
			state.Add("sound " + (sound.isPlaying ? "playing" : "stopped") + (sound.mute ? ", muted" : ""));
		}
		ParticleSystem particles = obj.GetComponent<ParticleSystem>();
		if (particles != null) {
			state.Add("particles " + (particles.isPlaying ? "playing" : "stopped"));
		}
		tk2dButton button = obj.GetComponent<tk2dButton>();
		if (button != null) {
			state.Add("button " + (button.enabled ? "enabled" : "disabled"));
		}
		return obj.name + ": " + string.Join(", ", state);
	}
}
