// A plain stand-in for the Unity engine: its built-in components (Animator, AudioSource, Renderer,
// SpriteRenderer, ParticleSystem, Collider2D, Camera) and its services (Input, Screen, Application,
// Debug, Social).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// Keeps its parameters; nothing is animated.
    /// </summary>
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }

        public void Play(string stateName)
        {
        }
    }

    /// <summary>
    /// Records whether it plays and its volume; makes no sound.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        float m_Volume = 1f;

        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp01(value); }
        }

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { isPlaying = true; }

        internal override void EngineAwake()
        {
            if (playOnAwake && clip != null)
                isPlaying = true;
        }
    }

    /// <summary>
    /// Something drawn: only whether it is shown.
    /// </summary>
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    /// <summary>
    /// An effect: records whether it plays.
    /// </summary>
    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    /// <summary>
    /// A 2D trigger area: an axis-aligned box of size around the object's world position.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = Vector2.one;
    }

    /// <summary>
    /// The view: orthographic, 5 units half-height.
    /// </summary>
    public sealed class Camera : Behaviour
    {
        static Camera fallback;

        public float orthographicSize { get; set; } = 5f;

        /// <summary>
        /// The first enabled camera tagged "MainCamera" in the scene, else a default one.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.SceneObjectsSnapshot())
                    if (go.m_Tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera camera = go.GetComponent<Camera>();
                        if (camera != null && camera.enabled)
                            return camera;
                    }
                if (fallback == null)
                {
                    GameObject go = new GameObject("Main Camera");
                    go.m_Hidden = true;
                    go.tag = "MainCamera";
                    fallback = go.AddComponent<Camera>();
                }
                return fallback;
            }
        }
    }

    public enum KeyCode
    {
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276
    }

    /// <summary>
    /// Reads what the host set through Engine.SetAxis, Engine.Tilt and Engine.SetKey.
    /// </summary>
    public static class Input
    {
        public static Vector3 acceleration { get { return Engine.tilt; } }

        public static float GetAxis(string axisName)
        {
            float value;
            return Engine.axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static bool GetKey(string name) { return Engine.keysDown.ContainsKey(name); }
        public static bool GetKey(KeyCode key) { return GetKey(KeyName(key)); }

        public static bool GetKeyDown(string name)
        {
            int frame;
            return Engine.keysDown.TryGetValue(name, out frame) && frame == Time.frameCount;
        }

        static string KeyName(KeyCode key)
        {
            switch (key)
            {
                case KeyCode.UpArrow: return "up";
                case KeyCode.DownArrow: return "down";
                case KeyCode.LeftArrow: return "left";
                default: return "right";
            }
        }
    }

    /// <summary>
    /// A portrait phone screen.
    /// </summary>
    public static class Screen
    {
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Application
    {
        /// <summary>
        /// Asks the host to end (Engine.QuitRequested).
        /// </summary>
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }

        /// <summary>
        /// NotReachable while Engine.Online is false.
        /// </summary>
        public static NetworkReachability internetReachability
        {
            get { return Engine.Online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    /// <summary>
    /// Writes to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
    }

    /// <summary>
    /// The social platform: by default a local one that is never signed in.
    /// </summary>
    public static class Social
    {
        static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get { return active ?? (active = new LocalPlatform()); }
            set { active = value; }
        }

        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        sealed class LocalPlatform : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser { get { return this; } }
            public bool authenticated { get { return false; } }

            public void Authenticate(Action<bool> callback)
            {
                callback?.Invoke(false);
            }

            public void ReportScore(long score, string board, Action<bool> callback)
            {
                callback?.Invoke(false);
            }

            public void ReportProgress(string id, double progress, Action<bool> callback)
            {
                callback?.Invoke(false);
            }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string id, double progress, Action<bool> callback);
    }
}
