// Stand-in for the Unity engine's built-in components and assets (UnityEngine.dll is not on this
// machine): they hold the state the game's scripts set and read; nothing is rendered or heard.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public string name;
        public float length;
        public float speed = 1;
        public float time;
    }

    /// <summary>
    /// Named states, from the clips the host adds; it keeps which clip plays.
    /// </summary>
    public class Animation : Behaviour
    {
        private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        private string playing;
        private string first;

        public AnimationState this[string name]
        {
            get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState { name = newName, length = clip.length };
            if (first == null)
                first = newName;
        }

        /// <summary>
        /// A clip here never ends and its time never advances, so it counts as playing until Stop
        /// or another Play, unlike Unity, where a clip that does not loop stops at its end.
        /// </summary>
        public bool IsPlaying(string name)
        {
            return playing == name;
        }

        /// <summary>
        /// Plays the first clip added.
        /// </summary>
        public bool Play()
        {
            return Play(first);
        }

        public bool Play(string animation)
        {
            if (animation == null || !states.ContainsKey(animation))
                return false;
            playing = animation;
            return true;
        }

        /// <summary>
        /// Switches at once with no blend, unlike Unity, which fades from the old clip to the new
        /// one over a short time.
        /// </summary>
        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void Stop(string name)
        {
            if (playing == name)
                playing = null;
        }

        internal override void Cloned()
        {
            Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
            foreach (AnimationState s in states.Values)
                copy[s.name] = new AnimationState { name = s.name, length = s.length, speed = s.speed, time = s.time };
            states = copy;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        /// <summary>
        /// Stays true after Play until Pause, unlike Unity, where it turns false once the clip has
        /// finished.
        /// </summary>
        public bool isPlaying;
        /// <summary>
        /// Stand-in only: the clips PlayOneShot was given, in order, for the host to hear.
        /// </summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        private bool paused;

        public void Play()
        {
            isPlaying = true;
            paused = false;
        }

        public void Pause()
        {
            paused |= isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying |= paused;
            paused = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShots.Add(clip);
        }

        internal override void Cloned()
        {
            oneShots.Clear();
        }
    }

    public class Light : Behaviour
    {
        public float range = 10;
        public float intensity = 1;
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Set by the host, as the movement would.
        /// </summary>
        public Vector3 velocity;
        public float height = 2;
    }

    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
    }

    public class GUIText : Behaviour
    {
        public string text;
        public Vector2 pixelOffset;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        private static Texture2D white;

        public static Texture2D whiteTexture
        {
            get { return white ?? (white = new Texture2D { name = "white" }); }
        }
    }

    public enum ScaleMode
    {
        StretchToFill
    }
}
