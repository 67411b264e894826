// Stand-in of the Unity engine: the host's part, which loads the scenes and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal const double Epsilon = 1e-4;
        internal static double clock;
        internal static int frameCount;
        internal static HashSet<KeyCode> released = new HashSet<KeyCode>();
        static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static string pending;

        // Registers the builder of a scene; the order of registering gives the build index.
        public static void Scene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        // The device: a key released in the next frame.
        public static void Release(KeyCode key)
        {
            released.Add(key);
        }

        internal static void Load(string name)
        {
            if (scenes.Any(s => s.Key == name))
            {
                pending = name;
            }
            else
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded: it has no builder");
            }
        }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < scenes.Count ? scenes[index].Key : "#" + index;
        }

        // Runs frames of the given step for that many seconds of real time; one frame when both are equal.
        public static void Run(float seconds, float step = 0.1f)
        {
            // Unity's frames follow real time. Here each frame lasts exactly step, and the count
            // is seconds / step rounded, so Run(0.4f) makes 4 frames and Run(0.04f) makes none.
            for (int n = (int)Math.Round(seconds / step); n > 0; n--)
            {
                Frame(step);
            }
        }

        static void Frame(float step)
        {
            if (pending != null)
            {
                foreach (GameObject go in GameObject.all.ToArray())
                {
                    // Removed objects get no OnDisable or OnDestroy here, unlike Unity, which
                    // sends them as the scene unloads.
                    if (go.transform.parent == null && !go.kept) go.Remove();
                }
                Application.loadedLevelName = pending;
                Application.loadedLevel = scenes.FindIndex(s => s.Key == pending);
                pending = null;
                scenes[Application.loadedLevel].Value();
            }
            frameCount++;
            Time.deltaTime = step * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.awoken && Live(b))
                {
                    b.awoken = true;
                    b.Call("Awake", null);
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && b.awoken && b.enabled && Live(b))
                {
                    b.started = true;
                    b.Call("Start", null);
                }
            }
            // FixedUpdate is never sent and no physics steps run here, unlike Unity, so contacts
            // come only from the host's Touch.
            Send("Update");
            foreach (Component c in GameObject.Live().SelectMany(g => g.components.ToArray()).ToArray())
            {
                c.Step();
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                b.Tick();
            }
            Send("LateUpdate");
            released.Clear();
        }

        static MonoBehaviour[] Behaviours()
        {
            return GameObject.all.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).ToArray();
        }

        static bool Live(Component c)
        {
            return !c.destroyed && c.gameObject.activeInHierarchy;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && b.enabled && Live(b)) b.Call(message, null);
            }
        }

        // Clears the engine between runs: objects, scenes, prefs, time and the device.
        public static void Reset()
        {
            GameObject.all.Clear();
            scenes.Clear();
            PlayerPrefs.values.Clear();
            released.Clear();
            pending = null;
            clock = 0;
            Time.timeScale = 1;
            Input.acceleration = new Vector3();
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
        }
    }
}
