// Stand-in for Unity's engine: UnityEngine.GameObject: components, activation, tag, layer, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal Transform m_transform;
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_dontDestroyOnLoad;
        bool m_dying;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var t in components) AddComponent(t);
        }
        GameObject(string name, bool withTransform)
        {
            m_name = name ?? "";
            Engine.gameObjects.Add(this);
            if (withTransform) AttachTransform(new Transform(), null);
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is kept here, where Unity throws a UnityException when the tag is not defined
        /// in the Tag Manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is kept here, where Unity logs an error for a layer outside 0 to 31.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// This is a plain string comparison, so an undefined tag just gives false here, where
        /// Unity reports an error for a tag that is not defined.
        /// </summary>
        public bool CompareTag(string tag) => this.tag == tag;

        public bool activeSelf => m_activeSelf;
        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed) return false;
                for (Transform t = m_transform; t != null; t = t.m_parent)
                    if (!t.m_gameObject.m_activeSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            m_activeSelf = value;
            RefreshTree();
        }

        // Brings every behaviour below this object in line with its active state: Awake on first
        // activation, OnEnable / OnDisable as it turns on or off.
        internal void RefreshTree()
        {
            if (m_destroyed) return;
            foreach (var c in m_components.ToArray())
                if (c is Behaviour b) b.Refresh();
            foreach (var ch in m_transform.m_children.ToArray())
                if (ch.m_parent == m_transform) ch.m_gameObject.RefreshTree();
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rooted = name[0] == '/';
            string[] parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            foreach (var go in Engine.gameObjects)
            {
                if (go.m_destroyed || go.m_name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
                Transform t = go.m_transform;
                int i = parts.Length - 1;
                for (; i >= 0 && t != null && t.m_gameObject.m_name == parts[i]; i--) t = t.m_parent;
                if (i < 0 && (!rooted || t == null)) return go;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            if (m_destroyed) throw new MissingReferenceException("The GameObject has been destroyed but you are still trying to access it.");
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType)) return ReplaceTransform(componentType);
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in rc.types)
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (c is Behaviour b) b.Refresh();
            return c;
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is Behaviour b) Engine.behaviours.Add(b);
        }

        internal void AttachTransform(Transform t, Transform parent)
        {
            t.m_gameObject = this;
            m_components.Insert(0, t);
            m_transform = t;
            t.m_parent = parent;
            t.Siblings().Add(t);
        }

        // A RectTransform takes the place of the plain Transform, keeping parent, children and place.
        Component ReplaceTransform(Type type)
        {
            Transform old = m_transform;
            if (type.IsInstanceOfType(old)) return old;
            var t = (Transform)Activator.CreateInstance(type, true);
            t.m_localPosition = old.m_localPosition;
            t.m_localRotation = old.m_localRotation;
            t.m_localScale = old.m_localScale;
            t.m_gameObject = this;
            t.m_parent = old.m_parent;
            var sib = old.Siblings();
            sib[sib.IndexOf(old)] = t;
            t.m_children = old.m_children;
            foreach (var ch in t.m_children) ch.m_parent = t;
            old.m_children = new List<Transform>();
            old.m_parent = null;
            old.m_destroyed = true;
            m_components[0] = t;
            m_transform = t;
            return t;
        }

        // Builds the copy of a hierarchy for Instantiate: new components, no messages yet.
        internal static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.m_name, false) { m_activeSelf = src.m_activeSelf, tag = src.tag, layer = src.layer };
            map[src] = go;
            foreach (var c in src.m_components)
            {
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                map[c] = nc;
                if (nc is Transform t) go.AttachTransform(t, parent);
                else go.Attach(nc);
            }
            foreach (var ch in src.m_transform.m_children) CloneTree(ch.m_gameObject, go.m_transform, map);
            return go;
        }

        /// <summary>Calls the method of that name on every behaviour of this object that has one.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var c in m_components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                foreach (var m in c.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                {
                    if (m.Name != methodName || m.GetParameters().Length > 1) continue;
                    m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null);
                    received = true;
                    break;
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public T GetComponent<T>() { foreach (var c in m_components) if (c is T t) return t; return default; }
        public Component GetComponent(Type type) { foreach (var c in m_components) if (type.IsInstanceOfType(c)) return c; return null; }
        public T[] GetComponents<T>() { var l = new List<T>(); foreach (var c in m_components) if (c is T t) l.Add(t); return l.ToArray(); }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            var l = new List<T>(); Collect(l, includeInactive, true); return l.Count > 0 ? l[0] : default;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var l = new List<T>(); Collect(l, includeInactive, false); return l.ToArray();
        }

        // Depth first, this object first; objects inactive in the hierarchy only when asked for.
        bool Collect<T>(List<T> into, bool includeInactive, bool first, Type type = null)
        {
            if (includeInactive || activeInHierarchy)
                foreach (var c in m_components)
                    if (c is T t && (type == null || type.IsInstanceOfType(c))) { into.Add(t); if (first) return true; }
            foreach (var ch in m_transform.m_children)
                if (ch.m_gameObject.Collect(into, includeInactive, first, type) && first) return true;
            return into.Count > 0;
        }

        // Destroys the object with its children and components: OnDisable, then OnDestroy, then gone.
        internal override void DestroyNow()
        {
            if (m_destroyed || m_dying) return;
            m_dying = true;
            var tree = new List<GameObject>();
            Gather(tree);
            foreach (var go in tree)
                foreach (var c in go.m_components)
                    if (c is Behaviour b) b.TurnOff();
            foreach (var go in tree)
                foreach (var c in go.m_components.ToArray())
                    if (c is Behaviour b && b.m_awoken && !b.m_destroyed) Engine.Send(b, Engine.Msg.OnDestroy);
            if (m_destroyed) return;
            m_transform.Siblings().Remove(m_transform);
            m_transform.m_parent = null;
            foreach (var go in tree)
            {
                go.m_destroyed = true;
                foreach (var c in go.m_components) c.m_destroyed = true;
                Engine.gameObjects.Remove(go);
            }
        }

        void Gather(List<GameObject> into)
        {
            into.Add(this);
            foreach (var ch in m_transform.m_children) ch.m_gameObject.Gather(into);
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
