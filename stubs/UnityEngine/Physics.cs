// Stand-in for the Unity engine (UnityEngine): Physics (fixed step, raycasts, contacts), RaycastHit, Collision
// and ContactPoint.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        Vector3 m_point, m_normal;
        float m_distance;
        Collider m_collider;

        public Vector3 point { get { return m_point; } set { m_point = value; } }
        public Vector3 normal { get { return m_normal; } set { m_normal = value; } }
        public float distance { get { return m_distance; } set { m_distance = value; } }
        public Collider collider { get { return m_collider; } internal set { m_collider = value; } }
    }

    public struct ContactPoint
    {
        internal Vector3 m_point, m_normal;

        public Vector3 point { get { return m_point; } }

        /// <summary>Points away from the other collider, towards the one receiving the message.</summary>
        public Vector3 normal { get { return m_normal; } }
    }

    public class Collision
    {
        internal Vector3 m_relativeVelocity;
        internal Rigidbody m_rigidbody;
        internal Collider m_collider;
        internal ContactPoint[] m_contacts = new ContactPoint[0];

        /// <summary>The other body's velocity minus this one's, at the moment of contact.</summary>
        public Vector3 relativeVelocity { get { return m_relativeVelocity; } }

        /// <summary>The other collider's Rigidbody (null for a static collider).</summary>
        public Rigidbody rigidbody { get { return m_rigidbody; } }

        /// <summary>The other collider.</summary>
        public Collider collider { get { return m_collider; } }

        public Transform transform { get { return m_rigidbody != null ? m_rigidbody.transform : m_collider.transform; } }
        public GameObject gameObject { get { return m_rigidbody != null ? m_rigidbody.gameObject : m_collider.gameObject; } }
        public ContactPoint[] contacts { get { return m_contacts; } }
    }

    /// <summary>
    /// A plain physics: bodies move in fixed steps (Step); colliders are boxes (turned boxes and
    /// meshes by their world bounding box), spheres for rays. Overlapping bounds make contacts: a
    /// body is pushed out of a solid collider along the axis of least overlap and loses its velocity
    /// into it (two moving bodies share the push and meet in an inelastic hit).
    /// Collision messages need a non-kinematic body on one side; trigger messages need a Rigidbody on
    /// one side. Messages go to the collider's object and, if different, to its Rigidbody's object.
    /// </summary>
    public class Physics
    {
        const int DefaultRaycastLayers = ~(1 << 2);

        static Vector3 s_gravity = new Vector3(0f, -9.81f, 0f);

        public static Vector3 gravity
        {
            get { return s_gravity; }
            set { s_gravity = value; }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers);
        }

        /// <summary>The nearest collider (triggers too, as Unity 4 does) on a layer in layerMask.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero) return false;
            bool found = false;
            float best = distance;
            foreach (Collider c in LiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float d;
                Vector3 n;
                if (!c.RaycastShape(origin, dir, best, out d, out n)) continue;
                if (found && d >= best) continue;
                found = true;
                best = d;
                hitInfo.point = origin + dir * d;
                hitInfo.normal = n;
                hitInfo.distance = d;
                hitInfo.collider = c;
            }
            return found;
        }

        // ---- the fixed step ----

        sealed class Contact
        {
            public Collider a, b;
            public bool trigger;
            public bool seen;
        }

        static readonly List<Contact> s_contacts = new List<Contact>();

        internal static void ResetState()
        {
            s_gravity = new Vector3(0f, -9.81f, 0f);
            s_contacts.Clear();
        }

        static List<Collider> LiveColliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (Component c in Engine.AllComponents())
            {
                Collider col = c as Collider;
                if (col != null && Live(col)) list.Add(col);
            }
            return list;
        }

        static bool Live(Collider c)
        {
            return c != null && c.enabled && c.gameObject != null && c.gameObject.activeInHierarchy;
        }

        /// <summary>Frame loop, after FixedUpdate: moves the bodies, then finds and answers contacts.</summary>
        internal static void Step(float dt)
        {
            foreach (Component c in Engine.AllComponents())
            {
                Rigidbody body = c as Rigidbody;
                if (body != null && body.gameObject.activeInHierarchy) body.Integrate(dt, s_gravity);
            }

            List<Collider> colliders = LiveColliders();
            int n = colliders.Count;
            Rigidbody[] bodies = new Rigidbody[n];
            Bounds[] boxes = new Bounds[n];
            for (int i = 0; i < n; i++)
            {
                bodies[i] = colliders[i].attachedRigidbody;
                boxes[i] = colliders[i].bounds;
            }

            foreach (Contact k in s_contacts) k.seen = false;
            List<KeyValuePair<string, object[]>> messages = new List<KeyValuePair<string, object[]>>();
            List<Contact> started = new List<Contact>();

            for (int i = 0; i < n; i++)
            {
                for (int j = i + 1; j < n; j++)
                {
                    Rigidbody ra = bodies[i], rb = bodies[j];
                    if (ra == null && rb == null) continue;
                    if (ra != null && ra == rb) continue;
                    Collider ca = colliders[i], cb = colliders[j];
                    bool trigger = ca.isTrigger || cb.isTrigger;
                    bool dynA = ra != null && !ra.isKinematic, dynB = rb != null && !rb.isKinematic;
                    if (!trigger && !dynA && !dynB) continue;
                    if (!boxes[i].Intersects(boxes[j])) continue;

                    Contact k = Find(ca, cb);
                    bool isNew = k == null || k.trigger != trigger;
                    if (k == null)
                    {
                        k = new Contact { a = ca, b = cb, trigger = trigger };
                        started.Add(k);
                    }
                    k.trigger = trigger;
                    k.seen = true;

                    if (trigger)
                    {
                        string name = isNew ? "OnTriggerEnter" : "OnTriggerStay";
                        Queue(messages, name, ca, cb);
                        Queue(messages, name, cb, ca);
                        continue;
                    }

                    Collision forA, forB;
                    Resolve(ca, cb, ra, rb, dynA, dynB, ref boxes[i], ref boxes[j], out forA, out forB);
                    // Boxes of the other colliders of a pushed body are refreshed.
                    for (int m = 0; m < n; m++)
                        if (m != i && m != j && bodies[m] != null && (bodies[m] == ra || bodies[m] == rb))
                            boxes[m] = colliders[m].bounds;
                    string collisionName = isNew ? "OnCollisionEnter" : "OnCollisionStay";
                    Queue(messages, collisionName, ca, forA);
                    Queue(messages, collisionName, cb, forB);
                }
            }

            // Contacts that ended (apart, disabled or destroyed) send Exit to the sides still there.
            foreach (Contact k in s_contacts.ToArray())
            {
                if (k.seen) continue;
                s_contacts.Remove(k);
                if (k.trigger)
                {
                    if (Live(k.a) && k.b != null) Queue(messages, "OnTriggerExit", k.a, k.b);
                    if (Live(k.b) && k.a != null) Queue(messages, "OnTriggerExit", k.b, k.a);
                }
                else
                {
                    if (Live(k.a) && k.b != null) Queue(messages, "OnCollisionExit", k.a, ExitCollision(k.a, k.b));
                    if (Live(k.b) && k.a != null) Queue(messages, "OnCollisionExit", k.b, ExitCollision(k.b, k.a));
                }
            }
            s_contacts.AddRange(started);

            foreach (KeyValuePair<string, object[]> msg in messages)
            {
                Collider target = (Collider)msg.Value[0];
                if (target == null || target.gameObject == null) continue;
                GameObject go = target.gameObject;
                go.SendMessage(msg.Key, msg.Value[1], SendMessageOptions.DontRequireReceiver);
                Rigidbody body = target.attachedRigidbody;
                if (body != null && body.gameObject != go && body.gameObject != null)
                    body.gameObject.SendMessage(msg.Key, msg.Value[1], SendMessageOptions.DontRequireReceiver);
            }
        }

        static Contact Find(Collider a, Collider b)
        {
            foreach (Contact k in s_contacts)
                if (((object)k.a == a && (object)k.b == b) || ((object)k.a == b && (object)k.b == a)) return k;
            return null;
        }

        static void Queue(List<KeyValuePair<string, object[]>> messages, string name, Collider target, object arg)
        {
            messages.Add(new KeyValuePair<string, object[]>(name, new object[] { target, arg }));
        }

        static Vector3 VelocityOf(Rigidbody body)
        {
            return body != null ? body.velocity : Vector3.zero;
        }

        static Collision ExitCollision(Collider self, Collider other)
        {
            Rigidbody otherBody = other.attachedRigidbody;
            return new Collision
            {
                m_collider = other,
                m_rigidbody = otherBody,
                m_relativeVelocity = VelocityOf(otherBody) - VelocityOf(self.attachedRigidbody),
            };
        }

        // Builds both sides' Collision (with the velocities before the response), then pushes apart.
        static void Resolve(Collider ca, Collider cb, Rigidbody ra, Rigidbody rb, bool dynA, bool dynB,
                            ref Bounds boxA, ref Bounds boxB, out Collision forA, out Collision forB)
        {
            Vector3 minA = boxA.min, maxA = boxA.max, minB = boxB.min, maxB = boxB.max;
            // Overlap per axis; the smallest gives the push direction (from B towards A).
            int axis = 0;
            float depth = float.MaxValue;
            for (int k = 0; k < 3; k++)
            {
                float overlap = Math.Min(Collider.Get(maxA, k), Collider.Get(maxB, k)) - Math.Max(Collider.Get(minA, k), Collider.Get(minB, k));
                if (overlap < depth)
                {
                    depth = overlap;
                    axis = k;
                }
            }
            float side = Collider.Get(boxA.center, axis) >= Collider.Get(boxB.center, axis) ? 1f : -1f;
            Vector3 normal = new Vector3(axis == 0 ? side : 0f, axis == 1 ? side : 0f, axis == 2 ? side : 0f);
            // The contact is always one point, at the centre of the overlap of the two boxes, with
            // a normal along one world axis. Unity reports contact points and normals from the
            // colliders' true shapes, and can report several points.
            Vector3 point = new Vector3(
                (Math.Max(minA.x, minB.x) + Math.Min(maxA.x, maxB.x)) * 0.5f,
                (Math.Max(minA.y, minB.y) + Math.Min(maxA.y, maxB.y)) * 0.5f,
                (Math.Max(minA.z, minB.z) + Math.Min(maxA.z, maxB.z)) * 0.5f);

            Vector3 va = VelocityOf(ra), vb = VelocityOf(rb);
            forA = new Collision
            {
                m_collider = cb,
                m_rigidbody = rb,
                m_relativeVelocity = vb - va,
                m_contacts = new[] { new ContactPoint { m_point = point, m_normal = normal } },
            };
            forB = new Collision
            {
                m_collider = ca,
                m_rigidbody = ra,
                m_relativeVelocity = va - vb,
                m_contacts = new[] { new ContactPoint { m_point = point, m_normal = -normal } },
            };

            if (depth <= 0f) return;
            // No branch here applies friction or bounce. Only the velocity along the normal
            // changes, and the sliding part is kept as it was. Unity applies the physic materials'
            // friction, which is nonzero by default, and their bounciness.
            if (dynA && dynB)
            {
                float ia = ra.InverseMass, ib = rb.InverseMass;
                Vector3 pushA = normal * (depth * ia / (ia + ib)), pushB = -normal * (depth * ib / (ia + ib));
                float approach = Vector3.Dot(va - vb, normal);
                Vector3 newA = va, newB = vb;
                if (approach < 0f)
                {
                    float j = -approach / (ia + ib);
                    newA = va + normal * (j * ia);
                    newB = vb - normal * (j * ib);
                }
                ra.Push(pushA, newA);
                rb.Push(pushB, newB);
                if (approach < 0f)
                {
                    ra.WakeUp();
                    rb.WakeUp();
                }
                boxA.center = boxA.center + pushA;
                boxB.center = boxB.center + pushB;
            }
            else if (dynA)
            {
                float into = Vector3.Dot(va, normal);
                ra.Push(normal * depth, into < 0f ? va - normal * into : va);
                boxA.center = boxA.center + normal * depth;
            }
            else if (dynB)
            {
                float into = Vector3.Dot(vb, -normal);
                rb.Push(-normal * depth, into < 0f ? vb + normal * into : vb);
                boxB.center = boxB.center - normal * depth;
            }
        }
    }
}
