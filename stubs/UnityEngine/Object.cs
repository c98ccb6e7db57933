// Stand-in of the Unity engine: the base Object, with Destroy, Instantiate and the object lists.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        private static long nextSerial;
        private static readonly Dictionary<Type, FieldInfo[]> objectFields = new Dictionary<Type, FieldInfo[]>();

        private string m_name = "";
        internal bool destroyed;
        // Creation order, used where Unity would pick "the newest".
        internal long serial;

        public Object()
        {
            serial = Interlocked.Increment(ref nextSerial);
            Time.Touch();
        }

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // A destroyed object compares equal to null, as in Unity.
        private static bool Same(Object a, Object b)
        {
            bool aNull = (object)a == null;
            bool bNull = (object)b == null;
            if (aNull && bNull) return true;
            if (aNull) return b.destroyed;
            if (bNull) return a.destroyed;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object a, Object b)
        {
            return Same(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !Same(a, b);
        }

        public static implicit operator bool(Object o)
        {
            return !Same(o, null);
        }

        // Immediate: a GameObject goes with its children and components; a Component leaves its GameObject.
        public static void Destroy(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null)
            {
                go.transform.DetachFromParent();
                go.DestroyTree();
            }
            else if (comp is Transform)
            {
                Debug.LogError("Destroying the Transform component is not allowed; destroy the GameObject instead.");
            }
            else if (comp != null)
            {
                if (comp.gameObject != null) comp.gameObject.components.Remove(comp);
                comp.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        public static Object Instantiate(Object original)
        {
            if ((object)original == null || original.destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go != null || comp != null)
            {
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                GameObject clone = CloneRoot(go != null ? go : comp.gameObject, map);
                return go != null ? (Object)clone : map[comp];
            }
            Material mat = original as Material;
            Object copy = mat != null ? new Material(mat) : (Object)original.MemberwiseClone();
            copy.destroyed = false;
            copy.serial = Interlocked.Increment(ref nextSerial);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        // Deep copy of a hierarchy as a live root; references inside it are re-pointed at the clones.
        private static GameObject CloneRoot(GameObject original, Dictionary<Object, Object> map)
        {
            List<MonoBehaviour> woken = new List<MonoBehaviour>();
            GameObject clone = CloneTree(original, map, woken);
            clone.name = original.name + "(Clone)";
            clone.transform.localPosition = original.transform.position;
            foreach (Object o in map.Values)
            {
                if (o is Component && !(o is Transform)) Repoint(o, map);
            }
            foreach (MonoBehaviour mb in woken)
            {
                if (!mb.destroyed) mb.CallMagic(mb.Magic.awake);
            }
            return clone;
        }

        private static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<MonoBehaviour> woken)
        {
            GameObject dst = new GameObject(src.name);
            dst.activeSelfField = src.activeSelfField;
            dst.layer = src.layer;
            dst.transform.localPosition = src.transform.localPosition;
            map[src] = dst;
            map[src.transform] = dst.transform;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component cc = (Component)c.MemberwiseClone();
                cc.serial = Interlocked.Increment(ref nextSerial);
                cc.gameObject = dst;
                cc.OnCloned();
                dst.components.Add(cc);
                map[c] = cc;
                MonoBehaviour mb = cc as MonoBehaviour;
                if (mb != null) woken.Add(mb);
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject childClone = CloneTree(child.gameObject, map, woken);
                childClone.transform.AttachTo(dst.transform);
            }
            return dst;
        }

        // Fields holding engine objects of the original hierarchy now point at their clones.
        private static void Repoint(Object clone, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in ObjectFields(clone.GetType()))
            {
                Object value = f.GetValue(clone) as Object;
                Object mapped;
                if ((object)value != null && map.TryGetValue(value, out mapped)) f.SetValue(clone, mapped);
            }
        }

        private static FieldInfo[] ObjectFields(Type type)
        {
            lock (objectFields)
            {
                FieldInfo[] found;
                if (objectFields.TryGetValue(type, out found)) return found;
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (typeof(Object).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(object)) list.Add(f);
                    }
                }
                found = list.ToArray();
                objectFields[type] = found;
                return found;
            }
        }

        // For a component, its GameObject's root is kept.
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        // Live objects of type T on GameObjects that are active in the hierarchy.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (Object o in FindLive(typeof(T))) found.Add((T)o);
            return found.ToArray();
        }

        private static List<Object> FindLive(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.LiveSnapshot())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components.ToArray())
                {
                    if (type.IsInstanceOfType(c)) found.Add(c);
                }
            }
            return found;
        }
    }
}
