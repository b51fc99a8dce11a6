// Stand-in for the Unity engine's player loop (not the engine itself): frames with Start,
// Update, invokes and coroutines, end-of-frame destruction and scene loads. The few public
// members are for the host program that plays Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        sealed class Invocation { public MonoBehaviour owner; public string method; public double due; public float repeat; }
        sealed class PendingDestroy { public Object target; public double due; }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<string> sceneNames = new List<string>();
        static string pendingScene;

        public const float FrameTime = 0.02f;
        internal static int LoadedLevel { get; private set; }

        /// <summary>Registers the builder of a scene; its build index is the order of registration.</summary>
        public static void RegisterScene(string name, Action build)
        {
            if (!sceneNames.Contains(name)) sceneNames.Add(name);
            builders[name] = build;
        }

        /// <summary>Every object of the scene, active or not.</summary>
        public static IEnumerable<GameObject> Objects() { return SceneObjects(); }

        /// <summary>Takes an object and its children out of the scene, to serve as a prefab.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            foreach (var o in Tree(go)) { o.inScene = false; objects.Remove(o); }
            return go;
        }

        /// <summary>Runs frames for that many seconds of real time.</summary>
        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / FrameTime - 1e-6); i > 0; i--) Frame();
        }

        /// <summary>One frame: Start, Update, invokes, coroutines, then destruction and scene loads.</summary>
        public static void Frame()
        {
            Time.unscaledDeltaTime = FrameTime;
            // Every frame lasts a fixed 0.02 seconds of real time, scaled by timeScale, whereas
            // Unity measures each frame's real duration.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.frameCount++;
            var behaviours = Behaviours().ToList();
            foreach (var b in behaviours)
                if (!b.started && Live(b))
                {
                    b.started = true;
                    if (FindMethod(b.GetType(), "Start") != null && Guard(() => Call(b, "Start", null)) is IEnumerator routine) b.StartCoroutine(routine);
                }
            foreach (var b in behaviours)
                if (b.started && Live(b) && FindMethod(b.GetType(), "Update") != null) Guard(() => Call(b, "Update", null));
            foreach (var inv in invocations.ToList())
            {
                if (!invocations.Contains(inv) || inv.owner == null || !inv.owner.gameObject.activeInHierarchy || Time.now < inv.due - 1e-6) continue;
                inv.due += inv.repeat;
                Guard(() => Call(inv.owner, inv.method, null));
            }
            foreach (var co in coroutines.ToList())
                if (coroutines.Contains(co) && Time.frameCount >= co.resumeFrame && Time.now >= co.resumeAt - 1e-6) Step(co);
            EndOfFrame();
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static object Guard(Func<object> action)
        {
            try { return action(); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
            catch (Exception e) { Debug.LogError(e); }
            return null;
        }

        static void EndOfFrame()
        {
            foreach (var d in destroys.Where(d => Time.now >= d.due - 1e-6).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.target);
            }
            if (pendingScene == null) return;
            string scene = pendingScene;
            pendingScene = null;
            foreach (var go in objects.Where(o => o.transform.parent == null && !kept.Contains(o)).ToList()) DestroyNow(go);
            destroys.Clear();
            LoadedLevel = sceneNames.IndexOf(scene);
            builders[scene]();
        }

        internal static void LoadScene(string name) { pendingScene = name; }
        internal static void LoadScene(int index) { pendingScene = sceneNames[index]; }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Keep(GameObject go) { kept.Add(go); }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(o => o.transform.parent == null).ToList().SelectMany(Tree).Where(o => o.inScene);
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToList())
                foreach (var o in Tree(child.gameObject)) yield return o;
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return SceneObjects().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            if (target != null) destroys.Add(new PendingDestroy { target = target, due = Time.now + delay });
        }

        static void DestroyNow(Object target)
        {
            if (target == null) return;
            if (target is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                // Only the component is removed here, so its coroutines keep running, while Unity
                // stops a script's coroutines when the script is destroyed.
                return;
            }
            var go = (GameObject)target;
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            foreach (var o in Tree(go).ToList())
            {
                o.destroyed = true;
                foreach (var comp in o.components) comp.destroyed = true;
                objects.Remove(o);
                kept.Remove(o);
            }
            coroutines.RemoveAll(co => co.owner.destroyed);
            invocations.RemoveAll(inv => inv.owner.destroyed);
        }

        /// <summary>Copies an object with its children and components into the scene, active,
        /// named "name(Clone)".</summary>
        internal static GameObject Clone(GameObject original)
        {
            var copy = CloneTree(original);
            copy.name = original.name + "(Clone)";
            // The copy is always made active, while Unity's Instantiate keeps the original's
            // active state, so an inactive prefab gives an inactive clone there.
            copy.SetActive(true);
            return copy;
        }

        static GameObject CloneTree(GameObject original)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            var t = copy.transform;
            t.localPosition = original.transform.localPosition;
            t.localScale = original.transform.localScale;
            t.localRotation = original.transform.localRotation;
            foreach (var c in original.components.Skip(1))
            {
                // Fields are copied as they are, so a reference to another object of the original
                // still points there, unlike Unity's Instantiate, which points references inside
                // the copied hierarchy at the copies.
                var cc = c.Copy();
                cc.gameObject = copy;
                copy.components.Add(cc);
            }
            foreach (var child in original.transform.children)
                CloneTree(child.gameObject).transform.SetParent(t, false);
            return copy;
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>A script's method by name, private too, looked up once per type.</summary>
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = found;
        }

        /// <summary>Calls a script's method by name; a method without parameters ignores the argument.</summary>
        internal static object Call(MonoBehaviour target, string name, object value)
        {
            var m = FindMethod(target.GetType(), name);
            if (m == null) throw new MissingMethodException(target.GetType().Name, name);
            return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return co;
            }
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); more = false; }
            if (!more) { coroutines.Remove(co); return; }
            co.resumeFrame = Time.frameCount + 1;
            co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
        }

        internal static void StopCoroutinesOfInactive()
        {
            coroutines.RemoveAll(co => co.owner.destroyed || !co.owner.gameObject.activeInHierarchy);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            invocations.Add(new Invocation { owner = owner, method = method, due = Time.now + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(inv => inv.owner == owner && inv.method == method);
        }
    }
}
