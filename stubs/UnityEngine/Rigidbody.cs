// Stand-in for the Unity engine (UnityEngine): Rigidbody (forces, gravity, drag and velocity integrated by
// Physics.Step), ForceMode and RigidbodyConstraints.
using System;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5,
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126,
    }

    /// <summary>
    /// A plain body: forces gathered between steps become velocity in the next Physics.Step; the
    /// angular response uses the inertia of a solid box the size of the body's colliders (world axes).
    /// Velocities are in world space.
    /// </summary>
    public sealed class Rigidbody : Component
    {
        const float MaxAngularVelocity = 7f;

        Vector3 m_velocity;
        Vector3 m_angularVelocity;
        // Gathered since the last step: acceleration (m/s^2) and instant velocity change (m/s), linear and angular.
        Vector3 m_acceleration, m_velocityChange;
        Vector3 m_angularAcceleration, m_angularVelocityChange;
        bool m_sleeping;

        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyConstraints constraints { get; set; }

        /// <summary>Local to the body's transform.</summary>
        public Vector3 centerOfMass { get; set; }

        public Vector3 velocity
        {
            get { return m_velocity; }
            set { m_velocity = value; m_sleeping = false; }
        }

        public Vector3 angularVelocity
        {
            get { return m_angularVelocity; }
            set { m_angularVelocity = value; m_sleeping = false; }
        }

        public bool freezeRotation
        {
            get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
            set
            {
                if (value) constraints |= RigidbodyConstraints.FreezeRotation;
                else constraints &= ~RigidbodyConstraints.FreezeRotation;
            }
        }

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

        public void MoveRotation(Quaternion rot)
        {
            transform.rotation = rot;
        }

        public void AddForce(Vector3 force)
        {
            AddForce(force, ForceMode.Force);
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            m_sleeping = false;
            switch (mode)
            {
                case ForceMode.Force: m_acceleration += force / SafeMass; break;
                case ForceMode.Acceleration: m_acceleration += force; break;
                case ForceMode.Impulse: m_velocityChange += force / SafeMass; break;
                case ForceMode.VelocityChange: m_velocityChange += force; break;
            }
        }

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            AddForceAtPosition(force, position, ForceMode.Force);
        }

        /// <summary>The force plus the torque it makes about the centre of mass.</summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
        {
            AddForce(force, mode);
            Vector3 torque = Vector3.Cross(position - WorldCenterOfMass, force);
            Vector3 inertia = Inertia();
            bool perMass = mode == ForceMode.Force || mode == ForceMode.Impulse;
            // Inertia() is for the real mass; the Acceleration and VelocityChange modes ignore mass.
            float massFactor = perMass ? 1f : SafeMass;
            Vector3 change = new Vector3(torque.x / inertia.x, torque.y / inertia.y, torque.z / inertia.z) * massFactor;
            if (mode == ForceMode.Force || mode == ForceMode.Acceleration) m_angularAcceleration += change;
            else m_angularVelocityChange += change;
        }

        /// <summary>Velocity of a world point moving with the body.</summary>
        public Vector3 GetPointVelocity(Vector3 worldPoint)
        {
            return m_velocity + Vector3.Cross(m_angularVelocity, worldPoint - WorldCenterOfMass);
        }

        /// <summary>The body stays still until a force, a velocity or a hit wakes it.</summary>
        public void Sleep()
        {
            m_sleeping = true;
            m_velocity = Vector3.zero;
            m_angularVelocity = Vector3.zero;
        }

        public void WakeUp()
        {
            m_sleeping = false;
        }

        // ---- used by Physics ----

        float SafeMass { get { return mass > 1e-6f ? mass : 1e-6f; } }

        internal float InverseMass { get { return 1f / SafeMass; } }

        Vector3 WorldCenterOfMass
        {
            get { return transform.position + transform.rotation * centerOfMass; }
        }

        // Principal moments of a solid box as large as the body's colliders (a unit cube without colliders).
        Vector3 Inertia()
        {
            Vector3 size = new Vector3(1f, 1f, 1f);
            bool any = false;
            Bounds all = new Bounds();
            foreach (Collider c in gameObject.GetComponentsInChildren<Collider>())
            {
                if (c.isTrigger || c.attachedRigidbody != this) continue;
                Bounds b = c.bounds;
                if (!any) all = b; else all.Encapsulate(b);
                any = true;
            }
            if (any) size = all.size;
            float m = SafeMass / 12f;
            float x2 = size.x * size.x, y2 = size.y * size.y, z2 = size.z * size.z;
            return new Vector3(Math.Max(m * (y2 + z2), 1e-4f), Math.Max(m * (x2 + z2), 1e-4f), Math.Max(m * (x2 + y2), 1e-4f));
        }

        /// <summary>One fixed step: gathered forces, gravity, drag and constraints, then the move.</summary>
        internal void Integrate(float dt, Vector3 gravity)
        {
            Vector3 a = m_acceleration, dv = m_velocityChange;
            Vector3 aa = m_angularAcceleration, dw = m_angularVelocityChange;
            m_acceleration = m_velocityChange = m_angularAcceleration = m_angularVelocityChange = Vector3.zero;
            if (isKinematic || m_sleeping) return;

            if (useGravity) a += gravity;
            m_velocity += a * dt + dv;
            m_angularVelocity += aa * dt + dw;
            m_velocity *= Math.Max(0f, 1f - drag * dt);
            m_angularVelocity *= Math.Max(0f, 1f - angularDrag * dt);
            if (m_angularVelocity.magnitude > MaxAngularVelocity)
                m_angularVelocity = m_angularVelocity.normalized * MaxAngularVelocity;
            ApplyConstraints();

            Transform t = transform;
            t.position = t.position + m_velocity * dt;
            float angle = m_angularVelocity.magnitude * dt * Mathf.Rad2Deg;
            if (angle > 0f)
                t.rotation = Quaternion.AngleAxis(angle, m_angularVelocity.normalized) * t.rotation;
        }

        internal void ApplyConstraints()
        {
            RigidbodyConstraints c = constraints;
            if ((c & RigidbodyConstraints.FreezePositionX) != 0) m_velocity.x = 0f;
            if ((c & RigidbodyConstraints.FreezePositionY) != 0) m_velocity.y = 0f;
            if ((c & RigidbodyConstraints.FreezePositionZ) != 0) m_velocity.z = 0f;
            if ((c & RigidbodyConstraints.FreezeRotationX) != 0) m_angularVelocity.x = 0f;
            if ((c & RigidbodyConstraints.FreezeRotationY) != 0) m_angularVelocity.y = 0f;
            if ((c & RigidbodyConstraints.FreezeRotationZ) != 0) m_angularVelocity.z = 0f;
        }

        /// <summary>Contact response: moves the body and sets its velocity without waking rules.</summary>
        internal void Push(Vector3 offset, Vector3 newVelocity)
        {
            transform.position = transform.position + offset;
            m_velocity = newVelocity;
        }
    }
}
