// Stand-in for the Unity engine's audio, sprite, animator and 2D physics components
// (UnityEngine). Colliders are axis-aligned boxes; Engine moves and collides them.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        public bool loop;

        // Writes the clip it plays, unless all audio is paused.
        public void Play()
        {
            if (!AudioListener.pause)
                System.Console.WriteLine("sound: " + (clip == null ? "none" : clip.name));
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Component { }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public Vector2 velocity;
        public bool freezeRotation;
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        public Bounds bounds
        {
            get
            {
                Vector3 scale = transform.localScale;
                float height = this is EdgeCollider2D ? 0 : size.y * scale.y;
                return new Bounds(transform.position, new Vector3(size.x * scale.x, height, 0));
            }
        }

        // Overlap or touch.
        public bool IsTouching(Collider2D other)
        {
            if (!gameObject.activeInHierarchy || !other.gameObject.activeInHierarchy)
                return false;
            Bounds a = bounds, b = other.bounds;
            const float e = 0.0001f;
            return a.min.x <= b.max.x + e && b.min.x <= a.max.x + e && a.min.y <= b.max.y + e && b.min.y <= a.max.y + e;
        }
    }

    // A line: a box of height 0.
    public class EdgeCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject { get; private set; }

        public Collision2D(GameObject other) { gameObject = other; }
    }
}
