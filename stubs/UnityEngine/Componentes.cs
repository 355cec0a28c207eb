// Stand-in of the Unity engine, not Unity's code: the engine's components and assets that the
// scripts use. Sound is not played: what plays is kept in Motor.Sonidos for the start to show.

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool playOnAwake = true;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Motor.Sonidos.Add(clip ? clip.name : "(ninguno)");
        }

        public void Pause() => isPlaying = false;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Motor.Sonidos.Add(clip.name);
    }

    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;

        public Material(Shader shader) => this.shader = shader;

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            color = source.color;
            mainTexture = source.mainTexture;
        }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
        bool propio;

        /// <summary>As in Unity, the first use hands this renderer its own copy of the material.</summary>
        public Material material
        {
            get
            {
                if (!propio) sharedMaterial = new Material(sharedMaterial);
                propio = true;
                return sharedMaterial;
            }
        }
    }

    public class Light : Component
    {
        public float range = 10;
    }

    /// <summary>No animation is played.</summary>
    public class Animator : Component
    {
        public void SetFloat(string name, float value) { }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class SphereCollider : Component
    {
        public float radius = 0.5f;
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
