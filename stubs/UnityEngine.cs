// Stand-in for the Unity engine: a scene of GameObjects whose components get Awake and Update
// (by reflection, as the engine calls them), and the few engine services that the scripts call.
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class GameObject
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<MonoBehaviour> components = new();
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new() => (T)Attach(new T());

        internal MonoBehaviour Attach(MonoBehaviour component)
        {
            component.gameObject = this;
            components.Add(component);
            component.Send("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Runs one frame: Update on every component in the scene.
        public static void RunFrame()
        {
            foreach (var component in scene.ToArray().SelectMany(gameObject => gameObject.components))
                component.Send("Update");
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public string name => gameObject.name;

        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        /// <summary>
        /// Removes the object immediately; Unity destroys it after the current Update loop.
        /// </summary>
        public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);

        /// <summary>
        /// The copy keeps the original name, where Unity adds "(Clone)".
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name);
            foreach (var component in original.components)
                copy.Attach((MonoBehaviour)component.MemberwiseClone());
            return copy;
        }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class TextAsset
    {
        public string text;
    }

    public static class Resources
    {
        /// <summary>
        /// Reads a .json file beside the executable and throws when it is missing, where Unity's
        /// Load returns null.
        /// </summary>
        public static TextAsset Load(string path) =>
            new() { text = File.ReadAllText($"{AppContext.BaseDirectory}Resources/{path}.json") };
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }
}
