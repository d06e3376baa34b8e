// Stand-in for the Unity engine's GUI elements, camera, sound and particles: they hold the values
// that the scripts set and read, and draw or play nothing (blank placeholders, no renderer).
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public class GUITexture : Behaviour
    {
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        // The texture is the rectangle centred on transform.position (viewport, 0..1) with
        // transform.localScale as its viewport width and height.
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 centre = transform.position, size = transform.localScale;
            return Math.Abs(screenPosition.x / Screen.width - centre.x) <= size.x / 2
                && Math.Abs(screenPosition.y / Screen.height - centre.y) <= size.y / 2;
        }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Camera : Behaviour { }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        float playingUntil = float.NegativeInfinity;

        public float pitch { get; set; } = 1;
        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying => Host.time < playingUntil;

        public void Play() => PlayOneShot(clip);

        public void PlayOneShot(AudioClip clip)
        {
            if (clip) playingUntil = Math.Max(playingUntil, Host.time + clip.length);
        }

        internal override void OnWake()
        {
            if (playOnAwake) Play();
        }
    }

    public class ParticleSystem : Component
    {
        float woke;

        public bool enableEmission { get; set; } = true;
        public float startLifetime { get; set; } = 5;
        public float startSize { get; set; } = 1;
        public float duration { get; set; } = 5;

        public bool IsAlive() => Host.time - woke < duration + startLifetime;

        internal override void OnWake() => woke = Host.time;
    }
}
