// Stand-in for the Unity engine's object model (not the engine): objects, their components and
// Instantiate/Destroy, with only the members that the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Copies the whole object of a GameObject or component, with its components and their field
        /// values; fields that point at the original's own object or components point at the copy's.
        /// The copy is in the scene and starts next frame.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.components.Clear();
            foreach (Component component in source.components)
            {
                copy.components.Add(component.CopyFor(copy));
            }
            foreach (Component component in copy.components)
            {
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        field.SetValue(component, Remap(field.GetValue(component), source, copy));
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is GameObject ? copy as T : (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
        }

        static object Remap(object value, GameObject source, GameObject copy)
        {
            if (value == source)
            {
                return copy;
            }
            if (value is Component component && component.gameObject == source)
            {
                return copy.components[source.components.IndexOf(component)];
            }
            if (value is Object[] array)
            {
                Array mapped = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                {
                    mapped.SetValue(Remap(array[i], source, copy), i);
                }
                return mapped;
            }
            return value;
        }

        /// <summary>Removes the object from the scene after that much game time.</summary>
        public static void Destroy(GameObject obj, float t)
        {
            Engine.destroys.Add((obj, Engine.clock + t));
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyFor(GameObject copy)
        {
            Component component = (Component)MemberwiseClone();
            component.gameObject = copy;
            component.Copied();
            return component;
        }

        /// <summary>Lets a copy drop the state that it must not share with its original.</summary>
        internal virtual void Copied()
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void Copied()
        {
            started = false;
        }

        /// <summary>Runs this behaviour's IEnumerator method of that name up to its first yield; the player loop resumes it.</summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Engine.Resume(this, (IEnumerator)method.Invoke(this, null));
        }

        /// <summary>Writes to the log (standard error), not to the screen.</summary>
        public static void print(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        /// <summary>Turns the forward axis toward the point, with the world's up kept up.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            float yaw = (float)Math.Atan2(d.x, d.z) / 2, pitch = -(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) / 2;
            float sy = (float)Math.Sin(yaw), cy = (float)Math.Cos(yaw), sx = (float)Math.Sin(pitch), cx = (float)Math.Cos(pitch);
            rotation = new Quaternion(cy * sx, sy * cx, -sy * sx, cy * cx);
        }
    }
}
