// Stand-in for the Unity engine (UnityEngine, UnityEngine.U2D): 2D bodies, colliders, sprites, sound and
// resources. Nothing is drawn or heard; missing art is a blank sprite that has only its name.
namespace UnityEngine
{
    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Rigidbody2D : Component
    {
        /// <summary>Moves the object itself.</summary>
        public Vector2 position
        {
            get => transform.position;
            set => transform.position = value;
        }
    }

    public class Collider2D : Component { }

    /// <summary>Touches another box when their rectangles around the objects' positions overlap.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    /// <summary>Plays no animation.</summary>
    public class Animator : Component
    {
        public void SetBool(string name, bool value) { }
    }

    public static class Resources
    {
        /// <summary>Assets are not shipped: each load gives a blank asset named by its path.</summary>
        public static T Load<T>(string path) where T : Object, new() => new T { name = path };
    }
}

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        public Sprite GetSprite(string name) => new Sprite { name = name };
    }
}
