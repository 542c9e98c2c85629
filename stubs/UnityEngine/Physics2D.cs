// Stand-in for the engine's 2D physics, plain: bodies of mass 1 with no gravity move by their
// velocity in steps of Time.fixedDeltaTime, and a circle that comes to touch a segment of an edge
// collider gets OnCollisionEnter2D once as the contact begins. No bounce, no other shapes.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        internal Vector2 force;

        public Vector2 velocity;
        /// <summary>
        /// angularVelocity is stored but never turns the body in this stub, while Unity rotates the
        /// body by it every step.
        /// </summary>
        public float angularVelocity;

        /// <summary>
        /// The force acts over the next fixed step, on a mass of 1.
        /// </summary>
        public void AddForce(Vector2 added)
        {
            force = new Vector2(force.x + added.x, force.y + added.y);
        }
    }

    public class Collider2D : Component
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; private set; }

        public GameObject gameObject
        {
            get { return collider.gameObject; }
        }
    }

    public static class Physics2D
    {
        private static readonly HashSet<(CircleCollider2D, EdgeCollider2D)> contacts = new HashSet<(CircleCollider2D, EdgeCollider2D)>();
        private static float pending;

        internal static void Reset()
        {
            contacts.Clear();
            pending = 0f;
        }

        /// <summary>
        /// Runs as many fixed steps as the frame's game time holds.
        /// </summary>
        internal static void Simulate(float gameSeconds)
        {
            pending += gameSeconds;
            while (Time.fixedDeltaTime > 0f && pending >= Time.fixedDeltaTime)
            {
                pending -= Time.fixedDeltaTime;
                Step(Time.fixedDeltaTime);
            }
        }

        private static void Step(float step)
        {
            var edges = new List<EdgeCollider2D>();
            var bodies = new List<Rigidbody2D>();
            foreach (GameObject go in World.objects)
            {
                if (!go.activeInHierarchy) continue;
                EdgeCollider2D edge = go.GetComponent<EdgeCollider2D>();
                if (edge != null) edges.Add(edge);
                Rigidbody2D body = go.GetComponent<Rigidbody2D>();
                if (body != null) bodies.Add(body);
            }

            foreach (Rigidbody2D body in bodies)
            {
                body.velocity = new Vector2(body.velocity.x + body.force.x * step, body.velocity.y + body.force.y * step);
                body.force = Vector2.zero;
                body.transform.position = body.transform.position + (Vector3)body.velocity * step;

                CircleCollider2D circle = body.GetComponent<CircleCollider2D>();
                if (circle == null) continue;
                foreach (EdgeCollider2D edge in edges)
                {
                    var contact = (circle, edge);
                    // Here only the moving body's object gets OnCollisionEnter2D, and nothing is
                    // sent when contact ends. Unity also sends the message to the edge's object
                    // and sends OnCollisionExit2D when they part.
                    if (!Touches(circle, edge)) contacts.Remove(contact);
                    else if (contacts.Add(contact)) World.SendToObject(body.gameObject, "OnCollisionEnter2D", new Collision2D(edge));
                }
            }
        }

        private static bool Touches(CircleCollider2D circle, EdgeCollider2D edge)
        {
            Vector3 center = circle.transform.position;
            center.z = 0f;
            for (int i = 0; i + 1 < edge.points.Length; i++)
            {
                Vector3 a = edge.transform.TransformPoint(edge.points[i]);
                Vector3 b = edge.transform.TransformPoint(edge.points[i + 1]);
                a.z = b.z = 0f;
                Vector3 ab = b - a;
                float length = Vector3.Dot(ab, ab);
                float t = length == 0f ? 0f : System.Math.Clamp(Vector3.Dot(center - a, ab) / length, 0f, 1f);
                if (Vector3.Distance(center, a + ab * t) <= circle.radius) return true;
            }
            return false;
        }
    }
}
