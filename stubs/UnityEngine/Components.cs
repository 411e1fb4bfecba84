// Stand-in of the Unity engine (not the engine): the built-in components and assets the game's
// scripts use. Nothing is drawn or heard; each keeps the state its callers set, and a few members
// marked STAND-IN ONLY let a host see what the engine would have shown or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        /// <summary>STAND-IN ONLY: the clips given to PlayOneShot, in order.</summary>
        public readonly List<AudioClip> playedOneShots = new List<AudioClip>();

        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { playedOneShots.Add(clip); }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class ParticleSystem : Component
    {
        /// <summary>STAND-IN ONLY: whether Play was called last.</summary>
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>The legacy particle component.</summary>
    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class Animation : Behaviour
    {
        /// <summary>STAND-IN ONLY: the clips queued since the last Stop.</summary>
        public readonly List<string> queued = new List<string>();

        public void PlayQueued(string animation) { queued.Add(animation); }
        public void Stop() { queued.Clear(); }
    }

    public class Animator : Behaviour { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Rigidbody2D : Component
    {
        /// <summary>Moves the object each fixed step.</summary>
        public Vector2 velocity;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        /// <summary>The host makes one to deliver a collision with that object.</summary>
        public Collision2D(GameObject other) { gameObject = other; }
    }

    /// <summary>An orthographic camera with one world unit per screen pixel, centred on its
    /// position, over a 1280 x 720 screen.</summary>
    public class Camera : Behaviour
    {
        const float Width = 1280f, Height = 720f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.objects)
                {
                    var cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled && go.tag == "MainCamera" && go.activeInHierarchy) return cam;
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + p.x - Width / 2, c.y + p.y - Height / 2, c.z + p.z);
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / Width + 0.5f, (p.y - c.y) / Height + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - 0.5f) * Width, c.y + (p.y - 0.5f) * Height, c.z + p.z);
        }
    }
}
