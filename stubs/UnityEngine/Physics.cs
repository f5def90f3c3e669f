// Stand-in for the Unity engine's physics, terrain and navigation (not Unity itself). There is no
// simulation: the host delivers contacts with SendMessage, and rays test spheres around colliders.
using System;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
        public float drag, angularDrag = 0.05f;
        /// <summary>What AddForce has given a body of mass 1, over one physics step of 0.02 s each.</summary>
        public Vector3 velocity;

        public Vector3 position { get => transform.position; set => transform.position = value; }
        public void MovePosition(Vector3 position) => transform.position = position;
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        /// <summary>Rays hit a sphere of this radius around the object's position.</summary>
        public float radius = 0.5f;
    }

    public class CapsuleCollider : Collider
    {
        public int direction = 1;
        public Vector3 center;
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point, normal;
        public float distance;
        public Transform transform => collider == null ? null : collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(origin, direction, out hitInfo, float.PositiveInfinity);

        /// <summary>The nearest active collider on the ray; one that the ray starts inside is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var d = direction.normalized;
            var best = maxDistance;
            foreach (var c in Engine.Live<Collider>().Where(c => c.enabled).ToList())
            {
                var oc = origin - c.transform.position;
                var rr = c.radius * c.radius;
                var b = Vector3.Dot(oc, d);
                var disc = b * b - (oc.sqrMagnitude - rr);
                if (oc.sqrMagnitude < rr || disc < 0) continue;
                var t = -b - (float)Math.Sqrt(disc);
                if (t < 0 || t > best) continue;
                best = t;
                var point = origin + d * t;
                hitInfo = new RaycastHit { collider = c, point = point, normal = (point - c.transform.position).normalized, distance = t };
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>Flat ground at the height of its object.</summary>
    public class Terrain : Component
    {
        public static Terrain activeTerrain => Engine.Live<Terrain>().FirstOrDefault();
        public float SampleHeight(Vector3 worldPosition) => transform.position.y;
    }
}

namespace UnityEngine.AI
{
    /// <summary>Walks straight to its destination at its speed.</summary>
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f;
        Vector3? target;

        public Vector3 destination { get => target ?? transform.position; set => target = value; }

        void Update()
        {
            if (target == null) return;
            var way = target.Value - transform.position;
            var step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? target.Value : transform.position + way.normalized * step;
        }
    }
}
