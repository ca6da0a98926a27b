// Stand-in for Unity's runtime services and built-in components (Time, Debug, Screen, Application,
// Resources, Input, AudioSource, Rigidbody, Camera, CanvasGroup, assets and inspector attributes).
// No asset pipeline, audio device or renderer: assets are blank placeholders and sound is a flag.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        internal static float frameTime = 0.02f;
        internal static bool inFixedStep;

        /// <summary>The frame's time scaled by timeScale (the fixed step inside FixedUpdate).</summary>
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameTime * timeScale; } }
    }

    public enum LogType
    {
        Error,
        Warning,
        Log
    }

    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : "[" + type + "] " + text);
            // The stack trace argument is always empty here, whereas Unity passes a stack trace to
            // this callback.
            if (Application.logMessageReceived != null) Application.logMessageReceived(text, "", type);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed width, unlike Unity, which reports the real screen or window size.
        /// </summary>
        public static int width { get { return 1280; } }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static LogCallback logMessageReceived;

        public static string bundleIdentifier { get { return "com.example.racing"; } }

        /// <summary>GAME_DATA_DIR when set, else ./save.</summary>
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                return Path.GetFullPath(string.IsNullOrEmpty(dir) ? "save" : dir);
            }
        }

        /// <summary>Asks the host to end the player.</summary>
        public static void Quit()
        {
            Engine.quitRequested = true;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>No asset pipeline here: hands back a blank placeholder asset named after the path.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string key = typeof(T).Name + ":" + path;
            Object asset;
            if (!loaded.TryGetValue(key, out asset))
            {
                // Never null here, unlike Unity, which returns null when no asset exists at the
                // path.
                asset = new T { name = path };
                loaded[key] = asset;
            }
            return (T)asset;
        }

        public static void UnloadUnusedAssets()
        {
            loaded.Clear();
        }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The device tilt, set by the host.</summary>
        public static Vector3 acceleration { get; internal set; }

        /// <summary>
        /// The same raw value as GetAxisRaw, with no smoothing, and 0 for an unknown axis, where
        /// Unity throws.
        /// </summary>
        public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }

        public static float GetAxisRaw(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0f;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool mute;

        public bool isPlaying { get { return playing; } }

        public void Play()
        {
            // Stays true until Stop or Silence, unlike Unity, where it turns false once a
            // non-looping clip ends.
            playing = isActiveAndEnabled;
        }

        public void Stop()
        {
            playing = false;
        }

        internal override void Silence()
        {
            playing = false;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Camera : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}
