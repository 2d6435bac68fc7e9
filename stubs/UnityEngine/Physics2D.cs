// Stand-in of Unity's 2D physics: box colliders as bounds, point queries and trigger contacts (no bodies, no forces).
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents => size * 0.5f;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;

        /// <summary>Touching edges count as intersecting.</summary>
        public bool Intersects(Bounds other) =>
            min.x <= other.max.x && max.x >= other.min.x && min.y <= other.max.y && max.y >= other.min.y && min.z <= other.max.z && max.z >= other.min.z;

        public bool Contains(Vector3 point) =>
            point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y && point.z >= min.z && point.z <= max.z;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        /// <summary>2D bounds lie at z 0 with no depth, so z plays no part.</summary>
        public abstract Bounds bounds { get; }
        public bool OverlapPoint(Vector2 point) => bounds.Contains(point);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        /// <summary>Empty (centre and size zero) while the collider is off or its object inactive.</summary>
        public override Bounds bounds
        {
            get
            {
                if (!isActiveAndEnabled) return new Bounds();
                Vector3 scale = transform.lossyScale, position = transform.position;
                return new Bounds(new Vector3(position.x + offset.x * scale.x, position.y + offset.y * scale.y, 0),
                    new Vector3(Mathf.Abs(size.x * scale.x), Mathf.Abs(size.y * scale.y), 0));
            }
        }
    }

    public static class Physics2D
    {
        /// <summary>The enabled colliders of active objects under the point, by increasing z.</summary>
        public static Collider2D[] OverlapPointAll(Vector2 point) =>
            Host.Live<Collider2D>().Where(c => c.OverlapPoint(point)).OrderBy(c => c.transform.position.z).ToArray();

        public static Collider2D OverlapPoint(Vector2 point) => OverlapPointAll(point).FirstOrDefault();

        /// <summary>OnTriggerStay2D to both sides of every overlapping pair where one is a trigger.</summary>
        internal static void SendTriggers()
        {
            List<Collider2D> colliders = Host.Live<Collider2D>().ToList();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.bounds.Intersects(b.bounds)) continue;
                    Host.CallAll(a.gameObject, "OnTriggerStay2D", b);
                    Host.CallAll(b.gameObject, "OnTriggerStay2D", a);
                }
        }
    }
}
