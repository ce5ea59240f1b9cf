// Stand-in for the Unity engine (UnityEngine): only the members that src/ calls, kept in memory.
// It also plays the engine's part for a host program: Component.SendMessage sends the messages that
// Unity sends by name, and Time.Advance moves the unscaled clock on and resumes due coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            _values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return _values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            _values[key] = value;
        }

        public static void DeleteAll()
        {
            _values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }
    }

    public static class Time
    {
        /// <summary>Seconds since the start; moves only through Advance.</summary>
        public static float unscaledTime { get; private set; }

        /// <summary>
        /// The host's part: moves the clock on, then resumes each coroutine whose wait has passed.
        /// </summary>
        public static void Advance(float seconds)
        {
            unscaledTime += seconds;
            MonoBehaviour.ResumeDueCoroutines();
        }
    }

    public class Object
    {
        private bool _destroyed;

        public static implicit operator bool(Object exists)
        {
            return (object)exists != null && !exists._destroyed;
        }

        public static void Destroy(Object obj)
        {
            obj._destroyed = true;
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                foreach (Component component in gameObject.components)
                {
                    component._destroyed = true;
                }
            }
        }

        /// <summary>There are no scenes to load here, so every object already stays.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        /// <summary>Calls the method of that name, public or private, on each component of the object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
                }
            }
        }
    }

    public class MonoBehaviour : Component
    {
        private class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeAt;
        }

        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();

        public void StartCoroutine(IEnumerator routine)
        {
            Step(new Coroutine { owner = this, routine = routine });
        }

        internal static void ResumeDueCoroutines()
        {
            foreach (Coroutine coroutine in _coroutines.ToArray())
            {
                // A destroyed object's coroutines stop with it.
                if (!coroutine.owner || coroutine.resumeAt <= Time.unscaledTime)
                {
                    _coroutines.Remove(coroutine);
                    if (coroutine.owner)
                    {
                        Step(coroutine);
                    }
                }
            }
        }

        // Runs the routine to its next yield and, unless it ended, keeps it until its wait has passed.
        private static void Step(Coroutine coroutine)
        {
            if (coroutine.routine.MoveNext())
            {
                WaitForSecondsRealtime wait = coroutine.routine.Current as WaitForSecondsRealtime;
                coroutine.resumeAt = Time.unscaledTime + (wait != null ? wait.waitTime : 0f);
                _coroutines.Add(coroutine);
            }
        }
    }

    public class WaitForSecondsRealtime
    {
        public float waitTime { get; set; }

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }
    }

    public struct Vector2
    {
        public static Vector2 zero
        {
            get { return new Vector2(); }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
