// Stand-in for the Unity engine (UnityEngine): Collider, BoxCollider, SphereCollider and MeshCollider (shapes
// for the physics stand-in: boxes, spheres, and a mesh's bounding box).
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        /// <summary>The Rigidbody on this object or the nearest parent that has one.</summary>
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }

        /// <summary>World-space axis-aligned box around the collider.</summary>
        public Bounds bounds { get { return WorldBounds(); } }

        internal virtual Bounds WorldBounds()
        {
            return new Bounds(transform.position, Vector3.zero);
        }

        /// <summary>Where a ray (direction normalized) enters the shape within maxDistance; a ray starting inside misses.</summary>
        internal virtual bool RaycastShape(Vector3 origin, Vector3 direction, float maxDistance, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            return false;
        }

        // ---- helpers for box-shaped colliders (center and size in local space) ----

        internal Bounds BoxWorldBounds(Vector3 center, Vector3 size)
        {
            Transform t = transform;
            Vector3 scale = t.lossyScale;
            Quaternion rot = t.rotation;
            Vector3 half = Abs(Vector3.Scale(size, scale)) * 0.5f;
            Vector3 ax = Abs(rot * new Vector3(1f, 0f, 0f));
            Vector3 ay = Abs(rot * new Vector3(0f, 1f, 0f));
            Vector3 az = Abs(rot * new Vector3(0f, 0f, 1f));
            Vector3 extents = ax * half.x + ay * half.y + az * half.z;
            return new Bounds(t.position + rot * Vector3.Scale(center, scale), extents * 2f);
        }

        // Slab test in the box's own space, so turned boxes are hit on their faces.
        internal bool BoxRaycast(Vector3 center, Vector3 size, Vector3 origin, Vector3 direction, float maxDistance, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Transform t = transform;
            Vector3 scale = SafeScale(t.lossyScale);
            Quaternion rot = t.rotation;
            Quaternion inv = Quaternion.Inverse(rot);
            Vector3 o = Divide(inv * (origin - t.position), scale);
            Vector3 d = Divide(inv * direction, scale);
            Vector3 lo = center - Abs(size) * 0.5f, hi = center + Abs(size) * 0.5f;
            double tNear = double.NegativeInfinity, tFar = double.PositiveInfinity;
            int nearAxis = -1;
            float nearSign = 0f;
            for (int axis = 0; axis < 3; axis++)
            {
                double oa = Get(o, axis), da = Get(d, axis), a = Get(lo, axis), b = Get(hi, axis);
                if (Math.Abs(da) < 1e-12)
                {
                    if (oa < a || oa > b) return false;
                    continue;
                }
                double t1 = (a - oa) / da, t2 = (b - oa) / da;
                float sign = -1f;
                if (t1 > t2)
                {
                    double tmp = t1; t1 = t2; t2 = tmp;
                    sign = 1f;
                }
                if (t1 > tNear)
                {
                    tNear = t1;
                    nearAxis = axis;
                    nearSign = sign;
                }
                if (t2 < tFar) tFar = t2;
                if (tNear > tFar) return false;
            }
            if (nearAxis < 0 || tNear < 0 || tNear > maxDistance) return false;
            Vector3 local = new Vector3(nearAxis == 0 ? nearSign : 0f, nearAxis == 1 ? nearSign : 0f, nearAxis == 2 ? nearSign : 0f);
            normal = (rot * Divide(local, scale)).normalized;
            distance = (float)tNear;
            return true;
        }

        internal static float Get(Vector3 v, int axis)
        {
            return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
        }

        static Vector3 Abs(Vector3 v)
        {
            return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
        }

        static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
        }

        static Vector3 SafeScale(Vector3 s)
        {
            return new Vector3(Math.Abs(s.x) < 1e-6f ? 1e-6f : s.x, Math.Abs(s.y) < 1e-6f ? 1e-6f : s.y, Math.Abs(s.z) < 1e-6f ? 1e-6f : s.z);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

        internal override Bounds WorldBounds() { return BoxWorldBounds(center, size); }

        internal override bool RaycastShape(Vector3 origin, Vector3 direction, float maxDistance, out float distance, out Vector3 normal)
        {
            return BoxRaycast(center, size, origin, direction, maxDistance, out distance, out normal);
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        Vector3 WorldCenter { get { return transform.position + transform.rotation * Vector3.Scale(center, transform.lossyScale); } }

        float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return Math.Abs(radius) * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        internal override Bounds WorldBounds()
        {
            float r = WorldRadius;
            return new Bounds(WorldCenter, new Vector3(r, r, r) * 2f);
        }

        internal override bool RaycastShape(Vector3 origin, Vector3 direction, float maxDistance, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Vector3 c = WorldCenter;
            float r = WorldRadius;
            Vector3 m = origin - c;
            float b = Vector3.Dot(m, direction);
            float cc = Vector3.Dot(m, m) - r * r;
            if (cc <= 0f) return false;
            if (b > 0f) return false;
            float disc = b * b - cc;
            if (disc < 0f) return false;
            float t = -b - (float)Math.Sqrt(disc);
            if (t < 0f || t > maxDistance) return false;
            distance = t;
            normal = (origin + direction * t - c).normalized;
            return true;
        }
    }

    /// <summary>Collides as the bounding box of its mesh (the MeshFilter's mesh when sharedMesh is not set).</summary>
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }

        bool LocalBox(out Vector3 center, out Vector3 size)
        {
            center = size = Vector3.zero;
            Mesh mesh = sharedMesh;
            if (mesh == null)
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                if (filter != null) mesh = filter.sharedMesh;
            }
            if (mesh == null) return false;
            Bounds b = mesh.bounds;
            if (b.extents == Vector3.zero && mesh.vertexCount > 0) b = mesh.VertexBounds();
            center = b.center;
            size = b.size;
            return true;
        }

        internal override Bounds WorldBounds()
        {
            Vector3 center, size;
            LocalBox(out center, out size);
            return BoxWorldBounds(center, size);
        }

        internal override bool RaycastShape(Vector3 origin, Vector3 direction, float maxDistance, out float distance, out Vector3 normal)
        {
            Vector3 center, size;
            if (!LocalBox(out center, out size))
            {
                distance = 0f;
                normal = Vector3.zero;
                return false;
            }
            // Hits land on the faces of the mesh's bounding box, so distance and normal differ
            // from Unity's MeshCollider, which is hit on the mesh's own triangles or its convex
            // hull.
            return BoxRaycast(center, size, origin, direction, maxDistance, out distance, out normal);
        }
    }
}
