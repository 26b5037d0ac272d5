// A plain stand-in for Unity's engine runtime, written for this game; not the engine.
// Objects, GameObjects, components, prefabs and Instantiate, the messages sent by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object u ? this == u : IsNull(this) && o == null; }
        public override int GetHashCode() { return base.GetHashCode(); }

        // Destroy takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) Scene.toDestroy.Add(obj);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only GameObjects and components can be copied here; any other Object throws
            // InvalidCastException, whereas Unity also instantiates assets such as materials.
            GameObject source = original is Component c ? c.gameObject : (GameObject)original;
            GameObject copy = source.CloneObject();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component comp in copy.components.ToArray()) Scene.Awake(comp);
            if (original is Component) return copy.components[source.components.IndexOf((Component)original)];
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool isActive = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Scene.objects.Add(this);
        }

        /// <summary>
        /// Setting this only flips the flag: no OnEnable or OnDisable is sent and no script is
        /// woken, unlike Unity.
        /// </summary>
        public bool active { get { return isActive; } set { isActive = value; } }
        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        /// <summary>
        /// No Awake is sent here, unlike Unity, which wakes a script as soon as it is added to an
        /// active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.owner = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        internal bool Live { get { return isActive && !destroyed; } }

        public static GameObject Find(string name)
        {
            foreach (GameObject g in Scene.objects) if (g.Live && g.name == name) return g;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null in this stub, unlike Unity, which throws.
            foreach (GameObject g in Scene.objects) if (g.Live && g.tag == tag) return g;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Scene.objects.FindAll(g => g.Live && g.tag == tag).ToArray();
        }

        // Copies the object and its components; fields that pointed at the original or its
        // components point at the copy's own.
        internal GameObject CloneObject()
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.tag = tag;
            copy.layer = layer;
            copy.components.Clear();
            var map = new Dictionary<object, object> { { this, copy } };
            foreach (Component c in components)
            {
                Component cc = c.Copy();
                cc.owner = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Component cc in copy.components)
                for (Type t = cc.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(cc);
                        if (v is Array a)
                        {
                            a = (Array)a.Clone();
                            for (int i = 0; i < a.Length; i++)
                                if (a.GetValue(i) != null && map.TryGetValue(a.GetValue(i), out object m)) a.SetValue(m, i);
                            f.SetValue(cc, a);
                        }
                        else if (v != null && map.TryGetValue(v, out object mapped)) f.SetValue(cc, mapped);
                    }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken, started;

        public override string name { get { return owner.name; } set { owner.name = value; } }
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public Rigidbody rigidbody { get { return owner.rigidbody; } }
        public Collider collider { get { return owner.collider; } }
        public Animation animation { get { return owner.animation; } }
        public GUITexture guiTexture { get { return owner.guiTexture; } }
        public Renderer renderer { get { return owner.renderer; } }

        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

        internal virtual Component Copy()
        {
            // Every field is copied, private and unserialized ones included, whereas Unity's
            // Instantiate copies only serialized fields.
            Component c = (Component)MemberwiseClone();
            c.awoken = c.started = false;
            return c;
        }
    }

    public class Behaviour : Component { }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal double resumeAt;
        internal bool done;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, body = routine };
            Scene.routines.Add(co);
            Scene.Advance(co);
            return co;
        }
        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Scene.Send(this, methodName, false));
        }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class ExecuteInEditMode : Attribute { }

    public sealed class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The scene's objects, the messages sent by name, and the coroutines.
    static class Scene
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static double clock;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name) { found = m; break; }
            return methods[(type, name)] = found;
        }

        // Calls the named message if the component has it; an IEnumerator result runs as a coroutine
        // when asCoroutine. An exception is logged and the frame goes on, as in the engine.
        internal static object Send(Component c, string name, bool asCoroutine, params object[] args)
        {
            MethodInfo m = Find(c.GetType(), name);
            if (m == null || m.GetParameters().Length != args.Length) return null;
            try
            {
                object r = m.Invoke(c, args);
                if (asCoroutine && r is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e);
                return r;
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine("Exception in " + c.GetType().Name + "." + name + ": " + ex.InnerException);
                return null;
            }
        }

        internal static void Awake(Component c)
        {
            if (c.awoken || !c.owner.Live) return;
            c.awoken = true;
            if (c is MonoBehaviour) Send(c, "Awake", true);
        }

        internal static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.body.MoveNext(); }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Exception in coroutine of " + co.owner.GetType().Name + ": " + ex);
                more = false;
            }
            if (!more) { co.done = true; return; }
            // Any yielded value other than WaitForSeconds only waits a frame, so yielding a
            // started Coroutine does not wait for it to finish, as it does in Unity.
            co.resumeAt = co.body.Current is WaitForSeconds w ? clock + w.seconds - 1e-6 : clock;
        }

        // Each live MonoBehaviour that has started gets the message.
        internal static void Broadcast(string name, params object[] args)
        {
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour && c.started && !c.destroyed && g.Live) Send(c, name, false, args);
        }

        internal static void RunCoroutines()
        {
            foreach (Coroutine co in routines.ToArray())
                if (!co.done && co.owner.owner.Live && !co.owner.destroyed && clock >= co.resumeAt) Advance(co);
            routines.RemoveAll(co => co.done);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            List<Component> comps = obj is GameObject g ? g.components : new List<Component> { (Component)obj };
            foreach (Component c in comps.ToArray())
                if (c.awoken && c is MonoBehaviour) Send(c, "OnDestroy", false);
            foreach (Component c in comps) c.destroyed = true;
            obj.destroyed = true;
            if (obj is GameObject go) objects.Remove(go);
            else ((Component)obj).owner.components.Remove((Component)obj);
            routines.RemoveAll(co => co.owner.destroyed);
        }
    }
}
