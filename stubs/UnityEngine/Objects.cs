// Stand-in for the Unity engine (not the engine): objects, components and the scene they live in,
// with Unity's names and meanings, holding only what the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

public class Object {
	string objectName;
	public virtual string name { get { return objectName; } set { objectName = value; } }

	// A GameObject and its children leave the scene at once; null is ignored.
	public static void Destroy(Object obj) {
		GameObject go = obj as GameObject;
		if (go == null) return;
		Host.objects.Remove(go);
		go.inScene = false;
		foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
	}

	// Destroy above already acts at once.
	public static void DestroyImmediate(Object obj) { Destroy(obj); }

	// Copies the object with its children and components to the scene's root. Fields are copied,
	// and references to the original's own parts point at the copy's parts. Awake runs on the copy.
	public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
		Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
		GameObject copy = CopyTree(original as GameObject, copies);
		foreach (KeyValuePair<Object, Object> pair in copies) {
			if (pair.Key is Component) CopyFields(pair.Key, pair.Value, copies);
		}
		copy.name = original.name + "(Clone)";
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		foreach (Object part in new List<Object>(copies.Values)) {
			if (part is MonoBehaviour) Host.Call((MonoBehaviour)part, "Awake");
		}
		return copy as T;
	}

	static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies) {
		GameObject copy = new GameObject(source.name);
		copy.tag = source.tag;
		copy.SetActive(source.activeSelf);
		copies[source] = copy;
		copies[source.transform] = copy.transform;
		copy.transform.position = source.transform.position;
		copy.transform.rotation = source.transform.rotation;
		foreach (Component part in source.components) {
			if (part is Transform) continue;
			copies[part] = copy.Attach((Component)Activator.CreateInstance(part.GetType(), true));
		}
		foreach (Transform child in source.transform.children) {
			CopyTree(child.gameObject, copies).transform.SetParent(copy.transform);
		}
		return copy;
	}

	static void CopyFields(Object source, Object copy, Dictionary<Object, Object> copies) {
		for (Type type = source.GetType(); type != typeof(Component); type = type.BaseType) {
			if (type == typeof(MonoBehaviour) || type == typeof(Transform)) continue;
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				object value = field.GetValue(source);
				Array array = value as Array;
				if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
					Array mapped = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
					for (int i = 0; i < array.Length; i++) mapped.SetValue(Mapped(array.GetValue(i), copies), i);
					value = mapped;
				}
				field.SetValue(copy, Mapped(value, copies));
			}
		}
	}

	static object Mapped(object value, Dictionary<Object, Object> copies) {
		Object copy;
		if (value is Object && copies.TryGetValue((Object)value, out copy)) return copy;
		return value;
	}
}

public class GameObject : Object {
	public string tag = "Untagged";
	internal readonly List<Component> components = new List<Component>();
	internal bool inScene = true;
	bool active = true;

	public GameObject(string name) {
		this.name = name;
		Attach(new Transform());
		Host.objects.Add(this);
	}

	public Transform transform { get { return (Transform)components[0]; } }
	public bool activeSelf { get { return active; } }
	public bool activeInHierarchy {
		get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}
	public void SetActive(bool value) { active = value; }

	public T GetComponent<T>() {
		foreach (Component part in components) {
			if (part is T) return (T)(object)part;
		}
		return default(T);
	}

	public T AddComponent<T>() where T : Component, new() {
		T part = (T)Attach(new T());
		if (part is MonoBehaviour) Host.Call(part as MonoBehaviour, "Awake");
		return part;
	}

	internal Component Attach(Component part) {
		part.gameObject = this;
		components.Add(part);
		return part;
	}

	// Calls the method on each script of the object, with or without the value as it takes it.
	public void SendMessage(string methodName, object value) {
		foreach (Component part in components.ToArray()) {
			MethodInfo method = part.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (part is MonoBehaviour && method != null) {
				method.Invoke(part, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	// The finders see only objects of the scene that are active in the hierarchy.
	public static GameObject Find(string name) {
		foreach (GameObject go in Host.objects) {
			if (go.name == name && go.activeInHierarchy) return go;
		}
		return null;
	}

	public static GameObject FindGameObjectWithTag(string tag) {
		GameObject[] found = FindGameObjectsWithTag(tag);
		return found.Length > 0 ? found[0] : null;
	}

	public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

	public static GameObject[] FindGameObjectsWithTag(string tag) {
		return Host.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public string tag { get { return gameObject.tag; } }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;

	// Runs the routine to its first yield at once; the frame runner resumes it when it is due.
	public void StartCoroutine(IEnumerator routine) {
		Host.Resume(this, routine);
	}
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;
	Transform parentTransform;
	internal readonly List<Transform> children = new List<Transform>();

	public Transform parent { get { return parentTransform; } }

	public void SetParent(Transform newParent) {
		if (parentTransform != null) parentTransform.children.Remove(this);
		parentTransform = newParent;
		if (newParent != null) newParent.children.Add(this);
	}

	// Turns the object by angle degrees round the axis, in its own space.
	public void Rotate(Vector3 axis, float angle) {
		rotation = Quaternion.Turned(rotation, axis, angle);
	}
}
}
