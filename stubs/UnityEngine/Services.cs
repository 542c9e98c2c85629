// Stand-in for the engine's services that the game calls: PlayerPrefs (a plain text file),
// Resources (prefabs that the start registers), Input and the EventSystem pointer (set by the
// start each frame), and an orthographic Camera on a fixed 720 x 1280 screen.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Kept in PlayerPrefs.txt in the working folder, or the file that PLAYER_PREFS names: read at
    /// first use, written on Save and when the game quits. One "key=value" a line.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values;

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "PlayerPrefs.txt"; }
        }

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (!File.Exists(FilePath)) return values;
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int at = line.LastIndexOf('=');
                    if (at > 0 && int.TryParse(line.Substring(at + 1), out int value)) values[line.Substring(0, at)] = value;
                }
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// Registers a prefab: Instantiate calls build for each fresh copy.
        /// </summary>
        public static void Register(string path, Func<GameObject> build)
        {
            prefabs[path] = new GameObject(path.Substring(path.LastIndexOf('/') + 1), build);
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return prefabs.TryGetValue(path, out GameObject prefab) && systemTypeInstance.IsInstanceOfType(prefab) ? prefab : null;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>
    /// What the player does in this frame, as the start sets it.
    /// </summary>
    public static class Input
    {
        private static Touch[] touches = new Touch[0];
        private static bool buttonDown;
        private static bool buttonHeld;
        private static bool buttonUp;

        public static Vector3 mousePosition { get; private set; }

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && buttonHeld;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && buttonUp;
        }

        public static void SetMouse(Vector3 position, bool down, bool held, bool up)
        {
            mousePosition = position;
            buttonDown = down;
            buttonHeld = held;
            buttonUp = up;
        }

        public static void SetTouches(params Touch[] frameTouches)
        {
            touches = frameTouches;
        }

        internal static void Reset()
        {
            SetMouse(Vector3.zero, false, false, false);
            SetTouches();
        }
    }

    public class Camera : Component
    {
        private const float ScreenWidth = 720f;
        private const float ScreenHeight = 1280f;
        private const float orthographicSize = 5f;

        /// <summary>
        /// The first active camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null) return camera;
                }
                return null;
            }
        }

        /// <summary>
        /// Screen pixels, origin bottom left, to the world, for an orthographic camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / ScreenHeight;
            Vector3 at = transform.position;
            return new Vector3(at.x + (position.x - ScreenWidth / 2f) * unit, at.y + (position.y - ScreenHeight / 2f) * unit, at.z + position.z);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current;

        /// <summary>
        /// Set by the start while the pointer is on a button.
        /// </summary>
        public bool pointerOverButton;

        public bool IsPointerOverGameObject()
        {
            return pointerOverButton;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return pointerOverButton;
        }
    }
}
