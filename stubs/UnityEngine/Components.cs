// Stand-in for the Unity engine's camera, audio, sprites and plain 2D physics. Sounds are written
// as lines on standard output; colliders are circles around their transform's position.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>
        /// Half the screen's height in world units, as an orthographic camera of size 5 shows it.
        /// </summary>
        private const float halfHeight = 5f;

        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera")[0].GetComponent<Camera>(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = halfHeight / (Screen.height / 2f);
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z + position.z);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public float volume = 1f;

        /// <summary>
        /// Writes the clip's name and ignores the position, where Unity plays the clip through a
        /// temporary audio source at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public float gravityScale = 1f;
        /// <summary>
        /// A single vertical speed, changed only by gravity in Simulate, where Unity's
        /// Rigidbody2D.velocity is a public Vector2.
        /// </summary>
        internal float velocity;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal bool Overlaps(float x, float y, float otherRadius)
        {
            float dx = transform.position.x - x;
            float dy = transform.position.y - y;
            return dx * dx + dy * dy < (radius + otherRadius) * (radius + otherRadius);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; private set; }

        internal Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public static class Physics2D
    {
        private const float gravity = 9.81f;

        internal static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();

        /// <summary>
        /// The first live collider that the circle touches, or null.
        /// </summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius)
        {
            return Engine.Live<CircleCollider2D>().FirstOrDefault(c => c.Overlaps(point.x, point.y, radius));
        }

        /// <summary>
        /// Lets the non-kinematic bodies fall, then tells both objects of each pair of colliders
        /// that has just begun to overlap.
        /// </summary>
        internal static void Simulate()
        {
            foreach (Rigidbody2D body in Engine.Live<Rigidbody2D>().Where(b => !b.isKinematic))
            {
                body.velocity -= gravity * body.gravityScale * Time.deltaTime;
                body.transform.position.y += body.velocity * Time.deltaTime;
            }
            List<CircleCollider2D> colliders = Engine.Live<CircleCollider2D>();
            HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    CircleCollider2D a = colliders[i];
                    CircleCollider2D b = colliders[j];
                    if (a.gameObject != b.gameObject && a.Overlaps(b.transform.position.x, b.transform.position.y, b.radius))
                    {
                        now.Add(Tuple.Create<Collider2D, Collider2D>(a, b));
                    }
                }
            }
            Tuple<Collider2D, Collider2D>[] begun = now.Where(pair => !touching.Contains(pair)).ToArray();
            touching = now;
            // Unity sends these only when one of the two objects has a Rigidbody2D and pushes
            // solid bodies apart; this stub sends them for any overlapping pair and moves nothing.
            foreach (Tuple<Collider2D, Collider2D> pair in begun)
            {
                if (pair.Item1.isTrigger || pair.Item2.isTrigger)
                {
                    Engine.Broadcast(pair.Item1.gameObject, "OnTriggerEnter2D", pair.Item2);
                    Engine.Broadcast(pair.Item2.gameObject, "OnTriggerEnter2D", pair.Item1);
                }
                else
                {
                    Engine.Broadcast(pair.Item1.gameObject, "OnCollisionEnter2D", new Collision2D(pair.Item2.gameObject));
                    Engine.Broadcast(pair.Item2.gameObject, "OnCollisionEnter2D", new Collision2D(pair.Item1.gameObject));
                }
            }
        }
    }
}
