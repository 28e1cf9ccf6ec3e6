// Stand-in for the Unity engine's built-in components, sound and editor drawing (not the engine).
// Sounds are named placeholders: a clip that starts prints one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>The name of the clip last played (the host shows it).</summary>
        public string playing { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name))
                {
                    states[name] = new AnimationState();
                }
                return states[name];
            }
        }

        public void Play(string animation)
        {
            playing = animation;
        }

        internal override void Copied()
        {
            states = new Dictionary<string, AnimationState>();
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    /// <summary>A clip plays from Play until Stop or until another clip is set.</summary>
    public class AudioSource : Behaviour
    {
        AudioClip current;

        public bool isPlaying { get; private set; }

        public AudioClip clip
        {
            get => current;
            set
            {
                isPlaying &= value == current;
                current = value;
            }
        }

        public void Play()
        {
            isPlaying = current != null;
            if (isPlaying)
            {
                Console.WriteLine("sound: " + name + " plays " + current.name);
            }
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
            if (clip != null)
            {
                Console.WriteLine("sound: " + name + " plays " + clip.name + " once");
            }
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
        public Color color { get; set; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class BoxCollider : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        /// <summary>Prints the sphere that the editor would draw.</summary>
        public static void DrawSphere(Vector3 center, float radius)
        {
            Console.WriteLine("gizmo: " + color + " sphere at " + center + ", radius " + radius);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
