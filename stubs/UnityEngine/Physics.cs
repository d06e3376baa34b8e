// Stand-in for the Unity engine's physics, kept plain: every collider is an
// axis-aligned box centred on its transform and sized by its scale; a Rigidbody moves by its
// velocity; overlaps send the trigger and collision messages; a joint breaks above its breakForce.
// No gravity and no contact response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger { get; set; }

        Vector3 Half => new Vector3(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y), Math.Abs(transform.localScale.z)) / 2;
        Vector3 Min => transform.position - Half;
        Vector3 Max => transform.position + Half;

        internal bool Overlaps(Collider other)
        {
            Vector3 min = Min, max = Max, otherMin = other.Min, otherMax = other.Max;
            for (int axis = 0; axis < 3; axis++)
                if (min[axis] >= otherMax[axis] || otherMin[axis] >= max[axis]) return false;
            return true;
        }

        internal Vector3 ClosestPoint(Vector3 point)
        {
            Vector3 min = Min, max = Max;
            for (int axis = 0; axis < 3; axis++) point[axis] = Math.Clamp(point[axis], min[axis], max[axis]);
            return point;
        }

        // Where the ray enters the box; a ray that starts inside it misses, as in Unity.
        internal bool Entry(Ray ray, out float distance, out Vector3 normal)
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            Vector3 min = Min, max = Max;
            bool inside = true;
            normal = Vector3.zero;
            for (int axis = 0; axis < 3; axis++)
            {
                float origin = ray.origin[axis], direction = ray.direction[axis], lo = min[axis], hi = max[axis];
                inside &= origin > lo && origin < hi;
                if (Math.Abs(direction) < 1e-7f)
                {
                    if (origin < lo || origin > hi) { distance = 0; return false; }
                    continue;
                }
                float t1 = (lo - origin) / direction, t2 = (hi - origin) / direction;
                if (Math.Min(t1, t2) > near)
                {
                    near = Math.Min(t1, t2);
                    normal = Vector3.zero;
                    normal[axis] = direction > 0 ? -1 : 1;
                }
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return !inside && near >= 0 && near <= far;
        }
    }

    public class BoxCollider : Collider { }

    public class WheelCollider : Collider
    {
        public float motorTorque { get; set; }
        public float steerAngle { get; set; }
    }

    public enum RigidbodyConstraints { None = 0, FreezePosition = 14 }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1;
        public RigidbodyConstraints constraints { get; set; }

        public void AddForce(Vector3 force)
        {
            // Velocity changes at once here, while Unity applies a force at the next physics step.
            // The hinge also breaks when one force on its body exceeds breakForce, whereas Unity
            // compares breakForce with the load the joint carries.
            velocity += force / mass * Time.fixedDeltaTime;
            var joint = gameObject.hingeJoint;
            if (joint && force.magnitude > joint.breakForce) Destroy(joint);
        }

        // Pushes away from the point, less the farther the body is, nothing at the radius; the
        // push is aimed as from upwardsModifier below the point.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            float distance = Vector3.Distance(transform.position, explosionPosition);
            // A radius of 0 gives no push here, while Unity applies the full force at any distance
            // when the radius is 0.
            if (distance >= explosionRadius) return;
            var away = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
            AddForce(away * (explosionForce * (1 - distance / explosionRadius)));
        }

        internal void Move()
        {
            if (constraints != RigidbodyConstraints.FreezePosition)
                transform.position += velocity * Time.fixedDeltaTime;
        }
    }

    public struct JointMotor
    {
        public float targetVelocity;

        public override string ToString() => "targetVelocity " + Vector2.Text(targetVelocity);
    }

    public class HingeJoint : Component
    {
        public JointMotor motor { get; set; }
        public float breakForce { get; set; } = float.PositiveInfinity;
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders() =>
            Host.live.Where(g => g.active).SelectMany(g => g.components.OfType<Collider>()).ToList();

        /// <summary>
        /// -1 takes every layer, while Unity's default mask leaves out the Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, Mathf.Infinity, -1);

        // The nearest box the ray enters, among those on a layer in layerMask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (var collider in Colliders())
                if ((layerMask & (1 << collider.gameObject.layer)) != 0 && collider.Entry(ray, out float at, out Vector3 normal)
                    && at <= distance && (!found || at < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * at, normal = normal, distance = at, collider = collider };
                    found = true;
                }
            return found;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Colliders().Where(c => Vector3.Distance(c.ClosestPoint(position), position) <= radius).ToArray();

        // Moves the bodies, then sends what began, kept or stopped overlapping, for each pair of
        // boxes on two objects of which one has a Rigidbody.
        internal static void Step()
        {
            foreach (var body in Host.live.Where(g => g.active).Select(g => g.rigidbody).Where(b => b).ToArray())
                body.Move();
            var colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject != b.gameObject && (a.rigidbody || b.rigidbody) && a.Overlaps(b)) now.Add((a, b));
                }
            // OnCollisionStay and OnCollisionExit are never sent here, unlike Unity, which sends
            // both for colliding pairs.
            foreach (var pair in now)
            {
                bool trigger = pair.Item1.isTrigger || pair.Item2.isTrigger;
                if (!touching.Contains(pair)) Send(pair, trigger ? "OnTriggerEnter" : "OnCollisionEnter");
                else if (trigger) Send(pair, "OnTriggerStay");
            }
            foreach (var pair in touching)
                if (!now.Contains(pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger)) Send(pair, "OnTriggerExit");
            touching = now;
        }

        static void Send((Collider, Collider) pair, string message)
        {
            var (a, b) = pair;
            if (a && b) Host.Message(a.gameObject, message, b);
            if (a && b) Host.Message(b.gameObject, message, a);
        }
    }
}
