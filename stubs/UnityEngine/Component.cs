// Stand-in for the Unity engine's components: Component, Behaviour, MonoBehaviour, GUIText, Camera, Transform.
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class GUIText : Behaviour { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity's Camera.main gives the first enabled Camera tagged MainCamera; this looks only at
        /// the first active tagged object and ignores enabled.
        /// </summary>
        public static Camera mainCamera =>
            GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// Adds the angles as given: Unity's Rotate turns in local space and keeps eulerAngles
        /// within 0 to 360, while these grow without wrapping.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }
}
