// STAND-IN ONLY (no such class in Unity): the entry through which a host — the example, a test —
// drives time in place of the engine. It builds nothing: the host builds a scene's objects itself,
// then steps frames of a fixed length, and resets the world between tests.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>The length of one frame, in seconds of game time.</summary>
        public const float FrameTime = 0.02f;

        /// <summary>The host's scene list: Application.loadedLevel is a scene's index in it.</summary>
        public static readonly List<string> Scenes = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static double time;
        internal static string pendingScene;
        const double Epsilon = 1e-4;

        internal sealed class PendingInvoke
        {
            internal MonoBehaviour owner;
            internal string methodName;
            internal double due;
            internal float repeatRate;
        }

        /// <summary>Empties the world: objects, timers, saved values, input and the loaded scene.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            Scenes.Clear();
            time = 0;
            pendingScene = null;
            Application.loadedLevelName = "";
            Application.openedURLs.Clear();
            PlayerPrefs.values.Clear();
            Input.mousePosition = Vector3.zero;
            Input.keysDown.Clear();
            Input.keysPressed.Clear();
            // The generator is reseeded with 1 on every reset, so random draws repeat from test to
            // test. Unity seeds its generator differently on each run.
            Random.generator = new System.Random(1);
            SceneManagement.SceneManager.Clear();
            Advertisements.Advertisement.adReady = false;
            Advertisements.Advertisement.shownCount = 0;
            GoogleMobileAds.Api.InterstitialAd.fillLoads = false;
            GoogleMobileAds.Api.InterstitialAd.loadRequests = 0;
            GoogleMobileAds.Api.InterstitialAd.shownCount = 0;
            ChartboostSDK.Chartboost.interstitialReady = false;
            ChartboostSDK.Chartboost.cacheRequests = 0;
            ChartboostSDK.Chartboost.shownCount = 0;
            CnControls.CnInputManager.axes.Clear();
        }

        /// <summary>Steps game time by whole frames until that many seconds have passed.</summary>
        public static void Run(float seconds)
        {
            Step((int)System.Math.Ceiling(seconds / FrameTime - Epsilon));
        }

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        static void Frame()
        {
            time += FrameTime;
            Input.keysDown.Clear();
            Input.keysDown.UnionWith(Input.keysPressed);
            Input.keysPressed.Clear();

            foreach (MonoBehaviour b in Running(false))
                if (!b.started && b.awoken) { b.started = true; Call(b, "Start"); }
            foreach (GameObject go in objects.ToArray())
            {
                var body = go.GetComponent<Rigidbody2D>();
                // Only the set velocity moves a body here, with no gravity, drag or collisions,
                // unlike Unity's 2D physics.
                if (body != null && go.activeInHierarchy) go.transform.position += (Vector3)body.velocity * FrameTime;
            }
            foreach (MonoBehaviour b in Running(true)) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in Running(true)) Call(b, "Update");

            foreach (PendingInvoke inv in invokes.ToArray())
            {
                if (inv.due > time + Epsilon || !invokes.Contains(inv)) continue;
                if (inv.owner.destroyed) { invokes.Remove(inv); continue; }
                if (inv.repeatRate < 0) invokes.Remove(inv);
                else inv.due += System.Math.Max(inv.repeatRate, FrameTime);
                Call(inv.owner, inv.methodName);
            }

            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.waitingFor != null ? !co.waitingFor.done : co.resumeAt > time + Epsilon) continue;
                Advance(co);
            }
            coroutines.RemoveAll(co => co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy);

            EndOfFrame();
        }

        static List<MonoBehaviour> Running(bool startedOnly)
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && b.enabled && (b.started || !startedOnly)) list.Add(b);
            }
            return list;
        }

        static void EndOfFrame()
        {
            foreach (Object obj in destroyQueue.ToArray())
            {
                if (obj is GameObject go) Remove(go);
                else if (obj is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
            }
            destroyQueue.Clear();
            if (pendingScene == null) return;

            string scene = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keepOnLoad) Remove(go);
            Application.loadedLevelName = scene;
            Debug.Log("Loaded scene " + scene);
            SceneManagement.SceneManager.RaiseLoaded(scene);
        }

        static void Remove(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            go.transform.SetParent(null, false);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            if (c is MonoBehaviour b) Call(b, "Awake");
        }

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float delay, float repeatRate)
        {
            invokes.Add(new PendingInvoke { owner = owner, methodName = methodName, due = time + delay, repeatRate = repeatRate });
        }

        /// <summary>Runs the coroutine up to its next yield and notes what it waits for.</summary>
        internal static void Advance(Coroutine co)
        {
            if (!co.routine.MoveNext()) { co.done = true; return; }
            object yielded = co.routine.Current;
            co.waitingFor = null;
            co.resumeAt = time + FrameTime;
            if (yielded is WaitForSeconds wait) co.resumeAt = time + wait.seconds;
            else if (yielded is Coroutine other) co.waitingFor = other;
            else if (yielded is IEnumerator nested) co.waitingFor = co.owner.StartCoroutine(nested);
        }

        static void Call(MonoBehaviour b, string methodName)
        {
            MethodInfo m = FindMethod(b.GetType(), methodName);
            if (m == null) return;
            object result = Invoke(m, b, null);
            if (result is IEnumerator routine) b.StartCoroutine(routine);
        }

        /// <summary>Calls a method found by name; its exception comes out as it was thrown.</summary>
        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

        /// <summary>Finds a method by name, private ones and those of base classes too.</summary>
        internal static MethodInfo FindMethod(System.Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (System.Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
            methods[(type, name)] = found;
            return found;
        }
    }
}
