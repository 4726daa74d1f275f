// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour,
// the scene (every live GameObject), scene references filled by name, and the component lifecycle messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum Space { Self }
    public enum PrimitiveType { Sphere, Cylinder, Cube }

    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        internal bool destroyed;
        string objName = "";

        public virtual string name { get => objName; set => objName = value; }

        static bool Dead(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => o is Object ob ? this == ob : o is null && destroyed;
        public override int GetHashCode() => id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>
        /// The object goes at once and no OnDisable or OnDestroy is sent; Unity delays the
        /// destruction until after the current Update loop and calls those messages.
        /// </summary>
        public static void Destroy(Object o) { if (!Dead(o)) o.DestroyNow(); }
        internal virtual void DestroyNow() { destroyed = true; }

        /// <summary>
        /// Only components are searched, so asking for typeof(GameObject) gives nothing here, while
        /// Unity returns the active GameObjects.
        /// </summary>
        public static Object FindObjectOfType(Type t) => FindObjectsOfType(t).FirstOrDefault();
        // Components on active objects (enabled or not), in the order they were added.
        public static Object[] FindObjectsOfType(Type t) =>
            Scene.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(c => t.IsInstanceOfType(c)).ToArray<Object>();
        public static Object[] FindObjectsOfType(Type t, bool includeInactive) => !includeInactive ? FindObjectsOfType(t) :
            Scene.objects.SelectMany(g => g.components).Where(c => t.IsInstanceOfType(c)).ToArray<Object>();
    }

    // The loaded scene: every live GameObject in creation order.
    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        // Fills the null public fields of a program's script with the scene objects of their names.
        internal static void FillReferences(Component c)
        {
            Type type = c.GetType();
            if (type.Assembly == typeof(Object).Assembly) return;
            for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic || f.IsInitOnly) continue;
                    Type ft = f.FieldType;
                    if (!typeof(Object).IsAssignableFrom(ft) || (f.GetValue(c) is Object cur && cur)) continue;
                    object v = typeof(Component).IsAssignableFrom(ft) && ft != typeof(Transform) ? c.gameObject.GetComponent(ft) : null;   // a sibling first (the table on its panel)
                    v ??= SceneObject(f.Name, ft);
                    if (v != null) f.SetValue(c, v);
                }
        }

        static Object SceneObject(string name, Type ft)
        {
            if (typeof(GameObject) == ft || typeof(Component).IsAssignableFrom(ft))
            {
                GameObject g = GameObject.Find(name) ?? objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
                if (ft == typeof(GameObject)) return g;
                Component comp = g.GetComponent(ft);
                if (comp == null && !ft.IsAbstract) comp = g.AddComponent(ft);
                return comp;
            }
            if (ft.IsAbstract) return null;
            Object o = (Object)Activator.CreateInstance(ft, true);
            o.name = name;
            return o;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Scene.objects.Add(this);
            var t = new Transform { gameObject = this };
            components.Add(t);
            foreach (Type ty in types) AddComponent(ty);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            // Only the change from inactive to active sends messages; switching an object off
            // sends no OnDisable to its behaviours, which Unity does for each enabled one.
            if (!before && activeInHierarchy) Activate();
        }

        // The object became active in the hierarchy: Awake (first time) and OnEnable on its enabled behaviours, children too.
        internal void Activate()
        {
            foreach (Component c in components.ToArray()) if (c is Behaviour b) b.Activated();
            foreach (Transform ch in transform.children.ToArray()) if (ch.gameObject.active) ch.gameObject.Activate();
        }

        internal override void DestroyNow()
        {
            foreach (Transform ch in transform.children.ToArray()) ch.gameObject.DestroyNow();
            foreach (Component c in components) c.destroyed = true;
            transform.parentT?.children.Remove(transform);
            Scene.objects.Remove(this);
            destroyed = true;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type t)
        {
            Component c = (Component)Activator.CreateInstance(t, true);
            c.gameObject = this;
            components.Add(c);
            // Null public fields that hold engine objects are filled from the scene by name here;
            // a component added at run time in Unity keeps such fields null.
            Scene.FillReferences(c);
            if (c is Behaviour b && activeInHierarchy) b.Activated();
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type t) => components.FirstOrDefault(c => !c.destroyed && t.IsInstanceOfType(c));
        public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        // As Unity: the object it is called on is searched, active or not; below it the active children (all of them
        // with includeInactive), so an inactive button's label is found.
        public Component GetComponentInChildren(Type t, bool includeInactive = false)
        {
            Component c = GetComponent(t);
            if (c != null) return c;
            foreach (Transform ch in transform.children)
                if ((includeInactive || ch.gameObject.activeSelf) && (c = ch.gameObject.GetComponentInChildren(t, includeInactive)) != null) return c;
            return null;
        }

        // Active objects only.
        public static GameObject Find(string name)
        {
            // A name with '/' in it is matched as a whole name here, not as a path of parent and
            // child names as GameObject.Find does in Unity.
            foreach (GameObject g in Scene.objects) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var g = new GameObject(type.ToString());
            g.AddComponent<MeshFilter>().mesh.name = type.ToString();
            g.AddComponent<MeshRenderer>();
            if (type == PrimitiveType.Sphere) g.AddComponent<SphereCollider>();
            else if (type == PrimitiveType.Cylinder) g.AddComponent<CapsuleCollider>();
            else g.AddComponent<BoxCollider>();
            return g;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => gameObject.GetComponentInChildren<T>(includeInactive);
        internal override void DestroyNow()
        {
            // Destroying a Transform takes its whole GameObject with it in this stub; Unity
            // refuses to destroy a Transform component and logs an error instead.
            if (this is Transform) { gameObject.DestroyNow(); return; }
            gameObject.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true, awoken, started;
        public bool enabled
        {
            get => enabledField;
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                // Turning a behaviour off sends nothing here, where Unity calls OnDisable on it if
                // its object is active.
                if (!value || !awoken || !gameObject.activeInHierarchy) return;
                Send(this, "OnEnable");
            }
        }

        internal void Activated()
        {
            if (destroyed) return;
            if (!awoken) { awoken = true; Send(this, "Awake"); }
            if (enabledField && !destroyed && gameObject.activeInHierarchy) Send(this, "OnEnable");
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo Method(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out MethodInfo m)) return m;
            for (Type ty = t; ty != null && m == null; ty = ty.BaseType)
                m = ty.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                      .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0);
            return methods[(t, name)] = m;
        }
        // Calls a message method (private too) if the behaviour has one.
        internal static void Send(Behaviour b, string name) => Call(b, Method(b.GetType(), name));
        internal static void Call(Behaviour b, MethodInfo m)
        {
            if (m == null) return;
            try { m.Invoke(b, null); }
            catch (TargetInvocationException ex) { Report(ex.InnerException); }
        }
        // As Unity, an exception in a message is logged and the loop goes on.
        internal static void Report(Exception ex)
        {
            PlayerLoop.errors.Add(ex);
            Console.Error.WriteLine(ex);
        }
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            Vector3 pos = position; Quaternion rot = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            if (!wasActive && gameObject.activeInHierarchy) gameObject.Activate();
        }
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
            set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
        public Vector3 right { get => rotation * Vector3.right; }
        public Vector3 up { get => rotation * Vector3.up; }
        public Vector3 forward { get => rotation * Vector3.forward; }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentT == null ? v : parentT.TransformPoint(v);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (parentT != null) p = parentT.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(localRotation) * (p - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }
        public Vector3 TransformDirection(Vector3 d) => rotation * d;

        public void Translate(Vector3 t, Space relativeTo = Space.Self) => position += TransformDirection(t);
        public void Translate(float x, float y, float z, Space relativeTo = Space.Self) => Translate(new Vector3(x, y, z), relativeTo);
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }
}
