// Stand-in for the Unity engine (not Unity's code): box colliders, falling bodies, contacts and the
// circle cast, all without rotation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal Vector2 min => (Vector2)transform.position + size * -0.5f;
        internal Vector2 max => (Vector2)transform.position + size * 0.5f;

        internal bool Touches(BoxCollider2D other) =>
            min.x <= other.max.x && other.min.x <= max.x && min.y <= other.max.y && other.min.y <= max.y;

        internal float Distance(Vector2 point)
        {
            float dx = Math.Max(Math.Max(min.x - point.x, point.x - max.x), 0);
            float dy = Math.Max(Math.Max(min.y - point.y, point.y - max.y), 0);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public float gravityScale = 1;
        internal Vector2 force;

        /// <summary>Acts over the next physics step.</summary>
        public void AddForce(Vector2 force) => this.force += force;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        static List<BoxCollider2D> Colliders() =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();

        /// <summary>Sweeps the circle along the direction in small steps; the first collider on the mask that it meets is hit.</summary>
        public static RaycastHit2D CircleCast(Vector2 origin, float radius, Vector2 direction, float distance, int layerMask)
        {
            // Only 21 sample centres are tested, so a collider narrow enough to fall between them
            // is missed, where Unity's cast would hit it; the hit carries only the collider.
            for (int i = 0; i <= 20; i++)
            {
                var centre = origin + direction * (distance * i / 20);
                var hit = Colliders().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Distance(centre) <= radius);
                if (hit != null) return new RaycastHit2D { collider = hit };
            }
            return default;
        }

        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>One step: bodies fall and move, land on top of solid colliders, and contacts that begin send their messages.</summary>
        internal static void Step()
        {
            foreach (var body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
            {
                body.velocity += gravity * (body.gravityScale * Time.deltaTime) + body.force * (Time.deltaTime / body.mass);
                body.force = default;
                var box = body.GetComponent<BoxCollider2D>();
                float bottom = box.min.y;
                body.transform.localPosition += (Vector3)(body.velocity * Time.deltaTime);
                // Bodies are stopped only by landing on top of a solid collider; unlike Unity,
                // nothing blocks them from the side or from below.
                foreach (var floor in Colliders().Where(c => c != box && !c.isTrigger))
                    if (body.velocity.y <= 0 && bottom >= floor.max.y - 0.01f && box.min.y < floor.max.y && box.min.x < floor.max.x && floor.min.x < box.max.x)
                    {
                        body.transform.localPosition += new Vector3(0, floor.max.y - box.min.y, 0);
                        body.velocity.y = 0;
                    }
            }
            var all = Colliders();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if (all[i].Touches(all[j])) now.Add((all[i], all[j]));
            // Unlike Unity, which needs a Rigidbody2D in the pair, any two touching colliders get
            // contact messages here, and only the Enter ones, never Stay or Exit.
            foreach (var (a, b) in now.Except(touching))
            {
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                if (a.isTrigger || b.isTrigger)
                {
                    a.gameObject.SendMessage("OnTriggerEnter2D", b);
                    b.gameObject.SendMessage("OnTriggerEnter2D", a);
                }
                else
                {
                    a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
            touching = now;
        }

        internal static void Reset() => touching.Clear();
    }
}
