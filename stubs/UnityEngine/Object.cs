// Stand-in for Unity's engine: UnityEngine.Object, the base of every engine object: identity,
// Unity's null for destroyed objects, Instantiate, Destroy, DontDestroyOnLoad, FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        [NonSerialized] internal int m_instanceId;
        [NonSerialized] internal bool m_destroyed;
        [NonSerialized] internal string m_name = "";

        public Object() { m_instanceId = Interlocked.Increment(ref s_nextId); }

        public virtual string name { get => m_name; set => m_name = value; }

        internal static bool IsNull(Object o) => (object)o == null || o.m_destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object exists) => !IsNull(exists);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && m_destroyed;
        public override int GetHashCode() => m_instanceId;
        public override string ToString() => m_destroyed ? "null" : name + " (" + GetType().FullName + ")";

        // Carries out a destroy; GameObject and Component send their messages first.
        internal virtual void DestroyNow() { m_destroyed = true; }

        // The copy that Instantiate makes of an object outside the scene (an asset).
        internal virtual Object CloneObject()
        {
            var o = (Object)MemberwiseClone();
            o.m_instanceId = Interlocked.Increment(ref s_nextId);
            return o;
        }

        public static void Destroy(Object obj, float t = 0f) { if (!IsNull(obj)) Engine.ScheduleDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (IsNull(go)) return;
            if (go.transform.parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            go.m_dontDestroyOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in Engine.gameObjects)
            {
                if (go.m_destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (var c in go.m_components)
                    if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public static Object Instantiate(Object original) => Clone(original, null, false, false);
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        // Clones a GameObject with its children and components. Fields are copied as Unity's
        // serializer would (public or [SerializeField] fields of the game's types, every field of
        // the stand-in's own types), and references into the original hierarchy point at the copy.
        static Object Clone(Object original, Transform parent, bool worldStays, bool setParent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                var o = original.CloneObject();
                o.m_name = original.name + "(Clone)";
                return o;
            }
            var map = new Dictionary<Object, Object>();
            GameObject go = GameObject.CloneTree(src, null, map);
            go.m_name = src.name + "(Clone)";
            foreach (var kv in map)
                if (kv.Key is Component sc) CopyFields(sc, kv.Value, map, 0);
            Transform st = src.transform, t = go.transform;
            if (!setParent || worldStays)
            {
                t.m_localPosition = st.position;
                t.m_localRotation = st.rotation;
                if (setParent) t.m_localScale = st.lossyScale;
            }
            if (setParent && !IsNull(parent)) t.SetParent(parent, worldStays);
            go.RefreshTree();
            return original is Component c ? map[c] : go;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(all))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    object v = f.GetValue(src);
                    if (!engine && v != null && !Serializable(v.GetType())) continue;
                    f.SetValue(dst, Remap(v, map, depth));
                }
            }
        }

        /// <summary>
        /// Any array passes here, including jagged and multidimensional ones, which Unity's
        /// serializer does not copy.
        /// </summary>
        static bool Serializable(Type t) =>
            t.IsValueType || t == typeof(string) || t.IsArray || typeof(Object).IsAssignableFrom(t) ||
            t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) || t.IsDefined(typeof(SerializableAttribute), false);

        static object Remap(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                // A null field stays null in the copy, while Unity's serializer gives a null field
                // of a [Serializable] class type a new instance.
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Array a:
                    var b = (Array)a.Clone();
                    if (!a.GetType().GetElementType().IsValueType)
                        for (int i = 0; i < b.Length; i++) b.SetValue(Remap(a.GetValue(i), map, depth), i);
                    return b;
            }
            Type t = v.GetType();
            if (t.IsValueType) return v;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var l = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) l.Add(Remap(e, map, depth));
                return l;
            }
            // Below depth 7 a [Serializable] object gets its own copy. From depth 7 on, the copy
            // shares the same object with the original. Unity's serializer copies nested classes
            // down to a limit of 10 levels.
            if (depth < 7 && t.IsDefined(typeof(SerializableAttribute), false) && !(v is Delegate) &&
                t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object n = Activator.CreateInstance(t, true);
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            return v;
        }
    }
}
