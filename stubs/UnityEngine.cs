// A plain stand-in for the Unity engine, which hosts these scripts and is not rebuilt here: only the
// members that src/ and the host's part (example/, tests/) call, each doing its plain work.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public enum KeyCode { E, Escape }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// Objects have no parent here, so localPosition is the position.
    /// </summary>
    public class Transform
    {
        public Vector3 position;
        public Vector3 localPosition { get => position; set => position = value; }
    }

    public class GameObject
    {
        private static readonly Dictionary<string, GameObject> tagged = new Dictionary<string, GameObject>();
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// The newest object with a tag is the one FindGameObjectWithTag finds.
        /// </summary>
        public GameObject(string tag = "Untagged") {
            tagged[tag] = this;
        }
        public static GameObject FindGameObjectWithTag(string tag) {
            return tagged[tag];
        }
        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }
        public void SetActive(bool value) {
            activeSelf = value;
        }
        /// <summary>
        /// Calls the named method, private or not, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName) {
            foreach (MonoBehaviour component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public static class Input
    {
        /// <summary>
        /// Set by the host to the keys that went down this frame.
        /// </summary>
        public static KeyCode[] keysDown = new KeyCode[0];
        public static bool GetKeyDown(KeyCode key) {
            return keysDown.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message) {
            Console.Error.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) {
            return Math.Abs(f);
        }
        public static float Round(float f) {
            return (float)Math.Round(f);
        }
        public static int RoundToInt(float f) {
            return (int)Math.Round(f);
        }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
