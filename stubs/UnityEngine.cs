// A plain stand-in for the Unity engine, not Unity: only the members that src/ calls, plus the
// few that the console player in example/ drives them with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Unlike Unity, which copies the original, this stub always makes an empty GameObject
        /// named original.name + "(Clone)" at the given position and ignores rotation.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            return clone;
        }

        /// <summary>
        /// The object is destroyed at once here; Unity defers destruction to the end of the current
        /// frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            GameObject.live.Remove(obj as GameObject);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> live = new List<GameObject>();
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        public static GameObject Find(string name)
        {
            return live.FirstOrDefault(o => o.name == name);
        }
    }

    public class Component : Object
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Only runs the routine up to its first yield and never resumes it, whereas Unity
        /// continues the coroutine on later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            routine.MoveNext();
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        const string File = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (System.IO.File.Exists(File))
                        foreach (var line in System.IO.File.ReadAllLines(File).Where(l => l.Contains('=')))
                            values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int.TryParse(GetString(key), out var value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value.ToString();
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out var value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, string>();
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
        }
    }

    public class Texture : Object
    {
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIContent
    {
        public Texture image;
        public string tooltip;

        public GUIContent(Texture image, string tooltip)
        {
            this.image = image;
            this.tooltip = tooltip;
        }
    }

    public static class GUI
    {
        public static int depth;
        public static GUISkin skin;
        public static string tooltip = "";
        public static Vector3 pointer;
        public static bool click;
        public static readonly List<string> drawn = new List<string>();

        public static void DrawTexture(Rect position, Texture image)
        {
            drawn.Add("texture " + image.name + " " + position);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Press(position, style.name);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Press(position, image.name);
        }

        public static bool Button(Rect position, GUIContent content)
        {
            if (position.Contains(pointer))
                tooltip = content.tooltip;
            return Press(position, content.image.name);
        }

        static bool Press(Rect position, string name)
        {
            drawn.Add("button " + name + " " + position);
            if (!click || !position.Contains(pointer))
                return false;
            click = false;
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed constants here; in Unity these properties report the actual screen size.
        /// </summary>
        public const int width = 800, height = 480;
    }

    public static class Time
    {
        /// <summary>
        /// A fixed 0.02 per frame, unlike Unity, where deltaTime is the measured length of the last
        /// frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        public static KeyCode keyDown;
        public static bool anyKey;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public override string ToString()
        {
            return $"({x:0.#}, {y:0.#}, {z:0.#})";
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public static class Application
    {
        public static int levelToLoad = -1;
        public static bool quitting;

        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("application quits");
            quitting = true;
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Small
    }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value)
        {
            style = value;
        }

        public static void StartActivityIndicator()
        {
            Console.WriteLine("activity indicator started (" + style + ")");
        }
    }
}
