// Stand-in for the Unity engine (not Unity's code): objects, components and behaviours, kept in one
// in-memory scene that UnityEngine.Host runs frame by frame. No renderer and no physics simulation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = source.Copy(null, position, rotation);
            copy.name = source.name + "(Clone)";
            if (original is GameObject) return copy;
            return copy.components[source.components.IndexOf((Component)original)];
        }

        /// <summary>Removes the object at the end of this frame.</summary>
        public static void Destroy(Object obj) { Host.destroys.Add(new KeyValuePair<Object, double>(obj, Host.time)); }

        /// <summary>Removes the object once t seconds of scaled time have passed.</summary>
        public static void Destroy(Object obj, float t) { Host.destroys.Add(new KeyValuePair<Object, double>(obj, Host.time + t)); }

        static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        /// <summary>As in Unity, a destroyed object equals null.</summary>
        public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : base.Equals(o); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Add(typeof(Transform));
            Host.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (value == active) return;
            List<MonoBehaviour> before = Host.Running(this);
            active = value;
            List<MonoBehaviour> after = Host.Running(this);
            foreach (MonoBehaviour b in before)
                if (!after.Contains(b)) b.Disabled(true);
            foreach (MonoBehaviour b in after)
                if (!before.Contains(b)) Host.Send(b, "OnEnable", null);
        }

        public Component AddComponent(Type type)
        {
            Component c = Add(type);
            if (c is MonoBehaviour b && activeInHierarchy) Host.Send(b, "OnEnable", null);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        Component Add(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            Host.Serialize(c);
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public ConstantForce constantForce { get { return GetComponent<ConstantForce>(); } }

        /// <summary>A copy of this object at a place, with its components' field values and its children at their offsets.</summary>
        internal GameObject Copy(Transform parent, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copy.transform.parent = parent;
            copy.transform.Move(position, rotation);
            foreach (Component c in components)
            {
                if (c is Transform || c.destroyed) continue;
                Component d = copy.Add(c.GetType());
                // Every instance field, private ones included, is copied here with references
                // shared. Unity's Instantiate copies only serialized fields, so state kept in
                // non-serialized private fields does not reach a Unity clone but does reach this
                // one.
                for (Type t = c.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        if (t.Assembly == typeof(Object).Assembly && value is ICollection) value = Activator.CreateInstance(value.GetType());
                        f.SetValue(d, value);
                    }
                if (c is Behaviour b) ((Behaviour)d).on = b.on;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                // Children keep their source world rotation and an unrotated offset from the
                // source. Unity turns a clone's children with the rotation passed to Instantiate,
                // so here a rotated copy's children sit where an unrotated copy's children would.
                if (!child.gameObject.destroyed) child.gameObject.Copy(copy.transform, position + (child.position - transform.position), child.rotation);
            }
            foreach (Component c in copy.components)
                if (c is MonoBehaviour b && b.enabled && copy.activeInHierarchy) Host.Send(b, "OnEnable", null);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Collider collider { get { return gameObject.collider; } }
        public Animation animation { get { return gameObject.animation; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Camera camera { get { return gameObject.camera; } }
        public ConstantForce constantForce { get { return gameObject.constantForce; } }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (value == on) return;
                on = value;
                if (!(this is MonoBehaviour b) || !gameObject.activeInHierarchy) return;
                if (value) Host.Send(b, "OnEnable", null);
                else b.Disabled(false);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            coroutines.Add(c);
            c.Step();
            return c;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public static void print(object message) { Debug.Log(message); }

        /// <summary>OnDisable; leaving the scene or becoming inactive also ends the coroutines.</summary>
        internal void Disabled(bool stopCoroutines)
        {
            Host.Send(this, "OnDisable", null);
            if (stopCoroutines) coroutines.Clear();
        }
    }

    public class Transform : Component
    {
        Vector3 at;
        Quaternion turn = Quaternion.identity;
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>Moving a transform moves its children by the same offset.</summary>
        public Vector3 position
        {
            get { return at; }
            set
            {
                foreach (Transform child in children) child.position = child.at + (value - at);
                at = value;
            }
        }
        /// <summary>
        /// Setting rotation, whether here or through Rotate, turns neither the children nor their
        /// offsets, unlike Unity, where children turn with their parent.
        /// </summary>
        public Quaternion rotation { get { return turn; } set { turn = value; } }

        public Transform parent
        {
            get { return up; }
            set
            {
                if (up != null) up.children.Remove(this);
                up = value;
                if (up != null) up.children.Add(this);
            }
        }

        internal void Move(Vector3 position, Quaternion rotation) { at = position; turn = rotation; }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) { position = at + turn * translation; }

        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.World) position = at + translation;
            else Translate(translation);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) { turn = turn * Quaternion.Euler(xAngle, yAngle, zAngle); }
    }

    public enum Space { World, Self }
}
