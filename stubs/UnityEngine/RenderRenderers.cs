// Stand-in for the Unity engine (UnityEngine): renderers and mesh filters. Their bounds are their object's box; they draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] shared;
        readonly HashSet<Material> instances = new HashSet<Material>();
        MaterialPropertyBlock propertyBlock;

        public bool enabled { get; set; } = true;

        // The object's box: its position plus or minus half its lossy scale.
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        // A renderer of a blank asset has one blank material, with a blank texture.
        public Material[] sharedMaterials
        {
            get
            {
                if (shared == null)
                    shared = new[] { new Material { name = "Default-Material", mainTexture = new Texture2D { name = "Default-Texture" } } };
                return (Material[])shared.Clone();
            }
            set => shared = (Material[])value.Clone();
        }

        public Material sharedMaterial
        {
            get => sharedMaterials.Length > 0 ? shared[0] : null;
            set => sharedMaterials = new[] { value };
        }

        // As in Unity, reading material(s) gives this renderer its own copies of the shared materials.
        public Material[] materials
        {
            get
            {
                Material[] all = sharedMaterials;
                for (int i = 0; i < all.Length; i++)
                {
                    if (all[i] == null || instances.Contains(all[i])) continue;
                    all[i] = new Material(all[i]) { name = all[i].name + " (Instance)" };
                    instances.Add(all[i]);
                }
                shared = all;
                return (Material[])all.Clone();
            }
            set => sharedMaterials = value;
        }

        public Material material
        {
            get => materials.Length > 0 ? shared[0] : null;
            set => sharedMaterial = value;
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties) => propertyBlock = properties;
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];

        public int positionCount
        {
            get => positions.Length;
            set => Array.Resize(ref positions, value);
        }

        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;

        public void SetPositions(Vector3[] positions) => Array.Copy(positions, this.positions, Math.Min(positions.Length, this.positions.Length));
    }

    public class TrailRenderer : Renderer
    {
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;

        public void Clear() { }
    }

    public class MeshFilter : Component
    {
        Mesh blank;

        // A filter of a blank asset holds a blank mesh.
        public Mesh mesh
        {
            get => blank ?? (blank = new Mesh());
            set => blank = value;
        }
    }
}
