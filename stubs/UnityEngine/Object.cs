// Stand-in for the Unity engine: objects, components and the hierarchy, only the members that the
// game's scripts, the stand-ins and the example use. No rendering, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static T FindObjectOfType<T>() where T : Component =>
            Engine.components.OfType<T>().FirstOrDefault(c => c.gameObject.activeInHierarchy);

        public static void Destroy(Object o)
        {
            if (o is not GameObject go) return;
            go.SetActive(false);
            go.transform.parent = null;
            foreach (var t in go.transform.GetComponentsInChildren<Transform>())
            {
                t.gameObject.destroyed = true;
                Engine.objects.Remove(t.gameObject);
                Engine.components.RemoveAll(c => c.gameObject == t.gameObject);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>()
        {
            var found = gameObject.components.OfType<T>().ToList();
            foreach (var child in transform.children)
                found.AddRange(child.GetComponentsInChildren<T>());
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awoken;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (value && awoken && gameObject.activeInHierarchy) Engine.Call(this, "OnEnable");
            }
        }

        internal bool isActiveAndEnabled => on && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            if (gameObject.activeInHierarchy) Engine.Step(new Engine.Routine { owner = this, steps = routine });
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, at = Engine.time + time, repeat = repeatRate });

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(p => p.owner == this && p.method == methodName);

        public static void print(object message) => Console.WriteLine(message);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType.IsArray && f.GetValue(c) == null)
                    f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            Attach(c);
            if (Engine.loaded && activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!Engine.loaded || was == activeInHierarchy) return;
            if (value) Engine.Activate(this);
            else Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            Engine.components.Add(c);
        }
    }

    public class Transform : Component
    {
        Vector3 pos;
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();

        public Quaternion rotation { get; set; }

        /// <summary>World position; moving a transform moves its children by the same offset.</summary>
        public Vector3 position
        {
            get => pos;
            set
            {
                var offset = value - pos;
                pos = value;
                foreach (var child in children) child.position += offset;
            }
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Transform parent
        {
            get => up;
            set
            {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }

        public Transform root => up == null ? this : up.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Transform Find(string n) => children.FirstOrDefault(c => c.gameObject.name == n);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public void Translate(Vector3 translation) => position += rotation * translation;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
