// Stand-in for the game engine's object model: objects, game objects, components, transforms, the
// MonoBehaviour life cycle, Instantiate copying, Invoke and coroutines, and the frame loop that the Player runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = string.Empty;
        internal bool destroyed;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : IsNull(this) && o == null; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Copier.Clone(original, null, false, Vector3.zero, Quaternion.identity); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Copier.Clone(original, parent, false, Vector3.zero, Quaternion.identity); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Copier.Clone(original, null, true, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Copier.Clone(original, parent, true, position, rotation); }

        /// <summary>Destroys at the end of the frame, or after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (IsNull(obj)) return;
            EngineLoop.pendingDestroy.Add(new EngineLoop.PendingDestroy { target = obj, at = Time.time + t });
        }

        public static void DestroyImmediate(Object obj) { EngineLoop.DestroyNow(obj); }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal Transform m_Transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool m_Active = true;
        internal bool isAsset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components) : this(name, false, Array.IndexOf(components, typeof(RectTransform)) >= 0)
        {
            foreach (Type t in components)
                if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
        }

        internal GameObject(string name, bool asset, bool rect)
        {
            this.name = name;
            isAsset = asset;
            m_Transform = rect ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            components.Add(m_Transform);
            if (!asset) EngineLoop.roots.Add(m_Transform);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy
        {
            get { return m_Active && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy); }
        }
        internal bool InScene { get { return !destroyed && !m_Transform.root.gameObject.isAsset; } }

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            m_Active = value;
            EngineLoop.Refresh(this);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components) if (c is T t && !c.destroyed) list.Add(t);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.components) if (c is T t && !c.destroyed) list.Add(t);
            foreach (Transform child in go.m_Transform.children) Collect(child.gameObject, includeInactive, list);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = Attach(type);
            EngineLoop.Refresh(this);
            return c;
        }
        internal Component Attach(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.type) == null) Attach(req.type);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            components.Add(c);
            if (EngineLoop.Loading && c is MonoBehaviour b) EngineLoop.created.Add(b);
            return c;
        }

        /// <summary>Finds an active object in the scene by name, or by a path such as "/Canvas/panel/button".</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                string first = path.Split('/')[0];
                string rest = path.Length > first.Length ? path.Substring(first.Length + 1) : string.Empty;
                foreach (Transform root in EngineLoop.roots.ToArray())
                {
                    if (root.destroyed || root.name != first) continue;
                    Transform found = rest.Length == 0 ? root : root.Find(rest);
                    if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
                }
                if (name.StartsWith("/")) return null;
            }
            foreach (GameObject go in EngineLoop.SceneObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        /// <summary>
        /// This stub sends to every MonoBehaviour on the object whether or not the object is
        /// active; Unity sends no messages to inactive objects.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                MethodInfo m = EngineLoop.FindMethod(c.GetType(), methodName, value != null);
                if (m == null) continue;
                received = true;
                object[] args = m.GetParameters().Length == 0 ? null : new[] { EngineLoop.ConvertArg(value, m.GetParameters()[0].ParameterType) };
                EngineLoop.Call(c, m, args);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;
        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        internal override string GetName() { return m_GameObject != null ? m_GameObject.name : base.GetName(); }
        internal override void SetName(string value) { if (m_GameObject != null) m_GameObject.name = value; else base.SetName(value); }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;
        public bool enabled
        {
            get { return m_Enabled; }
            set { if (m_Enabled == value) return; m_Enabled = value; if (m_GameObject != null) EngineLoop.Refresh(m_GameObject); }
        }
    }

    public sealed class Coroutine { internal IEnumerator routine; internal MonoBehaviour owner; internal object waiting; internal float resumeAt; internal int frame; }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnableCalled;

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.invokes.Add(new EngineLoop.Invocation { target = this, method = methodName, at = Time.time + time, repeat = repeatRate });
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = EngineLoop.FindMethod(GetType(), methodName, false);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { routine = routine, owner = this };
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return c;
            }
            if (EngineLoop.Step(c)) EngineLoop.coroutines.Add(c);
            return c;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 m_LocalPosition = Vector3.zero;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            if (m_Parent != null) m_Parent.children.Remove(this); else EngineLoop.roots.Remove(this);
            m_Parent = p;
            if (p != null) p.children.Add(this); else if (!gameObject.isAsset) EngineLoop.roots.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            EngineLoop.Refresh(gameObject);
        }
        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

        public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        public void SetSiblingIndex(int index)
        {
            List<Transform> list = m_Parent != null ? m_Parent.children : EngineLoop.roots;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }

        /// <summary>Finds a child by name, or a descendant by a path such as "a/b".</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.children)
                    if (!child.destroyed && child.name == part) { next = child; break; }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale
        {
            get
            {
                Vector3 p = m_Parent == null ? Vector3.one : m_Parent.lossyScale;
                return new Vector3(p.x * m_LocalScale.x, p.y * m_LocalScale.y, p.z * m_LocalScale.z);
            }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 scaled = new Vector3(point.x * m_LocalScale.x, point.y * m_LocalScale.y, point.z * m_LocalScale.z);
            Vector3 local = m_LocalRotation * scaled + m_LocalPosition;
            return m_Parent == null ? local : m_Parent.TransformPoint(local);
        }
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 v = m_Parent == null ? point : m_Parent.InverseTransformPoint(point);
            v = Quaternion.Inverse(m_LocalRotation) * (v - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir != Vector3.zero) rotation = Quaternion.LookRotation(dir);
        }
        public void Rotate(Vector3 eulers) { m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulers); }

        internal virtual void CopyTo(Transform other)
        {
            other.m_LocalPosition = m_LocalPosition;
            other.m_LocalRotation = m_LocalRotation;
            other.m_LocalScale = m_LocalScale;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        /// <summary>
        /// This stub takes the local x and y whatever the anchors; in Unity, anchoredPosition is
        /// the pivot's offset from the anchors' reference point, not the local position.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        /// <summary>
        /// This stub always centres sizeDelta on the origin; in Unity, the size of rect equals
        /// sizeDelta only when the anchors meet at one point, and its position follows the pivot.
        /// </summary>
        public Rect rect { get { return new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
        internal override void CopyTo(Transform other)
        {
            base.CopyTo(other);
            if (other is RectTransform r) r.sizeDelta = sizeDelta;
        }
    }

    /// <summary>Copies a whole hierarchy the way Instantiate does: the serialized fields, with references into the copied hierarchy pointed at the copies.</summary>
    static class Copier
    {
        internal static Object Clone(Object original, Transform parent, bool place, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, pair.Value, map);
            copy.m_Transform.m_Parent = null;
            if (parent != null)
            {
                copy.m_Transform.m_Parent = parent;
                parent.children.Add(copy.m_Transform);
            }
            else EngineLoop.roots.Add(copy.m_Transform);
            if (place)
            {
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            }
            EngineLoop.Refresh(copy);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, true, source.m_Transform is RectTransform);
            copy.m_Active = source.m_Active;
            map[source] = copy;
            map[source.m_Transform] = copy.m_Transform;
            source.m_Transform.CopyTo(copy.m_Transform);
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.m_GameObject = copy;
                copy.components.Add(d);
                map[c] = d;
            }
            foreach (Transform child in source.m_Transform.children)
            {
                if (child.destroyed) continue;
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.m_Transform.m_Parent = copy.m_Transform;
                copy.m_Transform.children.Add(childCopy.m_Transform);
            }
            copy.isAsset = false;
            return copy;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields.Of(from.GetType()))
                if (Storable(f.FieldType)) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        internal static bool Storable(Type t)
        {
            if (typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t)) return true;
            Type element = SerializedFields.ElementType(t);
            if (element != null) return Storable(element);
            return SerializedFields.IsSerializableValue(t);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
            if (value is Object o)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            if (value is UnityEventBase e) return e.CopyPersistent();
            if (value is Array array)
            {
                Array result = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) result.SetValue(CopyValue(array.GetValue(i), map), i);
                return result;
            }
            if (value is IList list)
            {
                IList result = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) result.Add(CopyValue(item, map));
                return result;
            }
            if (value.GetType().IsValueType) return value;
            object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(value.GetType());
            CopyFields(value, copy, map);
            return copy;
        }
    }

    /// <summary>The frame loop: the part of the engine that the Player drives.</summary>
    public static class EngineLoop
    {
        internal struct PendingDestroy { public Object target; public float at; }
        internal class Invocation { public MonoBehaviour target; public string method; public float at; public float repeat; }

        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<PendingDestroy> pendingDestroy = new List<PendingDestroy>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<MonoBehaviour> created = new List<MonoBehaviour>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        /// <summary>While true (the scene is being built), no Awake or OnEnable runs.</summary>
        public static bool Loading;

        /// <summary>True while a coroutine waits for a web request that has not answered yet.</summary>
        public static bool WaitingForWeb { get { return coroutines.Exists(c => c.waiting is WWW w && !w.isDone); } }

        /// <summary>Number of frames run so far.</summary>
        public static int FrameCount;

        /// <summary>Makes an object that lives as an asset (a prefab): not in the scene and given no callbacks.</summary>
        public static GameObject Asset(string name, params Type[] components)
        {
            GameObject go = new GameObject(name, true, Array.IndexOf(components, typeof(RectTransform)) >= 0);
            foreach (Type t in components)
                if (t != typeof(RectTransform) && t != typeof(Transform)) go.Attach(t);
            return go;
        }

        /// <summary>Ends the building of a scene: Awake and OnEnable in the order the components were made, as a script execution order would set it.</summary>
        public static void BeginLoad() { Loading = true; }
        public static void EndLoad()
        {
            Loading = false;
            foreach (MonoBehaviour b in created.ToArray())
            {
                if (b.destroyed || !b.gameObject.InScene || !b.gameObject.activeInHierarchy) continue;
                if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
                if (!b.destroyed && b.enabled && !b.onEnableCalled) { b.onEnableCalled = true; Call(b, "OnEnable"); }
            }
            created.Clear();
            foreach (Transform root in roots.ToArray()) Refresh(root.gameObject);
        }

        /// <summary>The scene's root objects, in order.</summary>
        public static IEnumerable<GameObject> Roots()
        {
            foreach (Transform t in roots.ToArray()) if (!t.destroyed) yield return t.gameObject;
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in Roots()) AddTree(root, list);
            return list;
        }
        static void AddTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.m_Transform.children.ToArray()) if (!child.destroyed) AddTree(child.gameObject, list);
        }

        /// <summary>Runs one frame of dt seconds: Start, FixedUpdate, Update, Invoke and coroutines, then the frame's destroys.</summary>
        public static void Frame(float dt)
        {
            Time.Advance(dt);
            FrameCount++;
            List<MonoBehaviour> live = LiveBehaviours();
            foreach (MonoBehaviour b in live)
                if (!b.started && IsLive(b)) { b.started = true; Call(b, "Start"); }
            // This stub runs FixedUpdate exactly once per frame whatever dt is; Unity runs it once
            // per fixed timestep, so at the default 0.02 s step, 60 frames of 1/60 s give about 50
            // calls.
            foreach (MonoBehaviour b in live) if (b.started && IsLive(b)) Call(b, "FixedUpdate");
            foreach (MonoBehaviour b in live) if (b.started && IsLive(b)) Call(b, "Update");
            RunInvokes();
            RunCoroutines();
            foreach (MonoBehaviour b in live) if (b.started && IsLive(b)) Call(b, "LateUpdate");
            for (int i = 0; i < pendingDestroy.Count; i++)
            {
                if (pendingDestroy[i].at > Time.time) continue;
                Object target = pendingDestroy[i].target;
                pendingDestroy.RemoveAt(i--);
                DestroyNow(target);
            }
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in SceneObjects())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && IsLive(b)) list.Add(b);
            return list;
        }
        static bool IsLive(MonoBehaviour b) { return !b.destroyed && b.onEnableCalled; }

        static void RunInvokes()
        {
            foreach (Invocation inv in invokes.ToArray())
            {
                if (inv.at > Time.time || !invokes.Contains(inv)) continue;
                if (inv.target.destroyed) { invokes.Remove(inv); continue; }
                if (inv.repeat >= 0) inv.at += Math.Max(inv.repeat, 0.0001f); else invokes.Remove(inv);
                MethodInfo m = FindMethod(inv.target.GetType(), inv.method, false);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.target.GetType().Name + "." + inv.method + " couldn't be called.");
                else Call(inv.target, m, null);
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!coroutines.Contains(c)) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                // In this stub, any yielded value other than WaitForSeconds or an unfinished WWW
                // resumes on the next frame, a yielded Coroutine included; Unity waits for a
                // yielded Coroutine to finish.
                if (c.frame == FrameCount || (c.waiting is WaitForSeconds && Time.time < c.resumeAt)) continue;
                if (c.waiting is WWW w && !w.isDone) continue;
                if (!Step(c)) coroutines.Remove(c);
            }
        }

        /// <summary>Runs a coroutine to its next yield; false when it has ended.</summary>
        internal static bool Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { LogException(e); return false; }
            if (!more) return false;
            c.frame = FrameCount;
            c.waiting = c.routine.Current;
            if (c.waiting is WaitForSeconds wait) c.resumeAt = Time.time + wait.seconds;
            return true;
        }

        /// <summary>Brings the life cycle of an object's tree up to date: Awake, OnEnable, OnDisable.</summary>
        internal static void Refresh(GameObject go)
        {
            if (Loading || !go.InScene) return;
            bool active = go.activeInHierarchy;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour b) || b.destroyed) continue;
                if (active && !b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
                if (b.destroyed || go.destroyed) return;
                bool shouldBeEnabled = active && b.enabled && go.activeInHierarchy;
                if (shouldBeEnabled && !b.onEnableCalled) { b.onEnableCalled = true; Call(b, "OnEnable"); }
                else if (!shouldBeEnabled && b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable"); }
            }
            foreach (Transform child in go.m_Transform.children.ToArray())
                if (!child.destroyed) Refresh(child.gameObject);
        }

        /// <summary>
        /// Given a Transform, this stub destroys its whole GameObject; Unity refuses to destroy a
        /// Transform and logs an error.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.m_Transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyComponent(c);
                Transform t = go.m_Transform;
                if (t.m_Parent != null) t.m_Parent.children.Remove(t); else roots.Remove(t);
                go.destroyed = true;
            }
            else if (obj is Transform tr) DestroyNow(tr.gameObject);
            else if (obj is Component comp)
            {
                DestroyComponent(comp);
                comp.gameObject.components.Remove(comp);
            }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b)
            {
                if (b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable"); }
                if (b.awoken) Call(b, "OnDestroy");
                invokes.RemoveAll(i => i.target == b);
                coroutines.RemoveAll(co => co.owner == b);
            }
            c.destroyed = true;
        }

        /// <summary>Finds a method by name on a type or its bases, public or not, with no parameter (or one when withArgument).</summary>
        internal static MethodInfo FindMethod(Type type, string name, bool withArgument)
        {
            (Type, string, bool) key = (type, name, withArgument);
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    int count = m.GetParameters().Length;
                    if (count == 0 || (withArgument && count == 1)) { found = m; break; }
                }
                if (found != null) break;
            }
            methods[key] = found;
            return found;
        }

        internal static object ConvertArg(object value, Type to)
        {
            if (value == null || to.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, to, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// In this stub, a message method returning IEnumerator, such as an IEnumerator Start, is
        /// called and its iterator dropped, so none of its body runs; Unity runs such a Start as a
        /// coroutine.
        /// </summary>
        static void Call(MonoBehaviour b, string name)
        {
            MethodInfo m = FindMethod(b.GetType(), name, false);
            if (m != null && m.GetParameters().Length == 0) Call(b, m, null);
        }

        /// <summary>Calls a script method; an exception is printed and the frame goes on, as the engine does.</summary>
        internal static void Call(object target, MethodInfo m, object[] args)
        {
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        internal static void LogException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string where = e.StackTrace == null ? string.Empty : e.StackTrace.Split('\n')[0].Trim();
            Debug.LogError("Exception " + e.GetType().Name + ": " + e.Message + " " + where);
        }
    }
}
