// Stand-in for the Unity engine (UnityEngine.dll): objects, components and transforms. It holds only
// what the game's scripts call, doing the plain engine work; Engine.cs runs the frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. As in Unity, a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull && bNull || (object)a == (object)b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Copies a GameObject's name, with Unity's "(Clone)" suffix, and places the copy at position.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object target)
        {
            var gameObject = target as GameObject;
            if (gameObject != null)
            {
                foreach (var child in gameObject.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                foreach (var component in gameObject.components)
                {
                    component.destroyed = true;
                }
                gameObject.transform.parent = null;
                Engine.objects.Remove(gameObject);
            }
            target.destroyed = true;
        }

        /// <summary>
        /// Keeps the object's root through scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        public int layer;

        public readonly Transform transform;

        internal readonly List<Component> components = new List<Component>();

        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Collider collider
        {
            get { return GetComponent<Collider>(); }
        }

        /// <summary>
        /// Adds the component; its Awake runs now, or after the whole scene is built while one loads.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Awake(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
            {
                if (component is T && !component.destroyed)
                {
                    return (T)component;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Collider collider
        {
            get { return gameObject.collider; }
        }

        public Rigidbody rigidbody
        {
            get { return GetComponent<Rigidbody>(); }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// This object's components of type T, then its children's, depth first.
        /// </summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            var found = new List<T>();
            foreach (var component in gameObject.components)
            {
                if (component is T && !component.destroyed)
                {
                    found.Add((T)component);
                }
            }
            foreach (var child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }
    }

    /// <summary>
    /// Position only: the scripts use neither rotation nor scale.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;

        internal readonly List<Transform> children = new List<Transform>();

        private Transform parentTransform;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// Setting the parent keeps the world position, as in Unity.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if ((object)parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                position = world;
            }
        }

        public Transform FindChild(string name)
        {
            foreach (var child in children)
            {
                if (child.name == name)
                {
                    return child;
                }
            }
            return null;
        }
    }
}
