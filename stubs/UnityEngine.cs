// Stand-in for Unity's engine: a plain scene graph of objects, components and transforms. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public int layer;

        public void SetActive(bool value) => activeSelf = value;

        // As in Unity, a MonoBehaviour's Awake runs as it is added.
        public T AddComponent<T>() where T : Component, new()
        {
            // Awake runs here even on an inactive object, unlike Unity, which holds Awake back
            // until the object is activated.
            var component = new T { gameObject = this };
            _components.Add(component);
            (component as MonoBehaviour)?.Awake();
            return component;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => _components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>(bool includeInactive) => !includeInactive && !activeSelf ? new T[0]
            : GetComponents<T>().Concat(transform.Children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> Children = new();
        private Transform _parent;

        public int childCount => Children.Count;

        public Transform GetChild(int index) => Children[index];

        public void SetParent(Transform parent)
        {
            _parent?.Children.Remove(this);
            _parent = parent;
            parent?.Children.Add(this);
        }

        // A descendant by its path, such as "Text/Title".
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (var name in path.Split('/'))
                found = found?.Children.FirstOrDefault(c => c.gameObject.name == name);
            return found;
        }
    }

    public class MonoBehaviour : Component
    {
        // Unity's messages: Awake as the component is added, Start on its first frame.
        public virtual void Awake() { }
        public virtual void Start() { }
    }

    public class Texture2D : Object
    {
        public int width;
        public int height;
    }

    public static class Mathf
    {
        /// <summary>
        /// Math.Clamp throws ArgumentException when min exceeds max, unlike Unity's Mathf.Clamp,
        /// which then returns a bound without throwing.
        /// </summary>
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
    }

    public static class LayerMask
    {
        private static readonly string[] BuiltInLayers = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName) => Array.IndexOf(BuiltInLayers, layerName);
    }
}
