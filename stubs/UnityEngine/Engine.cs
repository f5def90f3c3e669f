// Stand-in for the Unity engine's player loop (not Unity itself): the host builds a scene in code,
// then calls Engine.Frame once per frame; physics events reach scripts through SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, float due)> pendingDestroys = new List<(Object, float)>();
        /// <summary>Every line that Debug.Log and print wrote, in order.</summary>
        public static readonly List<string> log = new List<string>();

        /// <summary>Makes an object that stays out of the scene until Instantiate puts a clone in.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        /// <summary>Empties the scene, the saved prefs and the log, and sets time and input back.</summary>
        public static void Reset()
        {
            objects.Clear(); invokes.Clear(); routines.Clear(); pendingDestroys.Clear(); log.Clear();
            PlayerPrefs.DeleteAll();
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
            Input.keys.Clear(); Input.EndFrame();
            GUI.drawn.Clear();
        }

        /// <summary>Runs one frame of dt seconds, in the order of Unity's player loop.</summary>
        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Behaviours().Where(b => !b.started).ToList())
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Behaviours().Where(b => b.started).ToList()) Call(b, "Update");
            foreach (var i in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                if (!invokes.Remove(i) || !i.target) continue;
                if (Method(i.target.GetType(), i.method) == null)
                    Debug.Log("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
                else Call(i.target, i.method);
            }
            foreach (var r in routines.ToList())
            {
                if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.Ready()) r.Step();
            }
            foreach (var b in Behaviours().Where(b => b.started).ToList()) Call(b, "LateUpdate");
            GUI.drawn.Clear();
            // OnGUI runs once per frame here, while Unity calls it at least twice each frame, for
            // its layout and repaint events, and again for each input event.
            foreach (var b in Behaviours().Where(b => b.started).ToList()) Call(b, "OnGUI");
            foreach (var d in pendingDestroys.Where(d => d.due <= Time.time).ToList())
            {
                pendingDestroys.Remove(d);
                Remove(d.target);
            }
            Input.EndFrame();
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(o => o.activeInHierarchy);
        internal static IEnumerable<T> Live<T>() => Live().SelectMany(o => o.components).OfType<T>();
        static IEnumerable<MonoBehaviour> Behaviours() => Live<MonoBehaviour>().Where(b => b.enabled && !b.destroyed);

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a script's method by name if it has one; what it throws is logged, as in Unity.</summary>
        internal static void Call(Component target, string name, object argument = null)
        {
            var m = Method(target.GetType(), name);
            if (m == null) return;
            Run(() => m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { argument }));
        }

        static void Run(Action action)
        {
            try { action(); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
            catch (Exception e) { Debug.Log(e.GetType().Name + ": " + e.Message); }
        }

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            object wait;
            float since;

            /// <summary>
            /// Only WaitForSeconds and WWW hold a routine back; any other yielded value, a nested
            /// coroutine included, lets it go on at the next frame, whereas Unity waits for a
            /// yielded coroutine to finish and resumes WaitForEndOfFrame within the same frame.
            /// </summary>
            internal bool Ready() => wait switch
            {
                WaitForSeconds w => Time.time - since >= w.seconds,
                WWW www => www.isDone,
                _ => true,
            };

            internal void Step()
            {
                var more = false;
                Run(() => more = body.MoveNext());
                if (!more) { routines.Remove(this); return; }
                wait = body.Current;
                since = Time.time;
            }
        }

        internal static void Destroy(Object target, float t) => pendingDestroys.Add((target, Time.time + t));

        static void Remove(Object target)
        {
            if (target is Component c)
            {
                c.destroyed = true;
                c.owner.components.Remove(c);
            }
            else if (target is GameObject o && !o.destroyed)
            {
                o.destroyed = true;
                objects.Remove(o);
                o.components.ForEach(k => k.destroyed = true);
                o.transform.children.ForEach(k => Remove(k.gameObject));
            }
        }

        /// <summary>
        /// Copies the original's object with its children and components into the scene; fields
        /// that point into the original point into the copy.
        /// </summary>
        internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copy = Copy(original as GameObject ?? ((Component)original).gameObject, null, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.name += "(Clone)";
            var made = map.Values.OfType<Component>().ToList();
            foreach (var c in made) Remap(c, map);
            // Awake is called here on every copied component, even on objects copied as inactive,
            // and no OnEnable follows; Unity calls Awake only for active objects and then
            // OnEnable.
            foreach (var c in made) Call(c, "Awake");
            return map[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var o = new GameObject(source.name) { tag = source.tag, active = source.active };
            o.transform.parent = parent;
            map[source] = o;
            map[source.transform] = o.transform;
            o.transform.localPosition = source.transform.localPosition;
            o.transform.localRotation = source.transform.localRotation;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var k = c.Copy();
                k.owner = o;
                o.components.Add(k);
                map[c] = k;
            }
            foreach (var child in source.transform.children.ToList())
                Copy(child.gameObject, o.transform, map);
            return o;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    if (v is Object u && map.TryGetValue(u, out var n)) f.SetValue(c, n);
                    else if (v is Object[] a && a.Any(e => e is Object && map.ContainsKey(e)))
                    {
                        var b = (Object[])a.Clone();
                        for (var i = 0; i < b.Length; i++)
                            if (b[i] is Object k && map.TryGetValue(k, out var e)) b[i] = e;
                        f.SetValue(c, b);
                    }
                }
        }
    }
}
