// Stand-in for the Unity engine (UnityEngine): rays, colliders and Physics.Raycast against the colliders' boxes and spheres.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;

        public Transform transform => collider != null ? collider.transform : null;
    }

    public static class Physics
    {
        // The nearest hit among the enabled colliders of active objects.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float best = float.PositiveInfinity;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || !c.gameObject.activeInHierarchy) continue;
                float d;
                // Unlike Unity, no layer mask or distance limit applies here, and a ray that
                // starts inside a collider hits it, at a box's far face or at distance 0 for a
                // sphere, where Unity skips that collider.
                if (c.Intersect(ray, out d) && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = c };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public static class LayerMask
    {
        static readonly List<string> layers = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI"
        };

        // Unity's built-in layers, then each new name takes the next free layer from 8 on.
        public static int NameToLayer(string layerName)
        {
            int i = layers.IndexOf(layerName);
            // Unity gives -1 for a name that is not defined; this stub defines it instead, so the
            // first new name pads the list to eight entries and gets layer 8.
            if (i >= 0) return i;
            while (layers.Count < 8) layers.Add("");
            layers.Add(layerName);
            return layers.Count - 1;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        // The collider's shape is its object's box: position, rotation and lossyScale.
        internal virtual bool Intersect(Ray ray, out float distance)
        {
            Vector3 half = transform.lossyScale * 0.5f;
            Quaternion rotation = transform.rotation;
            Vector3 toCenter = transform.position - ray.origin;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            distance = 0f;
            Vector3[] axes = { rotation * Vector3.right, rotation * Vector3.up, rotation * Vector3.forward };
            float[] h = { Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z) };
            for (int i = 0; i < 3; i++)
            {
                float e = Vector3.Dot(axes[i], toCenter);
                float f = Vector3.Dot(axes[i], ray.direction);
                if (Math.Abs(f) < 1e-9f)
                {
                    if (Math.Abs(e) > h[i]) return false;
                    continue;
                }
                float t1 = (e - h[i]) / f, t2 = (e + h[i]) / f;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                near = Math.Max(near, t1);
                far = Math.Min(far, t2);
                if (near > far || far < 0) return false;
            }
            distance = near >= 0 ? near : far;
            return true;
        }
    }

    public class BoxCollider : Collider { }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;

        internal override bool Intersect(Ray ray, out float distance)
        {
            Vector3 s = transform.lossyScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            Vector3 m = ray.origin - transform.position;
            float b = Vector3.Dot(m, ray.direction);
            float c = m.sqrMagnitude - r * r;
            distance = 0f;
            float disc = b * b - c;
            if (disc < 0 || (c > 0 && b > 0)) return false;
            distance = Math.Max(0f, -b - (float)Math.Sqrt(disc));
            return true;
        }
    }

    public class Cloth : Component
    {
        public bool enabled { get; set; } = true;
    }
}
