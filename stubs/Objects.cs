// Stand-in for the Unity engine (UnityEngine.dll): the scene's objects, components and coroutines,
// with only the members that the game's scripts and the example host call. No renderer, no sound.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Removal is immediate here, so later behaviours in the same frame no longer run,
            // while Unity destroys the object at the end of the frame. Destroying anything but a
            // GameObject does nothing in this stub, unlike Unity, which removes a component.
            if (obj is GameObject gameObject) GameObject.scene.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(require.type.IsInstanceOfType)) AddComponent(require.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => scene.Find(g => g.name == name);

        public void SendMessage(string methodName)
        {
            // A message that no component answers is silently ignored here, unlike Unity, which
            // logs an error for it.
            foreach (var component in components.ToArray()) component.Call(methodName);
        }
    }

    public class Component : Object
    {
        internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.GetComponent<Transform>();
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Call(string method) =>
            GetType().GetMethod(method, Methods)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        /// <summary>
        /// The angles are kept exactly as set, while Unity returns them normalized to 0–360
        /// degrees.
        /// </summary>
        public Vector3 localEulerAngles;
    }

    public class AudioSource : Behaviour
    {
        // There is no sound device: the clip is named instead.
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip?.name);
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }

    // Missing art: blank placeholders with a name and no pixels.
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Font : Object { }
    public class AudioClip : Object { }

    public class GUIStyle
    {
        public string name;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator steps;
            public int frame;
            public float until;
        }

        static readonly List<Routine> routines = new();
        internal bool started;

        public void StartCoroutine(string methodName) =>
            Begin(methodName, (IEnumerator)GetType().GetMethod(methodName, Methods).Invoke(this, null));

        public void StartCoroutine(IEnumerator routine) => Begin(null, routine);

        public void StopCoroutine(string methodName) => routines.RemoveAll(r => r.owner == this && r.name == methodName);

        void Begin(string name, IEnumerator steps)
        {
            var routine = new Routine { owner = this, name = name, steps = steps };
            if (Advance(routine)) routines.Add(routine);
        }

        // Runs the routine to its next yield; false once it has ended.
        static bool Advance(Routine routine)
        {
            if (!routine.steps.MoveNext()) return false;
            routine.frame = Time.frameCount;
            routine.until = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }

        internal static void StepCoroutines()
        {
            foreach (var routine in routines.ToArray())
            {
                if (!routines.Contains(routine)) continue;
                if (!GameObject.scene.Contains(routine.owner.gameObject)
                    || (routine.frame < Time.frameCount && Time.time >= routine.until && !Advance(routine)))
                    routines.Remove(routine);
            }
        }
    }
}
