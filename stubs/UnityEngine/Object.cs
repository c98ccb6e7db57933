// Stand-in of the Unity engine: the base Object, with Destroy, Instantiate and the object lists.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        private static long nextSerial;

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

        // Immediate: a GameObject goes with its children and components; a Component leaves its GameObject.
        public static void Destroy(Object obj)
        {
            // Unity defers the actual destruction to the end of the current frame. Here the object
            // is marked destroyed at once, so it compares equal to null as soon as this returns.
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

        // A deep copy of a GameObject's hierarchy as a live root.
        public static Object Instantiate(Object original)
        {
            if ((object)original == null || original.destroyed)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            // Unity clones any Object, and for a component it copies the whole GameObject and
            // returns the copied component. This cast makes anything but a GameObject throw
            // InvalidCastException instead.
            GameObject go = (GameObject)original;
            GameObject clone = CloneTree(go);
            clone.name = go.name + "(Clone)";
            clone.transform.localPosition = go.transform.position;
            return clone;
        }

        private static GameObject CloneTree(GameObject src)
        {
            GameObject dst = new GameObject(src.name);
            dst.activeSelfField = src.activeSelfField;
            dst.layer = src.layer;
            dst.transform.localPosition = src.transform.localPosition;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component cc = (Component)c.MemberwiseClone();
                cc.serial = Interlocked.Increment(ref nextSerial);
                cc.gameObject = dst;
                cc.OnCloned();
                dst.components.Add(cc);
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject childClone = CloneTree(child.gameObject);
                childClone.transform.AttachTo(dst.transform);
            }
            return dst;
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
