// Stand-in for the engine (UnityEngine): plain objects, components, transforms and coroutines,
// only what the plug-ins and the game stand-in use. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private bool _destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a._destroyed, bNull = b is null || b._destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object other) => other is Object o ? this == o : other is null && this == null;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives only the name, unlike Unity, whose ToString gives the name followed by the
        /// object's type in parentheses.
        /// </summary>
        public override string ToString() => name;

        public static T Instantiate<T>(T original) where T : Object => (T)original.CloneObject(null);

        /// <summary>
        /// Destruction happens at once here, children first, with OnDestroy called straight away;
        /// Unity waits until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (var child in gameObject.transform.Children.ToList())
                    Destroy(child.gameObject);
                foreach (var component in gameObject.Components.ToList())
                    Destroy(component);
            }
            else if (obj is Component component)
            {
                Engine.Invoke(component, "OnDestroy");
                component.gameObject.Components.Remove(component);
            }
            obj._destroyed = true;
        }

        internal virtual Object CloneObject(Transform parent) => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new();
        private bool _active = true;


        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, while Unity gives a new GameObject a plain
            // Transform.
            transform = new RectTransform();
            Attach(transform);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Activating wakes the components that were added while it was inactive.</summary>
        public void SetActive(bool value)
        {
            // Only Awake is sent, never OnEnable or Start as in Unity, and deactivating sends
            // nothing.
            _active = value;
            if (activeInHierarchy)
                WakeAll();
        }

        private void WakeAll()
        {
            foreach (var component in Components.Where(c => !c.Awoken).ToList())
                Wake(component);
            foreach (var child in transform.Children.Where(c => c.gameObject.activeSelf).ToList())
                child.gameObject.WakeAll();
        }

        private static void Wake(Component component)
        {
            component.Awoken = true;
            Engine.Invoke(component, "Awake");
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            Components.Add(component);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            if (activeInHierarchy)
                Wake(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component GetComponent(Type type) => Components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        /// <summary>
        /// Searches inactive children too, unlike Unity's default, which skips components on
        /// inactive objects.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component =>
            GetComponent<T>() ?? transform.Children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// The copy keeps the original's name, while Unity appends "(Clone)"; components are copied
        /// member by member and Awake is not called, whereas Unity wakes an active copy and remaps
        /// references into its hierarchy to the copies.
        /// </summary>
        internal override Object CloneObject(Transform parent)
        {
            var copy = new GameObject(name) { _active = _active };
            copy.Components.Clear();
            foreach (var component in Components)
            {
                var componentCopy = (Component)component.CloneObject(parent);
                componentCopy.gameObject = copy;
                copy.Components.Add(componentCopy);
                if (componentCopy is Transform t)
                    copy.transform = t;
            }
            foreach (var child in transform.Children)
                ((GameObject)child.gameObject.CloneObject(copy.transform)).transform.SetParent(copy.transform, false);
            return copy;
        }
    }

    public class Component : Object
    {
        private GameObject _gameObject;
        internal bool Awoken;

        public GameObject gameObject
        {
            get => _gameObject;
            internal set => _gameObject = value;
        }

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
    }

    public class Transform : Component
    {
        internal List<Transform> Children = new();
        private Transform _parent;

        internal override Object CloneObject(Transform parent)
        {
            var copy = (Transform)base.CloneObject(parent);
            copy.Children = new();
            copy._parent = null;
            return copy;
        }

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get => _parent;
            set => SetParent(value);
        }

        public Vector3 position
        {
            // Only offsets are summed: the parents' scale and rotation, which Unity applies, are
            // ignored.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }


        public void SetParent(Transform newParent) => SetParent(newParent, true);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var world = position;
            _parent?.Children.Remove(this);
            _parent = newParent;
            newParent?.Children.Add(this);
            if (worldPositionStays)
                position = world;
        }

        public Transform GetChild(int index) => Children[index];

        /// <summary>Finds a descendant by a path of child names separated by '/'.</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                current = current.Children.FirstOrDefault(c => c.gameObject.name == part);
                if (current == null) return null;
            }
            return current;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Coroutine
    {
        internal readonly IEnumerator Routine;
        internal object Waiting;
        internal float WaitStart;

        internal Coroutine(IEnumerator routine) => Routine = routine;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs even on an inactive object, which Unity refuses.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            Engine.Run(this, coroutine);
            return coroutine;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) => Seconds = seconds;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 with no setter, unlike Unity, where fixedDeltaTime can be set.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
    }

    /// <summary>
    /// The host's part, which the real engine plays on its own: it steps the coroutines one frame
    /// at a time and calls the messages (Awake, OnDestroy) that the engine sends.
    /// </summary>
    public static class Engine
    {
        private static readonly List<(MonoBehaviour owner, Coroutine coroutine)> _running = new();

        internal static void Invoke(object target, string message)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(target, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
        }

        internal static void Run(MonoBehaviour owner, Coroutine coroutine)
        {
            if (!coroutine.Routine.MoveNext())
                return;
            coroutine.Waiting = coroutine.Routine.Current;
            coroutine.WaitStart = Time.time;
            _running.Add((owner, coroutine));
        }

        /// <summary>Plays one frame: time moves on and each coroutine whose wait is over resumes.</summary>
        public static void Frame()
        {
            Time.time += Time.fixedDeltaTime;
            foreach (var (owner, coroutine) in _running.ToList())
            {
                // Any yielded value other than WaitForSeconds, a yielded coroutine included, waits
                // a single frame; Unity waits for a yielded coroutine to finish.
                if (coroutine.Waiting is WaitForSeconds wait && Time.time - coroutine.WaitStart < wait.Seconds - 1e-4f)
                    continue;
                _running.Remove((owner, coroutine));
                if (owner != null)
                    Run(owner, coroutine);
            }
        }

        /// <summary>Plays frames until the given time has passed.</summary>
        public static void Run(float seconds)
        {
            for (float end = Time.time + seconds; Time.time < end - 1e-4f;)
                Frame();
        }
    }

    [Serializable]
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    [Serializable]
    public struct Vector3 : IEquatable<Vector3>
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero => default;
        public static Vector3 one => new(1, 1, 1);
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => a.Equals(b);
        public static bool operator !=(Vector3 a, Vector3 b) => !a.Equals(b);
        /// <summary>
        /// Equals is approximate here, each component within 1e-4; in Unity Equals is exact and
        /// only == compares approximately.
        /// </summary>
        public bool Equals(Vector3 other) => Math.Abs(x - other.x) < 1e-4f && Math.Abs(y - other.y) < 1e-4f && Math.Abs(z - other.z) < 1e-4f;
        public override bool Equals(object obj) => obj is Vector3 v && Equals(v);
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    [Serializable]
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    [Serializable]
    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new() { w = 1 };
    }

    [Serializable]
    public struct Color : IEquatable<Color>
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new(1, 1, 1);
        public bool Equals(Color other) => r == other.r && g == other.g && b == other.b && a == other.a;
        public override string ToString() => $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    /// <summary>
    /// Reads the stand-in bundle format: one asset a line, "type name".
    /// </summary>
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> _assets = new();

        public static AssetBundle LoadFromFile(string path)
        {
            if (!System.IO.File.Exists(path))
                return null;
            var bundle = new AssetBundle { name = System.IO.Path.GetFileName(path) };
            foreach (var line in System.IO.File.ReadAllLines(path))
            {
                var parts = line.Split(new[] { ' ' }, 2);
                if (parts.Length == 2 && parts[0] == nameof(Texture2D))
                    bundle._assets[parts[1]] = new Texture2D { name = parts[1] };
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object => _assets.TryGetValue(name, out var asset) ? asset as T : null;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic { }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }
}

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
        public static float Abs(float value) => Math.Abs(value);
        /// <summary>
        /// With no values Linq throws, whereas Unity's Max and Min return 0.
        /// </summary>
        public static float Max(params float[] values) => values.Max();
        public static float Min(params float[] values) => values.Min();
    }
}
