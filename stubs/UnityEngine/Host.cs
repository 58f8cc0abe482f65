// Stand-in for the Unity engine (not Unity's code). Host is the STAND-IN'S OWN API, not Unity's: the example
// program and the tests use it to register and load scenes, make prefab assets, run frames and feed input.
// Below it is the engine's own bookkeeping: the scene list, message sending, timers, coroutines, destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        // ---------------------------------------------------------------- host API

        /// <summary>Script errors (exceptions out of messages, coroutines, Invoke, button clicks, and engine-detected
        /// misuse such as a missing Invoke target); each was also written to standard error. Cleared by Reset.</summary>
        public static readonly List<string> Errors = new List<string>();

        /// <summary>Game seconds per frame.</summary>
        internal const float Step = 1f / 60f;

        /// <summary>Set by Application.Quit().</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Every scene object, including inactive ones: roots in creation order, each followed by its children depth-first.</summary>
        public static IEnumerable<GameObject> SceneObjects => Walk().ToList();

        /// <summary>Forgets everything: objects (destroyed without messages), prefab assets, build list, pending work,
        /// time, input, PlayerPrefs, Random (seed 1), loaded level (-1), errors.</summary>
        public static void Reset()
        {
            foreach (var g in roots.Concat(assets).SelectMany(r => r.tr.Subtree()).ToList())
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            roots.Clear(); assets.Clear(); behaviours.Clear(); coroutines.Clear(); timers.Clear();
            doomed.Clear(); deferred.Clear(); scenes.Clear(); Errors.Clear();
            deferDepth = 0; pendingLoad = -1; mouseTarget = null;
            QuitRequested = false;
            Time.Reset(); Input.Clear(); Input.mousePosition = Vector3.zero;
            PlayerPrefs.Clear(); AudioListener.volume = 1; Random.InitState(1);
            Application.loadedLevel = -1; Application.loadedLevelName = ""; Application.targetFrameRate = -1;
        }

        /// <summary>Registers a scene of the build list; build creates its objects (Awake/OnEnable follow after it returns).</summary>
        public static void AddScene(int index, string name, Action build) => scenes[index] = (name, build);

        /// <summary>Loads a scene now: destroys every scene object not kept by DontDestroyOnLoad (with OnDestroy),
        /// sets Application.loadedLevel/loadedLevelName, runs the builder, then sends Awake/OnEnable. Start follows at the next frame.</summary>
        public static void LoadScene(int index)
        {
            if (!scenes.TryGetValue(index, out var scene))
            {
                Fail("Scene " + index + " couldn't be loaded because it has not been added to the build list (Host.AddScene).");
                return;
            }
            foreach (var g in roots.ToList()) if (!g.keep) DestroyNow(g);
            behaviours.RemoveAll(b => b.destroyed);
            Application.loadedLevel = index;
            Application.loadedLevelName = scene.name;
            // The builder runs with Awake/OnEnable held back until it returns, then sent in creation order.
            deferDepth++;
            try { scene.build(); }
            finally { EndDefer(); }
        }

        /// <summary>A new GameObject that is a prefab ASSET: outside the scene, never found, never sent messages,
        /// kept through scene loads. Objects parented under it join the asset. Instantiate it to get a scene copy.</summary>
        public static GameObject Prefab(string name)
        {
            var g = new GameObject(name);
            roots.Remove(g);
            assets.Add(g);
            g.asset = true;
            return g;
        }

        /// <summary>One frame: mouse messages, Start, Update, due Invokes, coroutine steps, then the end
        /// of frame (pending destroys, then a pending level load); then time advances by Step and one-frame input clears.</summary>
        public static void Frame()
        {
            SendMouse();
            foreach (var b in behaviours.ToList())
                if (!b.started && b.live && !b.destroyed) { b.started = true; Send(b, "Start"); }
            foreach (var b in behaviours.ToList())
                if (b.started && b.live && !b.destroyed) Send(b, "Update");
            RunTimers();
            foreach (var c in coroutines.ToList()) if (c.Ready) c.Step();
            coroutines.RemoveAll(c => c.done);
            while (doomed.Count > 0)
            {
                var list = doomed.ToList();
                doomed.Clear();
                list.ForEach(DestroyNow);
            }
            behaviours.RemoveAll(b => b.destroyed);
            if (pendingLoad >= 0)
            {
                int level = pendingLoad;
                pendingLoad = -1;
                LoadScene(level);
            }
            Time.Advance(Step);
            Input.Clear();
        }

        /// <summary>Runs frames until that many seconds of game time have passed.</summary>
        public static void Run(float seconds)
        {
            double end = Time.now + seconds - 1e-6;
            while (Time.now < end) Frame();
        }

        /// <summary>Two frames: the mouse pressed at the centre of the object's screen rectangle (GetMouseButtonDown),
        /// then released (GetMouseButtonUp, OnMouseUpAsButton, and a Button's onClick).</summary>
        public static void Tap(GameObject go)
        {
            var r = ScreenRect(go);
            var p = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
            Input.SetMouse(p, true, true, false);
            mouseTarget = go; mouseClick = false;
            Frame();
            Input.SetMouse(p, false, false, true);
            mouseTarget = go; mouseClick = true;
            Frame();
        }

        /// <summary>One frame with GetKeyDown(key) and GetKey(key) true.</summary>
        public static void Key(KeyCode key)
        {
            Input.down.Add(key);
            Input.held.Add(key);
            Frame();
        }

        /// <summary>Ten frames: the mouse pressed at from (pixels) on the first, held while moving, released at to on the last.</summary>
        public static void Drag(Vector3 from, Vector3 to)
        {
            const int frames = 10;
            for (int i = 0; i < frames; i++)
            {
                bool last = i == frames - 1;
                Input.SetMouse(from + (to - from) * (i / (float)(frames - 1)), i == 0, !last, last);
                Frame();
            }
        }

        /// <summary>The object's rectangle in screen pixels: a GUIElement's (see GUIElement.GetScreenRect),
        /// otherwise a 1x1 rectangle at its transform.position taken as pixels.</summary>
        static Rect ScreenRect(GameObject go)
        {
            var e = go.GetComponent<GUIElement>();
            if (e != null) return e.GetScreenRect();
            var p = go.transform.position;
            return new Rect(p.x, p.y, 1, 1);
        }

        // ---------------------------------------------------------------- engine bookkeeping

        internal static readonly List<GameObject> roots = new List<GameObject>();  // scene roots, creation order
        internal static readonly List<GameObject> assets = new List<GameObject>(); // prefab asset roots
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<MonoBehaviour> deferred = new List<MonoBehaviour>();
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int deferDepth, pendingLoad = -1;
        static GameObject mouseTarget;
        static bool mouseClick;

        sealed class Timer
        {
            public double due;
            public MonoBehaviour owner;
            public string method;
        }

        internal static IEnumerable<GameObject> Walk()
        {
            for (int i = 0; i < roots.Count; i++)
                foreach (var g in roots[i].tr.Subtree()) yield return g;
        }

        internal static void RequestLoad(int index)
        {
            if (scenes.ContainsKey(index)) pendingLoad = index;
            else Fail("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
        }

        internal static void RequestLoad(string name)
        {
            foreach (var s in scenes) if (s.Value.name == name) { pendingLoad = s.Key; return; }
            Fail("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
        }

        static void Fail(string message)
        {
            Errors.Add(message);
            Console.Error.WriteLine("Error: " + message);
        }

        // The exception with its stack, less the reflection frames of the message call.
        internal static void ScriptError(Exception e, string where) =>
            Fail(where + ": " + string.Join("\n", e.ToString().Split('\n').Where(l => !l.Contains(" System.Reflection."))));

        // The parameterless instance method of that name, looked up on the concrete type first, then its bases
        // (so a subclass's own Update hides its base's), any access level; null when there is none.
        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
            return methods[(type, name)] = m;
        }

        // Sends a message if the script has it; an IEnumerator result runs as a coroutine (as Unity does for Start).
        static void Send(MonoBehaviour b, string message)
        {
            var m = Method(b.GetType(), message);
            if (m == null) return;
            try
            {
                if (m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator e) b.StartCoroutine(e);
            }
            catch (Exception e) { ScriptError(e, b.GetType().Name + "." + message); }
        }

        // Brings a script's messages up to date with its state: Awake once when its object is first active in the
        // scene, OnEnable when it becomes "enabled and active". Held back while a scene or a clone is built.
        internal static void Refresh(MonoBehaviour b)
        {
            if (deferDepth > 0) { deferred.Add(b); return; }
            if (b.destroyed || b.dying) return;
            var go = b.go;
            bool active = !go.asset && go.activeInHierarchy;
            if (!active) StopCoroutines(b);
            if (active && !b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
                if (b.destroyed || b.dying) return;
                active = !go.asset && go.activeInHierarchy;
            }
            bool want = active && b._enabled;
            if (want == b.live) return;
            b.live = want;
            if (want) Send(b, "OnEnable");
        }

        internal static void RefreshTree(GameObject g)
        {
            foreach (var b in g.tr.Subtree().SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList()) Refresh(b);
        }

        internal static void BeginDefer() => deferDepth++;

        internal static void EndDefer()
        {
            if (--deferDepth > 0) return;
            while (deferred.Count > 0)
            {
                var list = deferred.ToList();
                deferred.Clear();
                list.ForEach(Refresh);
            }
        }

        internal static void StartCoroutine(MonoBehaviour b, IEnumerator routine)
        {
            if (routine == null) { Fail("StartCoroutine: routine is null (" + b.GetType().Name + ")"); return; }
            if (b.go.asset || !b.go.activeInHierarchy)
            {
                Fail("Coroutine couldn't be started because the game object '" + b.name + "' is inactive!");
                return;
            }
            var c = new Coroutine(b, routine);
            coroutines.Add(c);
            c.Step();
        }

        static void StopCoroutines(MonoBehaviour b)
        {
            foreach (var c in coroutines) if (c.owner == (object)b) c.done = true;
        }

        internal static void AddTimer(float delay, MonoBehaviour owner, string method) =>
            timers.Add(new Timer { due = Time.now + delay, owner = owner, method = method });

        static void RunTimers()
        {
            foreach (var t in timers.Where(t => t.due <= Time.now + 1e-6).OrderBy(t => t.due).ToList())
            {
                if (!timers.Remove(t)) continue; // cancelled meanwhile
                if (t.owner.destroyed) continue;
                if (Method(t.owner.GetType(), t.method) == null)
                    Fail("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
                else Send(t.owner, t.method);
            }
        }

        internal static void DestroyLater(Object obj)
        {
            if (!(obj is null)) doomed.Add(obj);
        }

        // Destroys at once: a GameObject with its children (OnDestroy to scripts that had Awake), or one component.
        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            switch (obj)
            {
                case GameObject g:
                    var all = g.tr.Subtree().ToList();
                    foreach (var b in all.SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList()) Kill(b);
                    if (g.tr._parent != null) g.tr._parent.children.Remove(g.tr);
                    else { roots.Remove(g); assets.Remove(g); }
                    foreach (var x in all)
                    {
                        x.destroyed = true;
                        x.components.ForEach(c => c.destroyed = true);
                    }
                    break;
                case Transform:
                    Fail("Destroying the Transform component is not permitted; destroy the GameObject instead.");
                    break;
                case Component c:
                    if (c is MonoBehaviour mb) Kill(mb);
                    c.go.components.Remove(c);
                    c.destroyed = true;
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void Kill(MonoBehaviour b)
        {
            if (b.dying || b.destroyed) return;
            b.dying = true;
            if (b.awoken) Send(b, "OnDestroy");
            StopCoroutines(b);
            timers.RemoveAll(t => t.owner == (object)b);
            b.destroyed = true;
        }

        static void SendMouse()
        {
            var g = mouseTarget;
            if (g is null) return;
            mouseTarget = null;
            if (g.destroyed || g.asset || !g.activeInHierarchy) { Console.Error.WriteLine("Warning: Tap: '" + g.name + "' is not an active scene object"); return; }
            if (!mouseClick) return;
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed) Send(b, "OnMouseUpAsButton");
            var button = g.GetComponent<UI.Button>();
            if (button != null && button.enabled)
            {
                try { button.onClick.Invoke(); }
                catch (Exception e) { ScriptError(e, g.name + " Button.onClick"); }
            }
        }
    }
}
