/*
 * Stand-in for the Unity engine's value types, assets and media components (namespace
 * UnityEngine): Vector2/3, Quaternion, Color, Font and AudioClip placeholders (the art and sound are
 * missing), AudioSource (clip, volume, mute, playing state), AudioListener,
 * Animation (a clip plays for a fixed time) and the two attributes the scripts carry.
 */
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1, 1, 1); } }
    }

    public class Font : Object { }

    public class AudioClip : Object { }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        /// <summary>There is no sound device: an effect over the music has nothing to play on.</summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Animation : Behaviour
    {
        const float clipLength = 0.5f;
        string playing;
        float left;

        public bool Play() { return Play("default"); }

        public bool Play(string animation)
        {
            playing = animation;
            left = clipLength;
            return true;
        }

        public void Stop() { playing = null; }

        public bool IsPlaying(string name) { return playing == name; }

        void Update()
        {
            if (playing == null) return;
            left -= Time.deltaTime;
            if (left <= 0) playing = null;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
