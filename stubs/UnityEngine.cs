// Stand-in for the Unity engine (UnityEngine), not the engine itself: only the members that the
// scripts call, plus what the host in example/ needs to play a scene (GameObject.AddComponent,
// PlayerPrefs.SetInt, a settable Time.deltaTime). Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }

    // As in Unity, the engine answers on its main thread only: that thread carries a
    // SynchronizationContext (the host's), and a thread-pool thread, where a plain ContinueWith of a
    // Firebase task runs, has none. There these members throw.
    static class Hilo_Principal
    {
        internal static void Comprobar(string miembro)
        {
            if (Thread.CurrentThread.IsThreadPoolThread && SynchronizationContext.Current == null)
            {
                throw new UnityException(miembro + " can only be called from the main thread.");
            }
        }
    }

    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        readonly List<Component> Componentes = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            Hilo_Principal.Comprobar("SetActive");
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T { name = name };
            componente.gameObject = this;
            Componentes.Add(componente);
            return componente;
        }

        // As in a scene whose objects carry what the scripts ask for: a missing component is added.
        public T GetComponent<T>() where T : Component, new()
        {
            return Componentes.OfType<T>().FirstOrDefault() ?? AddComponent<T>();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component, new()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("ERROR: " + message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> Valores = new Dictionary<string, object>();

        public static void DeleteAll()
        {
            Hilo_Principal.Comprobar("DeleteAll");
            Valores.Clear();
        }

        public static void SetString(string key, string value)
        {
            Hilo_Principal.Comprobar("SetString");
            Valores[key] = value;
        }

        public static void SetInt(string key, int value)
        {
            Hilo_Principal.Comprobar("SetInt");
            Valores[key] = value;
        }

        public static string GetString(string key)
        {
            Hilo_Principal.Comprobar("GetString");
            return Valores.TryGetValue(key, out object valor) && valor is string texto ? texto : "";
        }

        public static int GetInt(string key)
        {
            Hilo_Principal.Comprobar("GetInt");
            return Valores.TryGetValue(key, out object valor) && valor is int numero ? numero : 0;
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    // No sound device: a clip never plays, so isPlaying stays false.
    public class AudioSource : Component
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying => false;

        public void Play()
        {
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green => new Color(0, 1, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);

        public override string ToString()
        {
            return FormattableString.Invariant($"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})");
        }
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime;
    }

    // No art files here: every load gives a blank placeholder named after its path.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }
}
