/*
 * Stand-in for Unity's built-in components and assets: Camera, Renderer, Material, colliders,
 * AudioSource, AudioClip and Font. They hold state only: nothing is drawn or heard.
 */
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Color backgroundColor;
        public float orthographicSize = 5f;
    }

    public class Renderer : Behaviour
    {
        /// <summary>
        /// Unity's renderer.material returns a per-renderer copy named with " (Instance)"; this
        /// stub gives one plain field named "default".
        /// </summary>
        public Material material = new Material { name = "default" };
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class BoxCollider2D : Behaviour
    {
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class Font : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool mute;
        bool playing;

        public bool isPaused { get; private set; }
        public bool isPlaying => playing && !isPaused;

        public void Play()
        {
            playing = true;
            isPaused = false;
        }

        public void Pause()
        {
            isPaused = playing;
        }

        public void UnPause()
        {
            isPaused = false;
        }

        public void Stop()
        {
            playing = false;
            isPaused = false;
        }
    }
}
