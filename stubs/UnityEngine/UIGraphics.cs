// Stand-in for the Unity engine (UnityEngine.UI): the graphics (Graphic, Text, Image, RawImage), mesh effects and VertexHelper. They keep their state and draw nothing.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private static Material defaultGraphicMaterial;
        private Material m_Material;

        public Color color { get; set; } = Color.white;

        public RectTransform rectTransform => transform as RectTransform;

        // Without a material of its own a graphic uses the shared default UI material.
        public Material material
        {
            get { return m_Material ?? (defaultGraphicMaterial ?? (defaultGraphicMaterial = new Material())); }
            set { m_Material = value; }
        }

        public Material materialForRendering => material;
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        private string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public int fontSize { get; set; } = 14;

        public TextAnchor alignment { get; set; }

        // One line of fontSize pixels for each line of text; no font is laid out.
        public float preferredHeight => m_Text.Split('\n').Length * fontSize;
    }

    public class Image : MaskableGraphic
    {
        private float m_FillAmount = 1f;

        public Sprite sprite { get; set; }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }

        // Sprites here carry no pixels, so there is no native size to take.
        public void SetNativeSize()
        {
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    // Holds the vertices as a triangle stream (three per triangle).
    public class VertexHelper
    {
        private readonly List<UIVertex> vertices = new List<UIVertex>();

        public int currentVertCount => vertices.Count;

        public void Clear()
        {
            vertices.Clear();
        }

        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            stream.AddRange(vertices);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            vertices.AddRange(verts);
        }
    }
}
