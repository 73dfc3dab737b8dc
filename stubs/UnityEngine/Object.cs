// Stand-in for Unity's engine (UnityEngine): objects, components and their lifecycle, with only the
// members that the game's scripts and its console player call. It is not the engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies the object with its children and their components, into the active scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Copy(original);
            copy.transform.position = position;
            return copy;
        }

        private static GameObject Copy(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.transform.position = original.transform.position;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is Renderer renderer)
                {
                    renderer.material = new Material { color = renderer.material.color };
                }
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject).transform.parent = copy.transform;
            }
            return copy;
        }

        /// <summary>A component leaves its GameObject, which stays; a GameObject leaves the scene.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            else if (obj is GameObject gameObject)
            {
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                SceneManager.active?.roots.Remove(gameObject);
            }
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return SceneManager.active.components.OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        /// <summary>Made in the active scene; made before any scene is loaded, it is a prefab.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            SceneManager.active?.roots.Add(this);
        }

        public GameObject gameObject => this;

        internal static IEnumerable<GameObject> Tree(GameObject root)
        {
            return new[] { root }.Concat(root.transform.children.SelectMany(child => Tree(child.gameObject)));
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : Component => Tree(this).SelectMany(g => g.components).OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the named method, public or not, on every behaviour of this object that has it.</summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        /// <summary>World position; a new parent keeps it.</summary>
        public Vector3 position;

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }

        public void SetParent(Transform parent)
        {
            parentTransform?.children.Remove(this);
            SceneManager.active?.roots.Remove(gameObject);
            parentTransform = parent;
            parent?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        private bool started;

        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
        }

        /// <summary>
        /// One frame of the active scene: Start for each behaviour made since the last frame, then
        /// Update for all. True when it started any behaviour.
        /// </summary>
        public static bool RunFrame()
        {
            List<MonoBehaviour> behaviours = SceneManager.active.components.OfType<MonoBehaviour>().ToList();
            List<MonoBehaviour> starting = behaviours.Where(b => !b.started).ToList();
            foreach (MonoBehaviour behaviour in starting)
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.Call("Update");
            }
            return starting.Count > 0;
        }
    }
}
