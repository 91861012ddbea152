// Stand-in for the Unity engine's vectors, physics and audio: rigidbodies move by their velocity, box
// colliders follow their transform, capsule casts and collision messages work on their bounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public static readonly Vector3 zero = new Vector3(0, 0, 0);
        public static readonly Vector3 forward = new Vector3(0, 0, 1);
        public static readonly Vector3 back = new Vector3(0, 0, -1);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return Mathf.Sqrt(Dot(this, this)); }
        }

        public static Vector3 Min(Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
        }

        public static Vector3 Max(Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator *(float d, Vector3 a)
        {
            return a * d;
        }

        /// <summary>
        /// Approximate, as in Unity: equal when less than 1e-5 apart.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return Distance(a, b) < 1e-5f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector3 && this == (Vector3)other;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// All four fields are zero here, whereas Unity's identity has w = 1.
        /// </summary>
        public static readonly Quaternion identity = new Quaternion();
    }

    public static class Mathf
    {
        public static float Min(float a, float b)
        {
            return Math.Min(a, b);
        }

        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }

        /// <summary>
        /// Halves round to the even number, as in Unity.
        /// </summary>
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        public static float Pow(float f, float p)
        {
            return (float)Math.Pow(f, p);
        }

        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }

        public static float Log(float f)
        {
            return (float)Math.Log(f);
        }
    }

    public struct Bounds
    {
        public Vector3 center, extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            extents = size * 0.5f;
        }

        internal Vector3 min
        {
            get { return center - extents; }
        }

        internal Vector3 max
        {
            get { return center + extents; }
        }

        internal static Bounds FromMinMax(Vector3 min, Vector3 max)
        {
            return new Bounds((min + max) * 0.5f, max - min);
        }

        internal bool Intersects(Bounds other)
        {
            // Strict comparisons mean boxes that only touch at a face do not intersect here, while
            // Unity's Bounds.Intersects counts touching as overlap.
            return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y && min.z < other.max.z && other.min.z < max.z;
        }
    }

    /// <summary>
    /// A box: size is its whole extent, centred on the transform.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        public Bounds bounds
        {
            // Unity's bounds also apply a box collider's centre offset and the transform's scale
            // and rotation; here the box sits on the world position at its raw size.
            get { return new Bounds(transform.position, size); }
        }

        /// <summary>
        /// The nearest rigidbody on this object or above it.
        /// </summary>
        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                {
                    var rigidbody = t.GetComponent<Rigidbody>();
                    if (rigidbody != null)
                    {
                        return rigidbody;
                    }
                }
                return null;
            }
        }

        internal Transform body
        {
            get
            {
                var rigidbody = attachedRigidbody;
                return rigidbody != null ? rigidbody.transform : transform;
            }
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform;
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public Transform transform;
        public ContactPoint[] contacts;
    }

    public static class Physics
    {
        static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        /// <summary>
        /// The colliders in layerMask whose bounds meet the box that holds the capsule swept along
        /// direction. As in Unity 4 and 5, colliders that the capsule overlaps where it starts are
        /// not hit. hit.transform is the object with the rigidbody above the collider.
        /// </summary>
        public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            var r = new Vector3(radius, radius, radius);
            var start = Bounds.FromMinMax(Vector3.Min(point1, point2) - r, Vector3.Max(point1, point2) + r);
            var end = new Bounds(start.center + direction * maxDistance, start.extents * 2);
            var swept = Bounds.FromMinMax(Vector3.Min(start.min, end.min), Vector3.Max(start.max, end.max));
            // Each hit carries only collider and transform, while Unity also fills in distance,
            // point and normal.
            return Engine.Components<Collider>()
                .Where(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.bounds.Intersects(swept) && !c.bounds.Intersects(start))
                .Select(c => new RaycastHit { collider = c, transform = c.body })
                .ToArray();
        }

        /// <summary>
        /// Moves each rigidbody by its velocity, then sends OnCollisionEnter to both sides of each
        /// pair of colliders that has just begun to overlap.
        /// </summary>
        internal static void Step()
        {
            foreach (var body in Engine.Components<Rigidbody>())
            {
                // Only velocity moves a body here: there is no gravity, drag or collision
                // response, unlike a Unity rigidbody with its default settings.
                body.transform.position += body.velocity * Time.deltaTime;
            }
            var colliders = Engine.Components<Collider>().ToArray();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    var a = colliders[i];
                    var b = colliders[j];
                    // Unity sends OnCollisionEnter only when a non-kinematic rigidbody takes part,
                    // but here any two overlapping colliders on different bodies qualify, even
                    // with no rigidbody at all.
                    if (a.body == b.body || !a.bounds.Intersects(b.bounds))
                    {
                        continue;
                    }
                    var pair = Tuple.Create(a, b);
                    now.Add(pair);
                    if (!touching.Contains(pair))
                    {
                        var point = new ContactPoint { point = (a.bounds.center + b.bounds.center) * 0.5f };
                        Collide(a, b, point);
                        Collide(b, a, point);
                    }
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Collide(Collider self, Collider other, ContactPoint point)
        {
            var collision = new Collision { transform = other.body, contacts = new[] { point } };
            foreach (var behaviour in self.body.gameObject.components.ToArray())
            {
                Engine.Send(behaviour, "OnCollisionEnter", collision);
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        /// <summary>
        /// Records the clip and the volume it plays at.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("PlayOneShot " + clip.name + " at volume " + volume);
        }
    }
}
