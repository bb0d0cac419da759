// Stand-in for the Unity engine: the members that the game calls. Nothing is drawn; the host (example/)
// builds the objects, taps them and lets time pass.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only a null reference is false here; in Unity, a destroyed object also converts to
        /// false.
        /// </summary>
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        private List<MonoBehaviour> m_Components = new List<MonoBehaviour>();

        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T();
            component.gameObject = this;
            m_Components.Add(component);
            if (activeSelf)
            {
                // Unity calls Awake before OnEnable and delays Start until just before the next
                // frame; here Start runs at once and Awake never runs.
                Enable(component);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return m_Components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return m_Components.OfType<T>().ToArray();
        }

        // On activation each behaviour gets OnEnable, then Start once if the object is still active.
        public void SetActive(bool value)
        {
            // Deactivating calls no OnDisable here, unlike Unity.
            bool enabling = value && !activeSelf;
            activeSelf = value;
            if (enabling)
            {
                foreach (var behaviour in GetComponents<MonoBehaviour>())
                {
                    Enable(behaviour);
                }
            }
        }

        // The host taps a button with SendMessage("OnClick").
        public void SendMessage(string methodName)
        {
            // A behaviour without the method is skipped silently; Unity's SendMessage by default
            // logs an error when no component receives it.
            foreach (var behaviour in GetComponents<MonoBehaviour>())
            {
                behaviour.Call(methodName);
            }
        }

        private void Enable(MonoBehaviour behaviour)
        {
            behaviour.Call("OnEnable");
            if (activeSelf && !behaviour.m_Started)
            {
                behaviour.m_Started = true;
                behaviour.Call("Start");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Started;

        public void Invoke(string methodName, float time)
        {
            Time.s_Invokes.Add(Tuple.Create(Time.time + time, this, methodName));
        }

        public void CancelInvoke(string methodName)
        {
            Time.s_Invokes.RemoveAll(invoke => invoke.Item2 == this && invoke.Item3 == methodName);
        }

        internal void Call(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }
    }

    // The clock: Pass lets time pass and runs the invokes that fall due, in time order, unless their object is inactive.
    public static class Time
    {
        public static float time;
        internal static List<Tuple<float, MonoBehaviour, string>> s_Invokes = new List<Tuple<float, MonoBehaviour, string>>();

        public static void Pass(float seconds)
        {
            float end = time + seconds;
            Tuple<float, MonoBehaviour, string> invoke;
            while ((invoke = s_Invokes.Where(due => due.Item1 <= end).OrderBy(due => due.Item1).FirstOrDefault()) != null)
            {
                s_Invokes.Remove(invoke);
                time = invoke.Item1;
                if (invoke.Item2.gameObject.activeSelf)
                {
                    invoke.Item2.Call(invoke.Item3);
                }
            }
            time = end;
        }
    }

    public class Transform
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void OpenURL(string url)
        {
            Debug.Log("Opening URL: " + url);
        }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    // In memory.
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> s_Ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return s_Ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            s_Ints[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // The bridge to Java, answered by a device stand-in whose installed packages the host sets.
    public class AndroidJavaObject
    {
        public static readonly HashSet<string> InstalledPackages = new HashSet<string>();

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject();
        }

        public T Call<T>(string methodName, params object[] args)
        {
            // Only getLaunchIntentForPackage gets a real answer, which is null unless the package
            // is in InstalledPackages; any other call returns a fresh object, where Unity would
            // call into Java.
            if (methodName == "getLaunchIntentForPackage" && !InstalledPackages.Contains((string)args[0]))
            {
                return default(T);
            }
            return (T)(object)new AndroidJavaObject();
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
