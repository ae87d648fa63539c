// Stand-in for the Unity engine: UnityEngine.Object, GameObject, Component and MonoBehaviour,
// with only the members that src/ calls. A GameObject's SendMessage is how the device's
// UnitySendMessage arrives.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> created = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            created.Add(this);
        }

        public static GameObject Find(string name)
        {
            return created.Find(gameObject => gameObject.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the public method of that name on each component that has one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName);
                if (method != null)
                {
                    method.Invoke(component, new object[] { value });
                }
            }
        }
    }
}
