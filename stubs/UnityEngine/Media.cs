// Stand-in for the Unity engine's animation, sound, rendering and GUI (not Unity itself). Nothing is
// drawn or heard; what was played and drawn can be read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Material : Object { }
    public class GUIStyle { public string name; }
    public class GUISkin : Object { public GUIStyle[] customStyles = new GUIStyle[0]; }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain field here; in Unity, reading renderer.material makes and assigns a copy of the
        /// shared material for that renderer.
        /// </summary>
        public Material material;
    }

    public class AnimationClip : Object { }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public class AnimationState
    {
        public string name;
        public WrapMode wrapMode;
        public int layer;
        /// <summary>
        /// Every state lasts 1 second unless set, where Unity takes the length from the clip.
        /// </summary>
        public float length = 1;
        public float time;
        internal bool playing;
    }

    /// <summary>Plays clips by name; a Once clip stops after its length.</summary>
    public class Animation : MonoBehaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        internal override void Cloned()
        {
            base.Cloned();
            states = states.Values.ToDictionary(s => s.name, s => new AnimationState { name = s.name, wrapMode = s.wrapMode, layer = s.layer, length = s.length });
        }

        /// <summary>
        /// An unknown name makes an empty state here, so Play works for any name; Unity's indexer
        /// gives null and Play returns false when there is no such clip.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name };

        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
        public bool Play(string animation, PlayMode mode)
        {
            var s = this[animation];
            foreach (var o in states.Values.Where(o => o != s && (mode == PlayMode.StopAll || o.layer == s.layer))) o.playing = false;
            if (!s.playing) s.time = 0;
            s.playing = true;
            return true;
        }
        /// <summary>
        /// Switches at once here, where Unity fades over 0.3 seconds by default.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        public void Stop(string name) => this[name].playing = false;
        public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.playing;

        void Update()
        {
            foreach (var s in states.Values.Where(s => s.playing))
            {
                s.time += Time.deltaTime;
                if (s.wrapMode != WrapMode.Loop && s.time >= s.length) s.playing = false;
            }
        }
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Fixed at 1 second unless set; in Unity the length is read-only and comes from the audio
        /// data.
        /// </summary>
        public float length = 1;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1, minDistance = 1;
        /// <summary>Every clip played, in order.</summary>
        public List<AudioClip> played = new List<AudioClip>();

        internal override void Cloned() => played = new List<AudioClip>();
        public void Play() => played.Add(clip);
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) => played.Add(clip);
    }

    public enum KeyCode { F = 102 }

    /// <summary>Answers what the host set for this frame: keys held, buttons pressed, a click point.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly HashSet<string> buttonsDown = new HashSet<string>();
        public static Vector2? click;

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
        public static bool anyKey => keys.Count > 0 || buttonsDown.Count > 0 || click != null;

        internal static void EndFrame() { buttonsDown.Clear(); click = null; }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class GUI
    {
        /// <summary>What OnGUI drew this frame: the texture's or style's name, and where.</summary>
        public static readonly List<(string name, Rect rect)> drawn = new List<(string, Rect)>();

        public static void DrawTexture(Rect position, Texture image) => drawn.Add((image?.name, position));
        public static bool Button(Rect position, Texture image) => Pressed(position, image?.name);
        public static bool Button(Rect position, string text, GUIStyle style) => Pressed(position, style?.name);

        static bool Pressed(Rect position, string name)
        {
            drawn.Add((name, position));
            return Input.click is Vector2 p && position.Contains(p);
        }
    }

    public static class ScreenCapture
    {
        /// <summary>Writes a blank PNG of the screen's size times superSize: there is no renderer.</summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            int w = Screen.width * superSize, h = Screen.height * superSize;
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Fastest, true))
                for (var row = 0; row < h; row++) z.Write(new byte[1 + w * 3]);
            using var png = File.Create(filename);
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", BigEndian(w).Concat(BigEndian(h)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
        }

        static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        static void Chunk(Stream png, string type, byte[] data)
        {
            var body = type.Select(c => (byte)c).Concat(data).ToArray();
            png.Write(BigEndian(data.Length));
            png.Write(body);
            png.Write(BigEndian((int)Crc(body)));
        }

        static uint Crc(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in bytes)
            {
                crc ^= b;
                for (var i = 0; i < 8; i++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }
    }
}
