// Stand-in for Unity's components and assets that only hold state here: Light, AudioSource,
// AudioClip, AnimationClip, Animation, GUITexture, Texture2D, MeshRenderer, AudioEchoFilter,
// ParticleEmitter and Particle. Nothing is rendered or heard; an AudioSource keeps what it played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Light : Behaviour
    {
        public float intensity = 1;
        public Color color = new Color(1, 1, 1);
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool mute;
        /// <summary>Every clip played, one-shots too, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public bool isPlaying => playing && enabled;

        public void Play()
        {
            playing = true;
            played.Add(clip);
        }

        public void Stop() => playing = false;
        public void Pause() => playing = false;
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class Animation : Behaviour
    {
        AnimationClip current;
        double startedAt;
        public AnimationClip clip;

        public void Play()
        {
            current = clip;
            startedAt = Time.time;
        }

        /// <summary>True for the played clip's length in scaled time.</summary>
        public bool isPlaying => current != null && Time.time - startedAt < current.length;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class AudioEchoFilter : Behaviour
    {
    }

    public struct Particle
    {
        public float energy;
        public Color color;
        public Vector3 position;
    }

    public class ParticleEmitter : Component
    {
        public Particle[] particles = new Particle[0];
        public int particleCount => particles.Length;
    }
}
