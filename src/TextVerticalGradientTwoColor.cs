/*
 * Recolors a UI Text mesh so each glyph shades from a top color to a bottom color. ModifyMesh
 * reads the mesh as a triangle vertex stream, ModifyVertices rewrites colors six vertices at a
 * time, and the stream is written back.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[RequireComponent(typeof(Text))]
public class TextVerticalGradientTwoColor : BaseMeshEffect {

    //最上
    public Color colorTop = new Color(255, 174, 0, 1);
    //最下
    public Color colorBottom = new Color(255, 228, 0, 1);

    protected TextVerticalGradientTwoColor()
    {
    }

    private static void setColor(List<UIVertex> verts, int index, Color32 c)
    {
        UIVertex vert;
        vert = verts[index];
        vert.color = c;
        verts[index] = vert;
    }

    private void ModifyVertices(List<UIVertex> verts)
    {
        // Each glyph quad is two triangles, six vertices; stream positions 0, 1 and 5 get the top
        // color and 2, 3 and 4 the bottom.
        for (int i = 0; i < verts.Count; i += 6)
        {
            setColor(verts, i, colorTop);
            setColor(verts, i + 1, colorTop);
            setColor(verts, i + 2, colorBottom);
            setColor(verts, i + 3, colorBottom);
            setColor(verts, i + 4, colorBottom);
            setColor(verts, i + 5, colorTop);
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!this.IsActive())
        {
            return;
        }
        List<UIVertex> verts = new List<UIVertex>(vh.currentVertCount);
        vh.GetUIVertexStream(verts);
        ModifyVertices(verts);
        vh.Clear();
        vh.AddUIVertexTriangleStream(verts);
    }
}
