// Stand-in for the Unity engine's GameObject and Application: objects of the loaded level, tags,
// components, and SendMessage by method name as the engine and the phone side use it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        static readonly List<GameObject> loaded = new List<GameObject>();
        readonly List<Component> components = new List<Component>();

        public string name;
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            loaded.Add(this);
        }

        /// <summary>
        /// In Unity, AddComponent runs the new script's Awake and OnEnable at once; here nothing
        /// runs until a message is sent.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only sets the flag, while Unity also calls OnEnable or OnDisable and deactivates the
        /// object's children.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Any tag gives a result here, empty if nothing matches, while Unity throws for a tag that
        /// is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            loaded.Where(o => o.tag == tag && o.activeSelf).ToArray();

        /// <summary>
        /// Unity skips inactive objects and by default logs an error when no script has the method;
        /// this calls inactive objects too and stays silent.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        internal static void UnloadAll() => loaded.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        /// <summary>
        /// Accepts any name and only forgets the objects; Unity also destroys them and builds the
        /// named scene, which here the host does itself.
        /// </summary>
        public static void LoadLevel(string name)
        {
            GameObject.UnloadAll();
            loadedLevelName = name;
        }
    }
}
