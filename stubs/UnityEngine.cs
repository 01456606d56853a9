// Stand-in for the Unity engine's scene objects that the plug-in uses: game objects found by their path in the
// hierarchy, components (a MonoBehaviour's Awake runs when it is added), transforms, the UI layout values and the
// keys pressed in a frame.
// Not Unity's code; it renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public string name;
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        /// <summary>
        /// The first name must belong to a root object here, and inactive objects are found too;
        /// Unity's Find matches a name without '/' anywhere in the hierarchy and returns only
        /// active objects.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] names = name.Split('/');
            Transform found = all.Select(o => o.transform).FirstOrDefault(t => t.parent == null && t.gameObject.name == names[0]);
            for (int i = 1; found != null && i < names.Length; i++)
            {
                found = found.children.FirstOrDefault(t => t.gameObject.name == names[i]);
            }
            return found?.gameObject;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
            // scripts.
            activeSelf = value;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }

    public class RectTransform : Component
    {
        public Vector2 anchoredPosition;
        public Vector2 pivot;
        public Vector2 anchorMax;
        public Vector2 anchorMin;
        public Vector2 sizeDelta;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public enum KeyCode
    {
        F1, F2, F3, F4, F5, F6, F7, F8, F9
    }

    public static class Input
    {
        private static KeyCode[] keysDown = new KeyCode[0];

        // The engine's part: the keys that are pressed in the next frame.
        public static void SetKeysDown(params KeyCode[] keys)
        {
            keysDown = keys;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Array.IndexOf(keysDown, key) >= 0;
        }
    }
}
