// A plain stand-in for the Unity engine, written for this game: box physics, triggers and raycasts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1, drag, angularDrag;
        public bool isKinematic, useGravity = true;

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            float dt = Time.deltaTime;
            switch (mode)
            {
                case ForceMode.Force: velocity += force / mass * dt; break;
                case ForceMode.Acceleration: velocity += force * dt; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                case ForceMode.VelocityChange: velocity += force; break;
            }
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }

        // Relative to the body's rotation in Unity; the same as world here.
        public void AddRelativeForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }
    }

    /// <summary>An axis-aligned box centred on the transform's position, sized by its scale.</summary>
    public sealed class Collider : Component
    {
        public bool enabled = true, isTrigger;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.gameObject.rigidbody;
                    if (body) return body;
                }
                return null;
            }
        }

        internal Vector3 Min { get { return transform.position - Half; } }
        internal Vector3 Max { get { return transform.position + Half; } }
        Vector3 Half
        {
            get
            {
                Vector3 s = transform.localScale;
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
            }
        }
    }

    public sealed class Collision
    {
        public Transform transform;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public sealed class ConstantForce : Behaviour
    {
        public Vector3 force;
    }

    public sealed class HingeJoint : Component
    {
        /// <summary>
        /// useMotor is only stored here, and nothing drives the hinge, which Unity turns by its
        /// motor when this is set.
        /// </summary>
        public bool useMotor;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(Collider, Collider)> triggers = new HashSet<(Collider, Collider)>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        internal static void Clear()
        {
            triggers.Clear();
            contacts.Clear();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            RaycastHit hit;
            return Raycast(origin, direction, out hit, maxDistance);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
        }

        /// <summary>The nearest enabled solid box that the ray enters from outside within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float length = direction.magnitude;
            if (length == 0) return false;
            Vector3 d = direction / length;
            float nearest = float.MaxValue;
            foreach (Collider c in Colliders())
            {
                // Triggers are never hit here, whereas Unity raycasts also hit trigger colliders
                // unless Physics.queriesHitTriggers or the query option turns that off.
                if (c.isTrigger) continue;
                Vector3 min = c.Min, max = c.Max;
                float enter = float.MinValue, exit = float.MaxValue;
                bool inside = true, miss = false;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = origin[axis], dir = d[axis], lo = min[axis], hi = max[axis];
                    if (o <= lo || o >= hi) inside = false;
                    if (dir == 0)
                    {
                        if (o < lo || o > hi) miss = true;
                        continue;
                    }
                    float t1 = (lo - o) / dir, t2 = (hi - o) / dir;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (inside || miss || enter > exit || enter < 0 || enter > maxDistance) continue;
                if (enter < nearest)
                {
                    nearest = enter;
                    hitInfo.point = origin + d * enter;
                }
            }
            return nearest != float.MaxValue;
        }

        static List<Collider> Colliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (Component c in Host.components)
                if (c is Collider col && col.enabled && !col.destroyed) list.Add(col);
            return list;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
            return amin.x < bmax.x && amax.x > bmin.x && amin.y < bmax.y && amax.y > bmin.y && amin.z < bmax.z && amax.z > bmin.z;
        }

        internal static void Step()
        {
            float dt = Time.deltaTime;
            foreach (Component c in Host.components.ToArray())
            {
                if (!(c is Rigidbody body) || body.isKinematic || body.destroyed) continue;
                if (body.useGravity) body.velocity += gravity * dt;
                ConstantForce cf = body.constantForce;
                if (cf && cf.enabled) body.velocity += cf.force / body.mass * dt;
                body.velocity *= Math.Max(0, 1 - body.drag * dt);
                // Only linear motion is integrated here: angularVelocity and angularDrag are never
                // applied, so bodies never turn, where Unity rotates them.
                body.transform.position += body.velocity * dt;
            }

            List<Collider> all = Colliders();
            var nowTriggers = new HashSet<(Collider, Collider)>();
            var nowContacts = new HashSet<(Collider, Collider)>();
            var enters = new List<(Collider, Collider)>();
            var stays = new List<(Collider, Collider)>();
            var solids = new List<(Collider, Collider, Rigidbody, Rigidbody)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ra == rb) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        if (!Overlap(a, b)) continue;
                        nowTriggers.Add((a, b));
                        if (!triggers.Contains((a, b))) enters.Add((a, b));
                        stays.Add((a, b));
                    }
                    else solids.Add((a, b, ra, rb));
                }
            var collisions = new List<(Collider, Collider)>();
            foreach (var (a, b, ra, rb) in solids)
            {
                if (!Overlap(a, b)) continue;
                // The body is only moved out and stopped on one axis, with no bounce, friction or
                // mass ratio, unlike Unity's solver, and when both bodies are dynamic only the
                // first one moves.
                if (ra != null && !ra.isKinematic) PushOut(ra, a, b);
                else if (rb != null && !rb.isKinematic) PushOut(rb, b, a);
                else continue;
                nowContacts.Add((a, b));
                if (!contacts.Contains((a, b))) collisions.Add((a, b));
            }
            var exits = new List<(Collider, Collider)>();
            foreach (var pair in triggers)
                if (!nowTriggers.Contains(pair) && !pair.Item1.destroyed && !pair.Item2.destroyed && pair.Item1.enabled && pair.Item2.enabled)
                    exits.Add(pair);
            triggers = nowTriggers;
            contacts = nowContacts;

            foreach (var (a, b) in enters) Both(a, b, "OnTriggerEnter");
            foreach (var (a, b) in stays) Both(a, b, "OnTriggerStay");
            foreach (var (a, b) in exits) Both(a, b, "OnTriggerExit");
            // Only OnCollisionEnter is sent here, while Unity also sends OnCollisionStay and
            // OnCollisionExit, and its Collision carries contacts and relative velocity besides a
            // transform.
            foreach (var (a, b) in collisions)
            {
                Host.SendToObject(a.gameObject, "OnCollisionEnter", new Collision { transform = b.transform });
                Host.SendToObject(b.gameObject, "OnCollisionEnter", new Collision { transform = a.transform });
            }
        }

        static void Both(Collider a, Collider b, string message)
        {
            Host.SendToObject(a.gameObject, message, b);
            Host.SendToObject(b.gameObject, message, a);
        }

        // Moves the body out of the other box along the axis of least overlap and stops it on that axis.
        static void PushOut(Rigidbody body, Collider own, Collider other)
        {
            Vector3 amin = own.Min, amax = own.Max, bmin = other.Min, bmax = other.Max;
            int axis = 0;
            float least = float.MaxValue;
            for (int k = 0; k < 3; k++)
            {
                float depth = Math.Min(amax[k], bmax[k]) - Math.Max(amin[k], bmin[k]);
                if (depth < least) { least = depth; axis = k; }
            }
            float sign = (amin[axis] + amax[axis]) >= (bmin[axis] + bmax[axis]) ? 1 : -1;
            Vector3 move = new Vector3(0, 0, 0), v = body.velocity;
            move[axis] = sign * least;
            v[axis] = 0;
            body.transform.position += move;
            body.velocity = v;
        }
    }
}
