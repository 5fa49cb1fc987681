// Stands in for the Unity engine: its player loop on a simulated clock, Invoke, coroutines and
// scene loading. The host (example/) registers the scenes it builds in code and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        class Pending
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        public static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<string> captures = new List<string>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<string, int> sceneNames = new Dictionary<string, int>();
        static int frame;
        static int? pendingScene;
        static AsyncOperation loading;
        static bool building;

        public static void RegisterScene(int index, string name, Action build)
        {
            scenes[index] = build;
            sceneNames[name] = index;
        }

        /// <summary>Ends the running game: every object, timer and coroutine is dropped.</summary>
        public static void Reset()
        {
            Objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            captures.Clear();
            pendingScene = null;
            loading = null;
            Time.time = 0;
        }

        /// <summary>One frame: Start, Update, due Invokes and coroutines, then the end of the frame.</summary>
        public static void Frame()
        {
            frame++;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && Live(mb))
                {
                    mb.started = true;
                    mb.Call("Start");
                }
            foreach (MonoBehaviour mb in live)
                if (mb.started && Live(mb)) mb.Call("Update");

            List<Pending> due = invokes.FindAll(p => p.due <= Time.time);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (Pending p in due)
                if (invokes.Remove(p)) p.target.Call(p.method);

            foreach (Coroutine c in coroutines.FindAll(c => c.resumeFrame <= frame && c.resumeAt <= Time.time))
                if (coroutines.Contains(c)) Step(c);

            foreach (string file in captures) ScreenCapture.Write(file);
            captures.Clear();
            if (loading != null)
            {
                // Progress climbs by a fixed 0.1 a frame in this stub and the scene is built in
                // one frame once activation is allowed, while Unity's progress follows the real
                // loading; as in Unity, it holds at 0.9 while allowSceneActivation is false.
                if (loading.progress < 0.9f) loading.progress = Math.Min(0.9f, loading.progress + 0.1f);
                else if (loading.allowSceneActivation)
                {
                    AsyncOperation done = loading;
                    loading = null;
                    Load(done.scene);
                    done.progress = 1f;
                    done.isDone = true;
                }
            }
            if (pendingScene != null)
            {
                int index = pendingScene.Value;
                pendingScene = null;
                Load(index);
            }
        }

        static bool Live(MonoBehaviour mb)
        {
            return mb.enabled && mb.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in Objects)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        /// <summary>Awake the first time an object is active in the hierarchy, OnEnable and OnDisable as it turns on and off.</summary>
        internal static void Refresh(GameObject go)
        {
            if (building) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                if (go.activeInHierarchy)
                {
                    if (!mb.awoken)
                    {
                        mb.awoken = true;
                        mb.Call("Awake");
                    }
                    if (!mb.onEnabled && mb.enabled && go.activeInHierarchy)
                    {
                        mb.onEnabled = true;
                        mb.Call("OnEnable");
                    }
                }
                else if (mb.onEnabled)
                {
                    mb.onEnabled = false;
                    mb.Call("OnDisable");
                    coroutines.RemoveAll(r => r.owner == mb);
                }
            }
            for (int i = 0; i < go.transform.childCount; i++) Refresh(go.transform.GetChild(i).gameObject);
        }

        internal static void Destroy(GameObject go)
        {
            if (go.destroyed) return;
            go.SetActive(false);
            for (int i = go.transform.childCount - 1; i >= 0; i--) Destroy(go.transform.GetChild(i).gameObject);
            go.destroyed = true;
            invokes.RemoveAll(p => p.target.gameObject == go);
            go.transform.SetParent(null);
            Objects.Remove(go);
        }

        static void Load(int index)
        {
            foreach (GameObject go in Objects.ToArray())
                if (go.transform.parent == null && !go.keptOnLoad) Destroy(go);
            building = true;
            try
            {
                scenes[index]();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in Objects.ToArray())
                if (go.transform.parent == null) Refresh(go);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            // On an inactive object this stub quietly returns a coroutine that never runs, where
            // Unity refuses to start it and logs an error.
            if (!owner.gameObject.activeInHierarchy) return c;
            coroutines.Add(c);
            Step(c);
            return c;
        }

        /// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds the simulated time, an IEnumerator until it ends.</summary>
        static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                if (!top.MoveNext())
                {
                    c.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator inner)
                {
                    c.stack.Push(inner);
                    continue;
                }
                WaitForSeconds wait = top.Current as WaitForSeconds;
                c.resumeAt = Time.time + (wait != null ? wait.seconds : 0f);
                c.resumeFrame = frame + 1;
                if (c.owner.gameObject.activeInHierarchy) coroutines.Add(c);
                return;
            }
        }

        internal static void Invoke(MonoBehaviour target, string method, float time)
        {
            invokes.Add(new Pending { target = target, method = method, due = Time.time + time });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(p => p.target == target && p.method == method);
        }

        internal static void Capture(string file)
        {
            captures.Add(file);
        }

        internal static AsyncOperation LoadAsync(int index)
        {
            loading = new AsyncOperation { scene = index };
            return loading;
        }

        internal static void LoadLater(string name)
        {
            pendingScene = sceneNames[name];
        }

        internal static void LoadLater(int index)
        {
            pendingScene = index;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unity's deltaTime is read-only and measured each frame; here it is a settable constant,
        /// 1/30 s by default, so every wait counts whole frames of that length.
        /// </summary>
        public static float deltaTime { get; set; } = 1f / 30f;
        public static float time { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal int scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadLater(sceneBuildIndex);
        }

        public static void LoadScene(string sceneName)
        {
            Engine.LoadLater(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return Engine.LoadAsync(sceneBuildIndex);
        }
    }
}
