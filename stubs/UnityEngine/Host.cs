// Stand-in for the Unity engine (not the engine): the frame runner, the one part beyond Unity's
// names. The host program builds scenes through buildLevel and runs frames through RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public static class Host {
	// Fills the emptied scene for a level name when Application.LoadLevel is carried out.
	public static Action<string> buildLevel;
	// Set by Application.Quit.
	public static bool quit;
	internal static readonly List<GameObject> objects = new List<GameObject>();
	static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

	// The objects now in the scene, in the order they joined it.
	public static IList<GameObject> scene { get { return objects.AsReadOnly(); } }

	// One frame: Start once on each enabled script of an active object, then Update on each, then
	// the due coroutines, then a pending LoadLevel.
	public static void RunFrame(float seconds) {
		Time.unscaledDeltaTime = seconds;
		Time.deltaTime = seconds * Time.timeScale;
		Time.time += Time.deltaTime;
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		foreach (GameObject go in objects.ToArray()) {
			foreach (Component part in go.components) {
				if (part is MonoBehaviour) scripts.Add((MonoBehaviour)part);
			}
		}
		foreach (MonoBehaviour script in scripts) {
			if (Running(script) && !script.started) {
				script.started = true;
				Call(script, "Start");
			}
		}
		foreach (MonoBehaviour script in scripts) {
			if (Running(script) && script.started) Call(script, "Update");
		}
		foreach (var waiter in waiting.ToArray()) {
			if (!waiter.owner.gameObject.inScene) waiting.Remove(waiter);
			else if (waiter.owner.gameObject.activeInHierarchy && Time.time >= waiter.due) {
				waiting.Remove(waiter);
				Resume(waiter.owner, waiter.routine);
			}
		}
		string level = Application.levelToLoad;
		if (level != null) {
			Application.levelToLoad = null;
			foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
			waiting.Clear();
			Application.loadedLevelName = level;
			buildLevel(level);
		}
	}

	static bool Running(MonoBehaviour script) {
		return script.enabled && script.gameObject.inScene && script.gameObject.activeInHierarchy;
	}

	internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
		if (!routine.MoveNext()) return;
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		waiting.Add((owner, routine, Time.time + (wait == null ? 0 : wait.seconds)));
	}

	internal static void Call(MonoBehaviour script, string methodName) {
		MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (method != null) method.Invoke(script, null);
	}
}
}
