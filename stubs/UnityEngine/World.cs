// Stand-in for the engine's player loop. The start builds its scene inside Load, runs the game
// with RunFrame and ends it with Quit. The world is static, as Unity's is: Reset gives a fresh one.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        private static int loading;

        internal static int frameCount { get; private set; }

        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            destroys.Clear();
            loading = 0;
            frameCount = 0;
            Time.Reset();
            Input.Reset();
            Physics2D.Reset();
            Resources.prefabs.Clear();
            PlayerPrefs.values = null;
            EventSystems.EventSystem.current = new EventSystems.EventSystem();
            Social.Active = null;
            GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
        }

        /// <summary>
        /// Builds objects as a scene load or Instantiate does: Awake runs once all of them stand,
        /// with their fields set.
        /// </summary>
        public static void Load(Action build)
        {
            loading++;
            try
            {
                build();
            }
            finally
            {
                loading--;
            }
            if (loading > 0) return;
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.awoken && b.gameObject.activeInHierarchy) Awake(b);
            }
        }

        /// <summary>
        /// One frame of the given length: pending Starts, Updates, LateUpdates, physics steps,
        /// coroutines, then the destroys that are due.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            frameCount++;
            Time.Advance(seconds);

            bool started;
            do
            {
                started = false;
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    if (b.started || !b.awoken || !Alive(b)) continue;
                    b.started = started = true;
                    Send(b, "Start");
                }
            } while (started);

            Send("Update");
            Send("LateUpdate");
            // Fixed steps run after LateUpdate here and FixedUpdate is never sent, whereas Unity
            // runs its fixed steps and FixedUpdate before Update.
            Physics2D.Simulate(Time.deltaTime);

            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                foreach (Coroutine routine in b.coroutines.ToArray())
                {
                    // Coroutines resume only after LateUpdate and physics here; Unity resumes a
                    // coroutine that yielded null between Update and LateUpdate.
                    if (Alive(b) && b.coroutines.Contains(routine) && routine.resumeFrame < frameCount && Time.time >= routine.resumeAt)
                        Resume(b, routine);
                }
            }

            var due = destroys.FindAll(d => d.Value <= Time.time);
            destroys.RemoveAll(d => d.Value <= Time.time);
            foreach (var d in due)
                DestroyNow(d.Key);
        }

        /// <summary>
        /// The game quits: PlayerPrefs are written.
        /// </summary>
        public static void Quit()
        {
            // Only PlayerPrefs are written; no OnApplicationQuit reaches the behaviours, though
            // Unity sends it.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Calls an action as Unity calls a script: an exception is logged and the frame goes on.
        /// </summary>
        public static void Invoke(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
        }

        internal static void Awake(MonoBehaviour b)
        {
            if (loading > 0) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void Activated(GameObject go)
        {
            ForEachBehaviour(go, b =>
            {
                if (!b.awoken && b.gameObject.activeInHierarchy) Awake(b);
            });
        }

        internal static void ForEachBehaviour(GameObject go, Action<MonoBehaviour> action)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b) action(b);
            }
            foreach (Transform child in go.transform.children.ToArray())
                ForEachBehaviour(child.gameObject, action);
        }

        internal static void Resume(MonoBehaviour b, Coroutine routine)
        {
            bool more = false;
            Invoke(() => more = routine.body.MoveNext());
            if (!more)
            {
                b.coroutines.Remove(routine);
                return;
            }
            routine.resumeFrame = frameCount;
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
        }

        /// <summary>
        /// A message is found by name on the most derived class that declares it, private or not.
        /// </summary>
        internal static MethodInfo FindMessage(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (messages.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name) found = m;
                }
            }
            messages[key] = found;
            return found;
        }

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo method = FindMessage(b.GetType(), message);
            if (method != null) Invoke(() => method.Invoke(b, args.Length == 0 ? null : args));
        }

        internal static void SendToObject(GameObject go, string message, params object[] args)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b && Alive(b)) Send(b, message, args);
            }
        }

        private static void Send(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && Alive(b)) Send(b, message);
            }
        }

        private static bool Alive(MonoBehaviour b)
        {
            return !b.destroyed && b.gameObject.activeInHierarchy;
        }

        private static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            // Destroying a lone component does nothing in this stub, unlike Unity, which removes
            // it from its object.
            if (go == null) return;
            foreach (Transform child in go.transform.children.ToArray())
                DestroyNow(child.gameObject);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            // No OnDisable or OnDestroy is sent to the removed behaviours, though Unity calls
            // both.
            go.destroyed = true;
            foreach (Component c in go.components)
                c.destroyed = true;
            objects.RemoveAll(o => ReferenceEquals(o, go));
            behaviours.RemoveAll(b => ReferenceEquals(b.gameObject, go));
        }
    }
}
