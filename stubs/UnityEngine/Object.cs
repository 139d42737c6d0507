// Stand-in for the Unity engine (UnityEngine namespace): objects, components, game objects and
// transforms, with Unity's rule that a destroyed object compares equal to null. Prefabs are blank
// placeholders: a prefab's instance carries the game's MonoBehaviour named like the prefab, when the
// game has one, as the prefab would. On a placeholder, its instances and their children,
// GetComponent<T> adds a missing T and FindChild adds a missing child, and a component added so gets
// its null public fields of GameObject or Component type filled with blank placeholders before its
// Awake. An instance itself gets a missing game script only until it has run its first frame, as a
// prefab's scripts are fixed when it is made; engine and NGUI types, and the blank content inside it,
// at any time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        private static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static implicit operator bool(Object o) { return Alive(o); }
        public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return base.Equals(o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>Clones a prefab: a new placeholder named "&lt;name&gt;(Clone)" at the scene root.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { placeholder = source.placeholder, script = source.script, instance = true };
            copy.transform.localScale = source.transform.localScale;
            if (source.script != null) copy.AddComponent(source.script);
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)Instantiate(original);
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj) { DestroyImmediate(obj); }

        public static void DestroyImmediate(Object obj)
        {
            if (!Alive(obj)) return;
            if (obj is GameObject go)
            {
                go.MarkDestroyed();
                go.transform.parent = null;
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs to the first yield now; each later frame advances it one step.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine { routine = routine, owner = this };
            if (routine.MoveNext()) Engine.coroutines.Add(co);
            return co;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool placeholder;
        internal Type script;
        internal bool instance;
        internal bool framed;

        public Transform transform { get; private set; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene) Engine.roots.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            Component found = components.FirstOrDefault(type.IsInstanceOfType);
            if (found == null && placeholder && (!framed || type.Assembly == typeof(GameObject).Assembly)) found = AddComponent(type);
            return found;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type) { return AddComponent(type, placeholder); }

        internal Component AddComponent(Type type, bool fill)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (fill) FillFields(c);
            Engine.Send(c, "Awake");
            if (c is MonoBehaviour && !c.destroyed) Engine.pendingStart.Add((MonoBehaviour)c);
            return c;
        }

        /// <summary>Sends a message to every component of this object that has the method.</summary>
        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray()) Engine.Send(c, methodName);
        }

        private const int PlaceholderSlots = 7;

        private static bool IsSceneType(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t); }

        private void FillFields(Component c)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(c) != null) continue;
                Type t = f.FieldType;
                if (t.IsArray && IsSceneType(t.GetElementType()))
                {
                    Array slots = Array.CreateInstance(t.GetElementType(), PlaceholderSlots);
                    for (int i = 0; i < slots.Length; i++) slots.SetValue(MakePlaceholder(f.Name + " " + i, t.GetElementType()), i);
                    f.SetValue(c, slots);
                }
                else if (IsSceneType(t))
                {
                    f.SetValue(c, MakePlaceholder(f.Name, t));
                }
            }
        }

        private object MakePlaceholder(string childName, Type t)
        {
            Component own = components.FirstOrDefault(t.IsInstanceOfType);
            if (own != null) return own;
            GameObject child = new GameObject(childName, false) { placeholder = true };
            child.transform.parent = transform;
            if (t == typeof(GameObject)) return child;
            if (t == typeof(Transform)) return child.transform;
            return child.AddComponent(t, false);
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public int childCount { get { return children.Count; } }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                Engine.roots.Remove(gameObject);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                else if (!gameObject.destroyed) Engine.roots.Add(gameObject);
            }
        }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Finds a child by a '/' path; on a placeholder a missing child is added.</summary>
        public Transform FindChild(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = current.children.FirstOrDefault(c => c.name == part);
                if (next == null)
                {
                    if (!current.gameObject.placeholder) return null;
                    next = new GameObject(part, false) { placeholder = true }.transform;
                    next.parent = current;
                }
                current = next;
            }
            return current;
        }
    }
}
