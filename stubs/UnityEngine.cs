// A plain stand-in for the Unity engine, not Unity: only the members that the scripts call, and what the
// example host and the tests need to drive it and read it back. Each frame of it is one fixed step.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Escape = 27 }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    // Only the identity rotation can be made, so a matrix is its translation and scale.
    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    public struct Matrix4x4
    {
        public Vector3 position, scale;
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { position = pos, scale = s }; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
        public override string ToString() { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
    }

    public class Texture { public string name; }

    public class GUIStyle { public string name; }

    public class Component
    {
        public GameObject gameObject;
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
    }

    public class MonoBehaviour : Component { }

    public class GUITexture : Component { public Rect pixelInset; }

    public class GameObject
    {
        // Every live object of the loaded scene, in the order made.
        public static readonly List<GameObject> all = new List<GameObject>();
        public string name, tag;
        public bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; all.Add(this); }
        public GameObject gameObject { get { return this; } }
        public bool activeInHierarchy { get { return active; } }
        public void SetActive(bool value) { active = value; }

        // True while a script is made, when, as in Unity, its constructor and field initializers may not read PlayerPrefs.
        public static bool constructing;

        public Component AddComponent(Type type)
        {
            constructing = true;
            Component c;
            try { c = (Component)Activator.CreateInstance(type); }
            finally { constructing = false; }
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
        public static GameObject Find(string name) { return all.Find(o => o.active && o.name == name); }
        public static GameObject FindGameObjectWithTag(string tag) { return all.Find(o => o.active && o.tag == tag); }

        // Calls the method of that name, private too, on each component; inactive objects get no messages.
        public void SendMessage(string methodName)
        {
            if (!active) return;
            foreach (var c in components.ToArray())
            {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) m.Invoke(c, null);
            }
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 800;
        public static int height { get; private set; } = 480;
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public static class Input
    {
        // The key down and the touch (screen pixels, top-left origin) of this frame; the host clears them after it.
        public static KeyCode? down;
        public static Vector3? touch;
        public static bool GetKey(KeyCode key) { return down == key; }
        public static bool GetKeyDown(KeyCode key) { return down == key; }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.TRS(new Vector3(), Quaternion.identity, new Vector3(1, 1, 1));
        // What this frame drew: labels' text, textures' and buttons' style names.
        public static readonly List<string> drawn = new List<string>();

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add(style.name);
            if (Input.touch == null) return false;
            Vector3 t = Input.touch.Value;
            return position.Contains(new Vector3((t.x - matrix.position.x) / matrix.scale.x, (t.y - matrix.position.y) / matrix.scale.y, 0));
        }

        public static bool RepeatButton(Rect position, string text, GUIStyle style) { return Button(position, text, style); }
        public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { drawn.Add(image.name); }
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }
        public static bool isPlaying { get; private set; } = true;
        public static string openedURL;
        public static void LoadLevel(int index) { loadedLevel = index; }
        public static void OpenURL(string url) { openedURL = url; }
        public static void Quit() { isPlaying = false; }
    }

    public static class Time
    {
        public static readonly float deltaTime = 0.02f;
    }

    public static class SystemInfo
    {
        public static int systemMemorySize = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    // Nothing in the project stores a value, so every key holds nothing and answers its default.
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue)
        {
            if (GameObject.constructing) throw new InvalidOperationException("PlayerPrefs.GetInt may not be called while a script is made; call it in Awake or Start");
            return defaultValue;
        }
    }
}
