// Stand-in for Unity's GameObject: a named object of the loaded scene holding its components; nothing is drawn.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string name;
        public string tag;
        public Transform transform = new Transform();
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                // A message that no component answers is skipped silently; Unity's SendMessage by
                // default logs an error then.
                if (method != null)
                {
                    method.Invoke(component, value == null ? null : new[] { value });
                }
            }
        }
    }
}
