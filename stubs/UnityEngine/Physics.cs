// Stand-in for the engine's physics (UnityEngine), plain: trigger tests between spheres and boxes in
// 3-D world space once a frame, and Physics.Raycast. No rigid bodies. BoxCollider2D is only there
// to be tapped.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        internal bool Eligible => enabled && !destroyed && gameObject.Live;
        internal virtual float Distance(Vector3 p) => float.MaxValue;
        internal virtual float Cast(Ray ray) => -1;
    }

    /// <summary>Its world radius is radius times the largest axis of the object's lossy scale.</summary>
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal Vector3 WorldCenter => transform.ToWorld(center);
        internal float WorldRadius { get { var s = transform.lossyScale; return radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
        internal override float Distance(Vector3 p) => Math.Max(0, (p - WorldCenter).magnitude - WorldRadius);
        internal override float Cast(Ray ray)
        {
            var oc = ray.origin - WorldCenter;
            float b = Vector3.Dot(oc, ray.direction), c = Vector3.Dot(oc, oc) - WorldRadius * WorldRadius;
            float disc = b * b - c;
            if (disc < 0) return -1;
            float t = -b - (float)Math.Sqrt(disc);
            return t >= 0 ? t : -1;
        }
    }

    /// <summary>Its box is size about center, under the object's whole world matrix.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        /// <summary>The distance from p to the nearest point of the box that p's box coordinates clamp to.</summary>
        internal override float Distance(Vector3 p)
        {
            var m = transform.World;
            N.Matrix4x4.Invert(m, out var inv);
            var l = N.Vector3.Transform(p.N, inv);
            var h = size.N / 2;
            var clamped = N.Vector3.Clamp(l, center.N - h, center.N + h);
            return (Vector3.From(N.Vector3.Transform(clamped, m)) - p).magnitude;
        }
        /// <summary>Slabs in box coordinates: an affine map keeps the ray's parameter.</summary>
        internal override float Cast(Ray ray)
        {
            var m = transform.World;
            N.Matrix4x4.Invert(m, out var inv);
            var o = N.Vector3.Transform(ray.origin.N, inv);
            var d = N.Vector3.TransformNormal(ray.direction.N, inv);
            var lo = center.N - size.N / 2; var hi = center.N + size.N / 2;
            float tmin = 0, tmax = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float oi = o[i], di = d[i];
                if (Math.Abs(di) < 1e-9f) { if (oi < lo[i] || oi > hi[i]) return -1; continue; }
                float t1 = (lo[i] - oi) / di, t2 = (hi[i] - oi) / di;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax) return -1;
            }
            return tmin > 0 ? tmin : -1;
        }
    }

    public class BoxCollider2D : Component
    {
        public bool enabled = true;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Transform transform;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        public static implicit operator int(LayerMask m) => m.value;
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>The nearest enabled collider on a layer in the mask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = default;
            float best = maxDistance;
            bool found = false;
            foreach (var c in Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
            {
                float t = c.Cast(ray);
                if (t < 0 || t > best) continue;
                best = t; found = true;
                hit = new RaycastHit { point = ray.origin + ray.direction * t, transform = c.transform };
            }
            return found;
        }

        static List<Collider> Colliders() =>
            Host.objects.Where(o => o.Live).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();

        static bool Overlap(Collider a, Collider b)
        {
            // Only pairs with a sphere in them are tested, so two BoxColliders never overlap here,
            // though Unity detects box against box.
            if (a is SphereCollider s) return b.Distance(s.WorldCenter) <= s.WorldRadius;
            if (b is SphereCollider t) return a.Distance(t.WorldCenter) <= t.WorldRadius;
            return false;
        }

        /// <summary>Enter on the first frame of an overlap, Stay on each frame after, Exit when they part.</summary>
        internal static void Step()
        {
            var all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            var events = new List<(string, Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if (all[i].gameObject != all[j].gameObject && Overlap(all[i], all[j])) now.Add((all[i], all[j]));
            foreach (var p in now.OrderBy(p => all.IndexOf(p.Item1)).ThenBy(p => all.IndexOf(p.Item2))) events.Add((touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter", p.Item1, p.Item2));
            foreach (var p in touching.Where(p => !now.Contains(p) && p.Item1.Eligible && p.Item2.Eligible))
                events.Add(("OnTriggerExit", p.Item1, p.Item2));
            touching = now;
            foreach (var (message, a, b) in events)
            {
                Tell(a, message, b);
                Tell(b, message, a);
            }
        }
        internal static void Reset() => touching.Clear();

        static void Tell(Collider to, string message, Collider other)
        {
            if (to.destroyed) return;
            foreach (var mb in to.gameObject.components.OfType<MonoBehaviour>().ToList()) mb.Call(message, other, true);
        }
    }
}
