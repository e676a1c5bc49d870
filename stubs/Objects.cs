// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): plain objects kept in one scene list, driven by the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        internal bool destroyed;

        public virtual string name { get => ownName; set => ownName = value; }

        /// <summary>False for null and for an object whose destruction has been carried out.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static void Destroy(Object obj) => Destroy(obj, 0);

        public static void Destroy(Object obj, float t) => Engine.ScheduleDestroy(obj, t);

        /// <summary>Copies the GameObject of original with all its components; the copies start as new components do.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components.Skip(1))
            {
                // Fields are copied shallowly, so a copy's references still point at the
                // original's objects. Unity instead remaps references inside the instantiated
                // hierarchy to the clones.
                var clone = (Component)component.MemberwiseClone();
                if (clone is Behaviour behaviour) behaviour.awoken = behaviour.started = false;
                clone.Attach(copy);
            }
            return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
        }

        /// <summary>The live components of that type on active objects, in an array of that element type.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            // Only components are searched, so asking for GameObject gives an empty array here.
            // Unity returns the active GameObjects.
            var found = Engine.objects.Where(g => g.active).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
            var array = Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return (Object[])array;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.Attach(this);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Collider collider => GetComponent<Collider>();
        public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        internal void Attach(GameObject owner)
        {
            gameObject = owner;
            owner.components.Add(this);
        }

        public override string name => gameObject.name;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        public Collider collider => gameObject.collider;
        public ParticleEmitter particleEmitter => gameObject.particleEmitter;
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awoken, started;

        /// <summary>A disabled behaviour gets no Update or OnGUI; after Awake a change sends OnEnable or OnDisable.</summary>
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (awoken && gameObject.active) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            Engine.StartCoroutine(this, (IEnumerator)method.Invoke(this, null));
        }
    }
}
