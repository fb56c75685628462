// Stand-in for the Unity engine API (no engine here): Physics.Raycast against colliders taken as axis-aligned
// boxes (position + center, size x lossyScale), Ray, RaycastHit, Collider, BoxCollider and Rigidbody (no simulation),
// and ParticleSystem's collisions.
using System;
using System.Globalization;

namespace UnityEngine
{
    public partial struct Ray
    {
        Vector3 m_Origin, m_Direction;
        public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }
        public Vector3 origin { get => m_Origin; set => m_Origin = value; }
        public Vector3 direction { get => m_Direction; set => m_Direction = value.normalized; }
        public Vector3 GetPoint(float distance) => m_Origin + m_Direction * distance;
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Origin: {0}, Dir: {1}", m_Origin, m_Direction);
    }

    public partial struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider => m_Collider;
        public Transform transform => m_Collider == null ? null : m_Collider.transform;
        public Rigidbody rigidbody => m_Collider == null ? null : m_Collider.attachedRigidbody;
    }

    public partial class Collider : Component
    {
        internal bool m_Enabled = true;
        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();

        /// <summary>The collider's world box (axis-aligned); false when it has no volume to hit.</summary>
        internal virtual bool GetBox(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        /// <summary>
        /// The box follows the object's position and scale but not its rotation, so a rotated
        /// collider is hit as an unrotated box, unlike Unity, where a BoxCollider turns with its
        /// transform.
        /// </summary>
        internal override bool GetBox(out Vector3 min, out Vector3 max)
        {
            Vector3 c = transform.TransformPoint(center), s = Vector3.Scale(size, transform.lossyScale);
            Vector3 half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2f;
            min = c - half; max = c + half;
            return true;
        }
    }

    public partial class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
    }

    /// <summary>
    /// Particles are not simulated: while its object is active, a system sends one particle a frame from where it is
    /// along its axis (transform.forward); the nearest collider in that path gets OnParticleCollision with the
    /// system's object, as Unity sends it to the objects its particles hit.
    /// </summary>
    public partial class ParticleSystem : Component
    {
        public ParticleSystem() { Engine.s_Particles.Add(this); }

        internal void Emit()
        {
            if (Physics.Raycast(transform.position, transform.forward, out RaycastHit hit))
                hit.collider.gameObject.SendMessage("OnParticleCollision", gameObject, SendMessageOptions.DontRequireReceiver);
        }
    }

    public static partial class Engine
    {
        internal static readonly System.Collections.Generic.List<ParticleSystem> s_Particles = new System.Collections.Generic.List<ParticleSystem>();

        static void EmitParticles()
        {
            s_Particles.RemoveAll(p => p.m_Destroyed);
            foreach (ParticleSystem p in s_Particles.ToArray()) if (p.m_GameObject != null && p.m_GameObject.activeInHierarchy) p.Emit();
        }
    }

    public partial class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = ~0;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Ray ray) => Raycast(ray.origin, ray.direction, out _, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Ray ray, float maxDistance) => Raycast(ray.origin, ray.direction, out _, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction) => Raycast(origin, direction, out _, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out _, maxDistance, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) => Raycast(origin, direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) => Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers);

        /// <summary>The nearest enabled collider on an active object (and in the layer mask) that the ray enters
        /// within maxDistance. As in Unity, a collider the ray starts inside is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return false;
            bool hit = false;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.m_Enabled || (layerMask & (1 << c.gameObject.layer)) == 0 || !c.GetBox(out Vector3 min, out Vector3 max)) continue;
                double tNear = double.NegativeInfinity, tFar = double.PositiveInfinity;
                int axis = -1;
                for (int i = 0; i < 3; i++)
                {
                    if (Math.Abs(dir[i]) < 1e-9)
                    {
                        if (origin[i] < min[i] || origin[i] > max[i]) { tNear = double.PositiveInfinity; break; }
                        continue;
                    }
                    double t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
                    if (t1 > t2) (t1, t2) = (t2, t1);
                    if (t1 > tNear) { tNear = t1; axis = i; }
                    if (t2 < tFar) tFar = t2;
                }
                if (tNear > tFar || tNear < 0 || tNear > maxDistance || (hit && tNear >= hitInfo.distance)) continue;
                Vector3 normal = Vector3.zero;
                if (axis >= 0) normal[axis] = dir[axis] > 0 ? -1f : 1f;
                hitInfo = new RaycastHit { m_Collider = c, distance = (float)tNear, point = origin + dir * (float)tNear, normal = normal };
                hit = true;
            }
            return hit;
        }
    }
}
