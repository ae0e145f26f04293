// Stand-in for the Unity engine (not the engine): the engine's static services that the game's
// scripts call. Input is set by the host.
using System;

namespace UnityEngine {

public static class Input {
	public static Touch[] touches = new Touch[0];
	public static Vector3 mousePosition;
	public static bool mouseButtonHeld;

	public static int touchCount { get { return touches.Length; } }
	public static Touch GetTouch(int index) { return touches[index]; }
	public static bool GetMouseButton(int button) { return button == 0 && mouseButtonHeld; }
}

// Game time: time and deltaTime are scaled by timeScale, unscaledDeltaTime is not.
public static class Time {
	public static float timeScale = 1;
	public static float time { get; internal set; }
	public static float deltaTime { get; internal set; }
	public static float unscaledDeltaTime { get; internal set; }
}

public static class Application {
	internal static string levelToLoad;

	// The current directory.
	public static string persistentDataPath { get { return "."; } }
	public static string loadedLevelName { get; internal set; }

	// Carried out at the end of the frame by Host.RunFrame.
	public static void LoadLevel(string name) { levelToLoad = name; }

	public static void Quit() { Host.quit = true; }
}

public static class QualitySettings {
	static int level;

	public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	public static int GetQualityLevel() { return level; }
}

public static class AudioListener {
	public static bool pause;
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine(message); }
}

public static class Random {
	static readonly System.Random numbers = new System.Random();

	// The upper bound is left out.
	public static int Range(int min, int max) { return numbers.Next(min, max); }
}
}
