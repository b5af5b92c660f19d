// Stand-in for Unity's physics (not Unity): axis-aligned box colliders, raycasts and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    /// <summary>A box of the given size centred on its transform's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        float Min(int axis) => transform.position[axis] - size[axis] / 2;
        float Max(int axis) => transform.position[axis] + size[axis] / 2;

        internal bool Contains(Vector3 p) => Enumerable.Range(0, 3).All(i => Min(i) <= p[i] && p[i] <= Max(i));

        internal bool Overlaps(BoxCollider other) =>
            Enumerable.Range(0, 3).All(i => Min(i) <= other.Max(i) && other.Min(i) <= Max(i));

        /// <summary>Distance along the ray to where it enters the box.</summary>
        internal bool Hit(Vector3 origin, Vector3 direction, out float distance)
        {
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (direction[i] == 0)
                {
                    distance = 0;
                    if (origin[i] < Min(i) || origin[i] > Max(i)) return false;
                    continue;
                }
                float t1 = (Min(i) - origin[i]) / direction[i], t2 = (Max(i) - origin[i]) / direction[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        internal static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>
        /// Only BoxColliders take part in raycasts and triggers here; Unity's other collider kinds
        /// are never found.
        /// </summary>
        static List<BoxCollider> Colliders() => Engine.scene.Where(go => go.activeSelf)
            .SelectMany(go => go.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();

        /// <summary>The nearest collider along the ray, passing over any that the origin is inside.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (var c in Colliders())
            {
                if (!c.Contains(origin) && c.Hit(origin, direction, out float d) && d <= nearest)
                {
                    nearest = d;
                    hitInfo.transform = c.transform;
                }
            }
            return hitInfo.transform is not null;
        }

        /// <summary>Enter, Stay and Exit for each pair of overlapping colliders of which one is a trigger.</summary>
        internal static void SendTriggers()
        {
            var colliders = Colliders();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    // A trigger pair counts without any Rigidbody here, unlike Unity, which sends
                    // trigger messages only when one of the two colliders has a Rigidbody.
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps(b)) now.Add((a, b));
                }
            foreach (var pair in now)
            {
                if (!touching.Contains(pair)) Notify(pair, "OnTriggerEnter");
                Notify(pair, "OnTriggerStay");
            }
            foreach (var pair in touching)
                if (!now.Contains(pair) && !pair.Item1.destroyed && !pair.Item2.destroyed) Notify(pair, "OnTriggerExit");
            touching = now;
        }

        static void Notify((BoxCollider a, BoxCollider b) pair, string message)
        {
            // Disabled scripts get no trigger messages here, unlike Unity, which sends them to
            // disabled MonoBehaviours too.
            foreach (var (self, other) in new[] { (pair.a, pair.b), (pair.b, pair.a) })
                foreach (var script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (script.enabled && self.gameObject.activeSelf) Engine.Send(script, message, other);
        }
    }
}
