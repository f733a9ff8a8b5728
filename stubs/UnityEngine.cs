// A plain stand-in for the Unity engine: what the scripts call, and Awake, Start, Update, coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volume)
        {
            System.Console.WriteLine("sound " + clip.name + " at volume " + volume);
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is MonoBehaviour behaviour)
            {
                MonoBehaviour.live.Add(behaviour);
                // Call finds only non-public methods, so Awake runs here only if it is non-public,
                // and it runs even on an inactive GameObject; Unity also calls a public Awake and
                // waits until the object is active.
                behaviour.Call("Awake");
            }
            return component;
        }
    }

    public class WaitForSeconds(float seconds)
    {
        internal float seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal static List<MonoBehaviour> live = new();
        static List<IEnumerator> waiting = new();
        bool started;

        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add(routine);
            }
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                // Start and Update run for every added behaviour, even a disabled one or one on an
                // inactive GameObject, unlike Unity.
                behaviour.Call("Update");
            }
            foreach (IEnumerator routine in waiting.ToArray())
            {
                WaitForSeconds wait = (WaitForSeconds)routine.Current;
                wait.seconds -= deltaTime;
                if (wait.seconds <= 0 && !routine.MoveNext())
                {
                    waiting.Remove(routine);
                }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
}
