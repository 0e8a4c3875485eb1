// Stand-in for the Unity engine's API: only the members that this project's scripts, example and tests
// call, written from those callers. It is no engine: nothing is drawn and nothing runs per frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

/// <summary>
/// Base of everything the engine holds.
/// </summary>
public class Object {
public string name;

/// <summary>
/// Takes a GameObject and everything below it out of the scene, so Find no longer sees them.
/// </summary>
public static void DestroyImmediate(Object obj) {
	GameObject game_object = (GameObject)obj;
	GameObject.scene.Remove(game_object);
	foreach (Transform child in game_object.transform) {DestroyImmediate(child.gameObject);}
}
}

/// <summary>
/// An object of the scene: a name, its own active flag and its components.
/// </summary>
public class GameObject : Object {
internal static List<GameObject> scene = new List<GameObject>();
/// <summary>
/// This object's own flag. Setting it changes no child.
/// </summary>
public bool active = true;
public Transform transform;
List<Component> components = new List<Component>();

public GameObject(string name) {
	this.name = name;
	transform = AddComponent<Transform>();
	scene.Add(this);
}

public Renderer renderer { get { return (Renderer)GetComponent("Renderer"); } }

public T AddComponent<T>() where T : Component, new() {
	T component = new T();
	component.gameObject = this;
	components.Add(component);
	return component;
}

/// <summary>
/// The first component whose type is named type, or null.
/// </summary>
public Component GetComponent(string type) {
	return components.Find(component => component.GetType().Name == type);
}

/// <summary>
/// An active object of the scene called name, or null.
/// </summary>
public static GameObject Find(string name) {
	return scene.Find(game_object => game_object.active && game_object.name == name);
}

/// <summary>
/// Calls the method called method_name, private ones too, on each MonoBehaviour of this object.
/// </summary>
public void SendMessage(string method_name) {
	foreach (Component component in components) {
		MethodInfo method = component.GetType().GetMethod(method_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (component is MonoBehaviour && method != null) {method.Invoke(component, null);}
	}
}
}

/// <summary>
/// A part of a GameObject.
/// </summary>
public class Component : Object {
public GameObject gameObject;
public Transform transform { get { return gameObject.transform; } }
/// <summary>
/// Reads and writes its gameObject's active flag.
/// </summary>
public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
}

public class MonoBehaviour : Component {
}

/// <summary>
/// Where the object hangs in the scene. A foreach over it gives its direct children only.
/// </summary>
public class Transform : Component, IEnumerable {
List<Transform> children = new List<Transform>();
public Transform parent { set { value.children.Add(this); } }
public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
}

public class Renderer : Component {
public Material material = new Material();
}

public class Material : Object {
public Texture mainTexture;
}

public class Texture : Object {
}

public struct Vector2 {
public float x;
public float y;
}

/// <summary>
/// Files in the Resources folder beside the running program.
/// </summary>
public static class Resources {
/// <summary>
/// A Texture named like the file whose path without extension is path, or null when there is none.
/// </summary>
public static Object Load(string path) {
	string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
	if (!Directory.Exists(folder)) {return null;}
	foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*")) {
		return new Texture { name = Path.GetFileNameWithoutExtension(file) };
	}
	return null;
}
}

/// <summary>
/// Saved settings, held for as long as the program runs. A key never saved reads 0.
/// </summary>
public static class PlayerPrefs {
static Dictionary<string, int> ints = new Dictionary<string, int>();
public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
public static void SetInt(string key, int value) { ints[key] = value; }
public static void DeleteAll() { ints.Clear(); }
}

}
