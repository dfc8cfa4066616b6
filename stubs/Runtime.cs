// Stand-in for the Unity engine (UnityEngine.dll): screen, input, time, preferences, level loading, the
// immediate-mode GUI as a list of what a frame drew, and Engine, the frame loop that the host drives.
namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    // position: screen pixels, origin at the bottom left.
    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
    }

    public static class Application
    {
        public static int targetFrameRate, loadedLevel;
        public static string loadedLevelName;
        public static RuntimePlatform platform;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            LoadLevel(index.ToString());
        }

        public static void LoadLevel(string name)
        {
            Engine.Unload();
            loadedLevelName = name;
            Console.WriteLine("Level loaded: " + name);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> prefs = new();
        public static int GetInt(string key) => prefs.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Input
    {
        public static Touch[] touches = [];
        public static int touchCount => touches.Length;
    }

    public static class Time
    {
        public static float timeScale = 1, time;
        public static int frameCount;
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        // The frame's click, in screen pixels with the origin at the top left; the first button under it uses it up.
        public static Vector2? click;
        public static readonly List<string> drawn = new();

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add($"Button {style?.name}{text} {position}");
            if (click == null || !matrix.Map(position).Contains(click.Value)) return false;
            click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image) => drawn.Add($"DrawTexture {image?.name} {position}");

        public static void Label(Rect position, string text, GUIStyle style) => drawn.Add($"Label {text} {position}");
    }

    // For the host alone: what the engine does to run a frame, and to empty the scene.
    public static class Engine
    {
        public static void Frame(float length)
        {
            Time.frameCount++;
            Time.time += length * Time.timeScale;
            ForEachBehaviour(b =>
            {
                if (!b.started) { b.started = true; b.Call("Start"); }
                b.Call("Update");
            });
            MonoBehaviour.StepCoroutines();
            GUI.drawn.Clear();
            ForEachBehaviour(b => { GUI.matrix = Matrix4x4.identity; b.Call("OnGUI"); });
            Input.touches = [];
            GUI.click = null;
        }

        public static void Unload() => GameObject.scene.Clear();

        static void ForEachBehaviour(Action<MonoBehaviour> call)
        {
            foreach (var gameObject in GameObject.scene.ToArray())
                foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                    if (behaviour.enabled && GameObject.scene.Contains(gameObject)) call(behaviour);
        }
    }
}

// Named in a using of the game's scripts; nothing of it is called. A namespace exists in an assembly
// only through a type.
namespace UnityEngine.UI
{
    class Placeholder { }
}
