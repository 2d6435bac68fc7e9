// Stand-in of Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform, with Unity's life cycle.
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False for null and for an object that has been destroyed, as in Unity.</summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool aLive = a, bLive = b;
            if (!aLive || !bLive) return aLive == bLive;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>Destroys a game object (and its children) at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Host.pendingDestroy.Add(go);
        }

        /// <summary>Keeps a root game object through level loads.</summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            if (obj is GameObject go) go.keepOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (value == active) return;
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy) Host.HierarchyChanged(this, !before);
        }

        /// <summary>The first component that is a T, the base types included (Renderer finds a SpriteRenderer).</summary>
        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy) Host.Wake(behaviour);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        /// <summary>Calls the named method, public or private, on every behaviour of an active object.</summary>
        public void SendMessage(string methodName)
        {
            if (activeInHierarchy) Host.CallAll(this, methodName);
        }

        /// <summary>The first active object of that name.</summary>
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o && o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                if (this is MonoBehaviour behaviour && behaviour.awake && gameObject.activeInHierarchy)
                    Host.Call(behaviour, value ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>Enabled on an object active in the hierarchy.</summary>
        internal bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        /// <summary>Calls the named method, public or private, after that much game time.</summary>
        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));

        /// <summary>A call of the named method is waiting.</summary>
        public bool IsInvoking(string methodName) => Host.invokes.Exists(i => i.behaviour == this && i.method == methodName);
    }

    public class Transform : Component
    {
        Vector3 local, scale = Vector3.one;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => local; set => local = value; }
        public Vector3 localScale { get => scale; set => scale = value; }
        public Vector3 lossyScale => parentTransform == null ? scale : Multiply(parentTransform.lossyScale, scale);

        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.position + Multiply(parentTransform.lossyScale, local);
            set
            {
                if (parentTransform == null) { local = value; return; }
                Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
                local = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                bool before = gameObject.activeInHierarchy;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
                if (before != gameObject.activeInHierarchy) Host.HierarchyChanged(gameObject, !before);
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        internal IEnumerable<Transform> Children => children;
        internal void Detach()
        {
            parentTransform?.children.Remove(this);
            parentTransform = null;
        }

        /// <summary>The scripts only rotate by zero, so no rotation is kept.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { }

        static Vector3 Multiply(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }
}
