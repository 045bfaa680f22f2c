// Stand-in for the game engine (UnityEngine): objects, components and scripts, with only the
// members the scripts call. Not the engine: the objects of the current scene live in one list
// that the frame loop in Host.cs walks.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>A live component of that type on an active object, else null.</summary>
        public static Object FindObjectOfType(Type type)
        {
            return Host.objects.Where(o => o.activeSelf)
                .SelectMany(o => o.components)
                .FirstOrDefault(type.IsInstanceOfType);
        }

        // As in the engine, an object of an unloaded scene compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<RectTransform>();
            Host.objects.Add(this);
        }

        public RectTransform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The active object of that name, else null.</summary>
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public RectTransform transform => gameObject.transform;

        public override string name => gameObject.name;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Calls the named method, private ones too, once that much game time has passed.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add((Host.time + time, this, methodName));
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;

        public Vector3 eulerAngles;

        // Tweened by DOScale; the scripts never read it.
        internal Vector3 localScale = new Vector3(1f, 1f, 1f);

        // No parents here, so the world position is the local one.
        public Vector3 position
        {
            get => localPosition;
            set => localPosition = value;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;

        public bool interactable = true;

        public bool blocksRaycasts = true;
    }
}
