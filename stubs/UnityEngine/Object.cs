// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain replacement, not Unity, so that the scripts in src/ build and
// run here. Only what src/ and the example host in play/ use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool removed;

        public virtual string name { get; set; }

        // A removed object reads as false and equals null, as in Unity.
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.removed;
        public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, only a GameObject can be copied (the cast throws for anything else),
            // the copy is active even when the source is inactive, and copied fields that point at
            // the source or its components still point there.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.components.Clear();
            foreach (var component in source.components)
                copy.components.Add(component.CopyTo(copy));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Host.Wake(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (!obj) return;
            // Destruction takes effect at once, whereas Unity waits until the end of the current
            // frame.
            obj.removed = true;
            if (obj is GameObject gameObject)
            {
                Host.live.Remove(gameObject);
                foreach (var component in gameObject.components) component.removed = true;
            }
            else ((Component)obj).gameObject.components.Remove((Component)obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Host.live.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public HingeJoint hingeJoint => GetComponent<HingeJoint>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public GUIText guiText => GetComponent<GUIText>();
        public AudioSource audio => GetComponent<AudioSource>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

        // A prefab is an object set inactive; Find and the frame step pass it over.
        public void SetActive(bool value) => active = value;

        public static GameObject Find(string name) => Host.live.FirstOrDefault(g => g.active && g.name == name);

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();

        // No hierarchy here: an object's children are none, so only the object itself is searched.
        public T GetComponentInChildren<T>() where T : Component => GetComponent<T>();

        public Component AddComponent(Type type)
        {
            if (type == typeof(Rigidbody) && GetComponent(type))
            {
                Debug.Log("Can't add component '" + type.Name + "' to " + name + " because such a component is already added to the game object!");
                return null;
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // While Host.building is set, the component is not woken here, unlike Unity's
            // AddComponent, which runs Awake at once on an active object; Host.Load wakes it after
            // the build.
            if (active && !Host.building) Host.Wake(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public void SendMessage(string methodName, object value = null)
        {
            // A method that no behaviour has is passed over silently, whereas Unity's SendMessage
            // by default logs an error.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                Host.Call(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        internal bool awake;

        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public HingeJoint hingeJoint => gameObject.hingeJoint;
        public GUITexture guiTexture => gameObject.guiTexture;
        public GUIText guiText => gameObject.guiText;
        public AudioSource audio => gameObject.audio;
        public ParticleSystem particleSystem => gameObject.particleSystem;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;

        internal virtual void OnWake() { }

        // Instantiate copies each component field by field onto the new object.
        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awake = false;
            if (copy is MonoBehaviour behaviour) behaviour.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void OnWake() => Host.Call(this, "Awake");
    }

    // No parent/child hierarchy: local and world values are the same.
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set => rotation = Quaternion.LookRotation(value);
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void Rotate(Vector3 axis, float angle) => rotation = rotation * Quaternion.AngleAxis(angle, axis);
    }
}
