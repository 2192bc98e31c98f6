// Stand-in for the Unity engine's scene objects (UnityEngine): objects, components, scripts and
// transforms, written from how the game's scripts use them. The host (example, tests) makes scene
// objects with new GameObject(name), prefabs with GameObject.Prefab(name), and adds components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

        /// <summary>Removes the object at the end of the frame; null does nothing.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) Engine.pending.Add(obj);
        }

        /// <summary>Puts a copy of a GameObject, its children and their components into the scene.</summary>
        public static Object Instantiate(Object original)
        {
            var source = original as GameObject;
            // A Component argument throws here; Unity's Instantiate also accepts a Component,
            // clones its GameObject and returns the matching component of the copy.
            if (!source) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, null, map);
            clone.name = source.name + "(Clone)";
            clone.transform.position = source.transform.position;
            clone.transform.rotation = source.transform.rotation;
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            foreach (var to in map.Values)
                if (to is MonoBehaviour script) Engine.Call(script, "Awake");
            return clone;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.SetLocal(parent, source.transform);
            foreach (var c in source.components)
            {
                if (c is Transform) continue;
                var made = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(made);
                map[c] = made;
            }
            foreach (var child in source.transform.children) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // Public fields are copied; references into the copied hierarchy point at the copies.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every public instance field is copied, [NonSerialized] ones included, while private
            // [SerializeField] fields keep their defaults; Unity's Instantiate copies by
            // serialization instead. Built-in components get fresh instances with only their
            // public fields copied.
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
                    else if (value is Object[] array && f.FieldType.IsArray)
                    {
                        var copyArray = Array.CreateInstance(f.FieldType.GetElementType(), array.Length);
                        for (int i = 0; i < array.Length; i++)
                            copyArray.SetValue(array[i] != null && map.TryGetValue(array[i], out var m) ? m : array[i], i);
                        value = copyArray;
                    }
                    f.SetValue(to, value);
                }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        /// <summary>A new object in the scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        /// <summary>Host call: a prefab, an asset outside the scene. Children parented to it leave the scene too.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name) { asset = true };
            Engine.objects.Remove(prefab);
            return prefab;
        }

        internal bool InScene
        {
            get
            {
                if (destroyed) return false;
                Transform t = transform;
                while (t.parentTransform != null) t = t.parentTransform;
                return !t.gameObject.asset && !t.gameObject.destroyed;
            }
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        /// <summary>Host call: adds a component; a script on a scene object gets Awake.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            if (c is MonoBehaviour script && InScene) Engine.Call(script, "Awake");
            return c;
        }

        public Component GetComponent(Type type) => components.Find(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();

        /// <summary>
        /// The whole name must match; Unity also reads a name containing '/' as a path through the
        /// hierarchy, which this stub does not do.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name && g.InScene);

        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        /// <summary>Calls the method on every script of the object; one taking a parameter gets the value.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour script && !script.destroyed) received |= Engine.Call(script, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Engine.Log("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;

        public AudioSource audio => gameObject.audio;
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
        public Collider collider => gameObject.GetComponent<Collider>();
        public Renderer renderer => gameObject.GetComponent<Renderer>();
        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
        public GUIText guiText => gameObject.GetComponent<GUIText>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, null, options);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Returns nothing here, while Unity's StartCoroutine returns a Coroutine that can be
        /// yielded on or stopped.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                // Only world position and rotation are kept across the reparenting. Unity's parent
                // setter also adjusts localScale to keep the world scale, which this stub leaves
                // unchanged, so the object's size changes under a scaled parent.
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        internal void SetLocal(Transform newParent, Transform like)
        {
            parentTransform = newParent;
            newParent?.children.Add(this);
            localPosition = like.localPosition;
            localRotation = like.localRotation;
            localScale = like.localScale;
        }

        Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 up => rotation * Vector3.up;

        internal Vector3 TransformPoint(Vector3 p) => rotation * Vector3.Scale(lossyScale, p) + position;

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
            return new Vector3(local.x / s.x, local.y / s.y, local.z / s.z);
        }

        public void Translate(Vector3 v) => position = position + rotation * v;
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
    }
}
