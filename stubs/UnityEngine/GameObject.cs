// Unity エンジンのスタンドイン: UnityEngine.GameObject
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public Transform transform;
        internal bool destroyed;

        /// <summary>
        /// シーンに置かれる GameObject を作る.
        /// </summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
            {
                PlayerLoop.objects.Add(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// 派生クラスも含めて最初に合うコンポーネントを返す.
        /// </summary>
        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            return PlayerLoop.objects.Find(o => o.name == name);
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    PlayerLoop.Invoke(behaviour, methodName);
                }
            }
        }
    }
}
