/*
 * Drives the game from text commands. The constructor registers the scene builders, and Launch
 * loads the opening scene and runs one frame. Do splits each line into words, hands taps, keys,
 * clicks and GUI presses to Loop, then steps one or two frames so the game reacts. Each frame
 * advances game time by Loop.FrameTime, and in real time it then sleeps off whatever part of that
 * step the frame's work left.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;

/// <summary>
/// Runs the scenes' frames and passes on a player's input, one word a line (see README.md). In real
/// time each frame lasts Application.targetFrameRate's share of a second; otherwise frames run at
/// once, with the same time steps.
/// </summary>
public class Host
{
	readonly bool realTime;
	readonly Stopwatch clock = Stopwatch.StartNew();
	/// <summary>
	/// Set by pause and cleared by resume or Launch; while it is set, Frames runs nothing and Wait
	/// advances no game time.
	/// </summary>
	bool paused;

	public Host(bool realTime)
	{
		this.realTime = realTime;
		Scenes.Register();
	}

	public void Launch()
	{
		paused = false;
		Loop.Launch("opening");
		Frames(1);
	}

	public void Do(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "wait": Wait(Number(words[1])); break;
			// Two frames are needed because Input holds a tap during the first and reports its
			// release during the second.
			case "tap": Loop.Tap(Number(words[1]), Number(words[2])); Frames(2); break;
			case "click": Click(words[1], words.Length > 2 ? words[2] : "OnClick"); Frames(1); break;
			// The caption is the rest of the line, spaces included, and it is matched only against
			// OnGUI buttons drawn in the next frame.
			case "gui": Loop.PressGui(words[1], string.Join(" ", words.Skip(2))); Frames(1); break;
			case "key": Loop.Key(Enum.Parse<KeyCode>(words[1])); Frames(1); break;
			case "pause": paused = true; Loop.Pause(true); break;
			case "resume": paused = false; Loop.Pause(false); break;
			case "adclose":
			case "adquit":
				var ads = GameObject.Find("AdfurikunUtility");
				if (ads != null) ads.GetComponent<AdfurikunUtility>().CloseIntersAd(words[0] == "adquit");
				Frames(1);
				break;
			case "show": Show(); break;
			case "quit": Loop.Quit(); break;
			default: Console.WriteLine("unknown input: " + line); break;
		}
	}

	/// <summary>
	/// Invariant culture, so `wait 0.5` reads the dot as the decimal point on any locale.
	/// </summary>
	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	void Wait(float seconds)
	{
		if (paused)
		{
			if (realTime) Thread.Sleep(TimeSpan.FromSeconds(seconds));
			return;
		}
		// FrameTime is read again on each step; at 30 frames a second, `wait 0.05` runs two
		// frames, for passed 0 and 0.033.
		for (float passed = 0; passed < seconds && Loop.running; passed += Loop.FrameTime) Frame();
	}

	void Frames(int count)
	{
		for (int i = 0; i < count && Loop.running && !paused; i++) Frame();
	}

	void Frame()
	{
		var step = Loop.FrameTime;
		var start = clock.Elapsed.TotalSeconds;
		Loop.Frame(step);
		var left = step - (clock.Elapsed.TotalSeconds - start);
		// When a frame's work takes longer than its step, no sleep happens and real time falls
		// behind game time.
		if (realTime && left > 0) Thread.Sleep(TimeSpan.FromSeconds(left));
	}

	/// <summary>An NGUI click: the button's event calls the method on its target, or on the button itself.</summary>
	static void Click(string name, string method)
	{
		// Behaviours added since the last frame get their Start before the click reaches them.
		Loop.Starts();
		var button = GameObject.Find(name);
		if (button == null) { Console.WriteLine("no active object " + name); return; }
		var target = button.GetComponent<ButtonTarget>();
		(target != null ? target.target : button).SendMessage(method);
	}

	/// <summary>What the screen shows: labels, texts, sprites, animators and sounds of active objects.</summary>
	static void Show()
	{
		var white = new Color(1, 1, 1, 1);
		foreach (var go in Loop.Objects)
		{
			var path = go.name;
			for (var t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
			var label = go.GetComponent<UILabel>();
			// The colour is printed only when it differs from opaque white.
			if (label != null) Console.WriteLine(path + " label: " + label.text + (label.color.Equals(white) ? "" : " " + label.color));
			var text = go.GetComponent<GUIText>();
			if (text != null) Console.WriteLine(path + " text: " + text.text);
			var sprite = go.GetComponent<UISprite>();
			if (sprite != null) Console.WriteLine(path + " sprite: " + sprite.spriteName + (sprite.color.Equals(white) ? "" : " " + sprite.color));
			var animator = go.GetComponent<Animator>();
			if (animator != null) Console.WriteLine(path + " animator: Run " + animator.GetBool("Run") + ", speed " + animator.speed.ToString(CultureInfo.InvariantCulture));
			var audio = go.GetComponent<AudioSource>();
			if (audio != null && audio.isPlaying) Console.WriteLine(path + " sound: playing, pitch " + audio.pitch.ToString(CultureInfo.InvariantCulture));
		}
	}
}
