// Stand-in of the Unity engine: GameObject, Component, Behaviour and Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Live scene objects in creation order; assets (prefabs, bundle assets) are not in it.
        private static readonly List<GameObject> live = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool keepOnLoad;
        internal bool isAsset;
        private readonly Transform m_transform;

        public int layer;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            m_transform = new Transform();
            m_transform.gameObject = this;
            components.Add(m_transform);
            if (!asset) live.Add(this);
        }

        internal static GameObject[] LiveSnapshot()
        {
            return live.ToArray();
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        // Legacy Unity 4 name for activeSelf.
        public bool active
        {
            get { return activeSelf; }
            set { SetActive(value); }
        }

        public bool activeSelf
        {
            get { return activeSelfField; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfField) return false;
                Transform p = m_transform.parent;
                return (object)p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            // Unity also calls OnEnable or OnDisable on the object's behaviours when its activity
            // changes; this stub only stores the flag.
            activeSelfField = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // A MonoBehaviour gets its Awake at once.
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            // Unity follows Awake with OnEnable when the object is active; this stub calls only
            // Awake.
            if (mb != null) mb.CallMagic(mb.Magic.awake);
            return c;
        }

        internal void DestroyTree()
        {
            destroyed = true;
            live.Remove(this);
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in m_transform.children.ToArray()) child.gameObject.DestroyTree();
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectField;

        public GameObject gameObject
        {
            get { return gameObjectField; }
            internal set { gameObjectField = value; }
        }

        public Transform transform
        {
            get { return gameObjectField == null ? null : gameObjectField.transform; }
        }

        public Renderer renderer
        {
            get { return gameObjectField == null ? null : gameObjectField.renderer; }
        }

        // The name is the GameObject's.
        public override string name
        {
            get { return (object)gameObjectField == null ? base.name : gameObjectField.name; }
            set
            {
                if ((object)gameObjectField == null) base.name = value;
                else gameObjectField.name = value;
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObjectField.GetComponent<T>();
        }

        // Called on a fresh clone made by Instantiate, to drop per-instance state.
        internal virtual void OnCloned()
        {
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here; in Unity, enabled is a property whose change calls OnEnable or
        /// OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform m_parent;

        // Position relative to the parent (no rotation or scale in this stand-in).
        public Vector3 localPosition;

        internal Transform()
        {
        }

        public Vector3 position
        {
            get { return (object)m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = (object)m_parent == null ? value : value - m_parent.position; }
        }

        // Setting keeps the world position, as Unity 4 does; null makes it a root.
        public Transform parent
        {
            get { return m_parent; }
            set
            {
                if (ReferenceEquals(value, m_parent)) return;
                Vector3 world = position;
                DetachFromParent();
                if ((object)value != null) AttachTo(value);
                position = world;
            }
        }

        public Transform root
        {
            get { return (object)m_parent == null ? this : m_parent.root; }
        }

        // "a/b/c" by child names, inactive children included.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string step in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (child.gameObject.name == step)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        internal void DetachFromParent()
        {
            if ((object)m_parent != null) m_parent.children.Remove(this);
            m_parent = null;
        }

        // Links without touching localPosition.
        internal void AttachTo(Transform newParent)
        {
            m_parent = newParent;
            newParent.children.Add(this);
        }
    }
}
