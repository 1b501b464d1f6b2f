// Stand-in for the Unity engine's objects (Object, GameObject, Component, Transform, MonoBehaviour, Camera, physics messages' arguments): the host plays the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A GameObject keeps its components in a list, with a Transform added at construction, and
    /// transforms keep their parent and child lists by hand.
    /// </summary>
    public class Object
    {
        // what DontDestroyOnLoad marked: the engine keeps these when it loads another scene
        public static readonly HashSet<Object> keptOnSceneLoad = new HashSet<Object>();

        public virtual string name { get; set; }

        public static void DontDestroyOnLoad(Object target)
        {
            keptOnSceneLoad.Add(target);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // calls the method of that name, public or private, on each component, as the engine sends its messages;
        // with an argument, only a method whose parameter is exactly the argument's type, as the engine checks its physics and controller messages
        public void SendMessage(string methodName, object value = null)
        {
            Type[] types = value == null ? Type.EmptyTypes : new[] { value.GetType() };
            object[] arguments = value == null ? null : new[] { value };
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.ExactBinding, null, types, null);
                // A name that no component has is skipped silently in this stub, unlike Unity,
                // whose default RequireReceiver option logs an error.
                if (method != null)
                {
                    method.Invoke(component, arguments);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Camera : MonoBehaviour
    {
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                // Built from this transform's own fields only, with no parent's matrix applied,
                // unlike Unity, which composes the matrices of every parent.
                Matrix4x4 m = new Matrix4x4();
                m.SetTRS(position, rotation, localScale);
                return m;
            }
        }

        public Matrix4x4 worldToLocalMatrix
        {
            get { return localToWorldMatrix.inverse; }
        }
    }

    public class Collider : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class Collision
    {
    }

    public class ControllerColliderHit
    {
    }
}
