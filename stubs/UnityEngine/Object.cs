// Stand-in for the Unity engine's objects: scene objects, their components and transforms, and the
// MonoBehaviour base of the game's scripts. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Scene objects live in Engine.objects, which Find and FindGameObjectsWithTag scan, and
    /// Instantiate, Destroy and SetActive hand their OnEnable and OnDisable calls and their
    /// removals to Engine.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies the object and its components, fields included, as a live, active root object
        /// at position, then sends OnEnable. The rotation is not kept.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Passing a Component here throws InvalidCastException; Unity clones the component's
            // object and returns the clone's component.
            GameObject source = (GameObject)original;
            GameObject copy = (GameObject)source.MemberwiseClone();
            copy.name = source.name + "(Clone)";
            copy.components = new List<Component>();
            // Only this object's own components are copied and its children are not, unlike Unity,
            // which clones the whole hierarchy.
            foreach (Component component in source.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                clone.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.parent = null;
            copy.activeSelf = true;
            Engine.objects.Add(copy);
            Engine.Broadcast(copy, "OnEnable");
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>
        /// Removes a game object, with its children, or a component at the end of the step that
        /// comes after the delay.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.doomed.Add(new KeyValuePair<Object, int>(obj, Engine.frame + Engine.Frames(t)));
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public bool activeSelf { get; internal set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Sends OnEnable or OnDisable to the components of this object and its children whose
        /// active-in-hierarchy state changes; a disabled object's coroutines stop.
        /// </summary>
        public void SetActive(bool value)
        {
            GameObject[] family = Engine.objects.Where(o => o.IsUnder(this)).ToArray();
            bool[] before = family.Select(o => o.activeInHierarchy).ToArray();
            activeSelf = value;
            for (int i = 0; i < family.Length; i++)
            {
                if (family[i].activeInHierarchy == before[i])
                {
                    continue;
                }
                if (before[i])
                {
                    Engine.StopCoroutines(family[i]);
                    Engine.Broadcast(family[i], "OnDisable");
                }
                else
                {
                    Engine.Broadcast(family[i], "OnEnable");
                }
            }
        }

        internal bool IsUnder(GameObject root)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (t.gameObject == root)
                {
                    return true;
                }
            }
            return false;
        }

        public static GameObject Find(string name)
        {
            // Only an exact name matches here; Unity also accepts a path with slashes.
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array here; Unity throws.
            return Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }
}
