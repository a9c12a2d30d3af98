// Stand-in for the Unity engine (UnityEngine): materials, textures, sprites, meshes and render settings. They hold values and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }

        public Color color
        {
            get => properties.TryGetValue("_Color", out object c) ? (Color)c : Color.white;
            set => SetColor("_Color", value);
        }

        public Texture mainTexture
        {
            get => properties.TryGetValue("_MainTex", out object t) ? (Texture)t : null;
            set => SetTexture("_MainTex", value);
        }

        public void SetFloat(string name, float value) => properties[name] = value;
        public void SetColor(string name, Color value) => properties[name] = value;
        public void SetTexture(string name, Texture value) => properties[name] = value;

        // A blank material has the properties that have been set on it.
        public bool HasProperty(string name) => properties.ContainsKey(name);

        public void CopyPropertiesFromMaterial(Material mat)
        {
            foreach (var p in mat.properties) properties[p.Key] = p.Value;
        }
    }

    public class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetFloat(string name, float value) => properties[name] = value;
        public void SetColor(string name, Color value) => properties[name] = value;
        public void SetTexture(string name, Texture value) => properties[name] = value;
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels = new Color[0];

        public Texture2D() { }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        /// <summary>
        /// Coordinates outside the texture throw or read the wrong row here, while Unity clamps or
        /// repeats them according to the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) => pixels[y * width + x];
        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite : Object { }

    public class Mesh : Object
    {
        // A blank mesh is the unit cube that Renderer.bounds assumes.
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }

    public static class QualitySettings
    {
        /// <summary>
        /// Ignored in this stub; Unity switches to the quality level at that index.
        /// </summary>
        public static void SetQualityLevel(int index) { }
    }
}
