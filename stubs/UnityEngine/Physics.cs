// A plain stand-in for Unity's engine runtime, written for this game; not the engine.
// Plain physics: rigidbodies move by their velocity, sphere colliders touch, no response.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112,
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
        // Mass 1: the force acts for one fixed step.
        public void AddForce(Vector3 force) { velocity = velocity + force * Physics.Step; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics
    {
        internal const float Step = 0.02f;
        internal static HashSet<(int, int)> ignored = new HashSet<(int, int)>();
        static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

        static (int, int) Pair(int a, int b) { return a < b ? (a, b) : (b, a); }
        public static void IgnoreLayerCollision(int layer1, int layer2) { IgnoreLayerCollision(layer1, layer2, true); }
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            if (ignore) ignored.Add(Pair(layer1, layer2)); else ignored.Remove(Pair(layer1, layer2));
        }

        static float Radius(SphereCollider c)
        {
            Vector3 s = c.transform.localScale;
            return c.radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
        }

        static bool Touch(SphereCollider a, SphereCollider b)
        {
            return a.enabled && b.enabled && !a.destroyed && !b.destroyed && a.gameObject.Live && b.gameObject.Live
                && (a.rigidbody || b.rigidbody) && !ignored.Contains(Pair(a.gameObject.layer, b.gameObject.layer))
                && Vector3.Distance(a.transform.position, b.transform.position) < Radius(a) + Radius(b);
        }

        // One fixed step: move the rigidbodies, then send the contact messages.
        internal static void Simulate()
        {
            var colliders = new List<SphereCollider>();
            foreach (GameObject g in Scene.objects.ToArray())
            {
                if (!g.Live) continue;
                Rigidbody body = g.rigidbody;
                // Only velocity moves a body: there is no gravity, no push apart on contact and
                // constraints are ignored, unlike Unity.
                if (body) g.transform.position = g.transform.position + body.velocity * Step;
                foreach (Component c in g.components) if (c is SphereCollider s) colliders.Add(s);
            }
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    SphereCollider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !Touch(a, b)) continue;
                    now.Add((a, b));
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (touching.Contains((a, b)))
                    {
                        if (trigger) { Message(a, "OnTriggerStay", b); Message(b, "OnTriggerStay", a); }
                    }
                    else if (trigger) { Message(a, "OnTriggerEnter", b); Message(b, "OnTriggerEnter", a); }
                    else
                    {
                        Message(a, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                        Message(b, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                    }
                }
            // Contacts that end send no OnTriggerExit or OnCollisionExit, and ongoing collisions
            // send no OnCollisionStay, unlike Unity.
            touching = now;
        }

        static void Message(Collider to, string name, object arg)
        {
            foreach (Component c in to.gameObject.components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) Scene.Send(c, name, true, arg);
        }

        internal static void Reset() { ignored.Clear(); touching.Clear(); }
    }
}
