/*
 * Holds a collider's float values in rect, together with world and local transform values and two
 * sets of center and corner points. Only Name, IsTrigger and rect feed its hash and text output.
 * Polygon is a separate plain list of 2D points.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;

class Polygon
{
    public Polygon()
    {
        Points = new List<Vector2>();
    }
    public List<Vector2> Points { get; set; }

}

public class Polygon2D : ICollider
{
    /// <summary>
    ///  collider 数据
    /// </summary>
    public List<float> rect;
    /// <summary>
    ///   外观碰撞盒
    /// </summary>
    public Vector3 colliderWorldPos;
    public Matrix4x4 LocalToWorldMatrix;
    public Vector3 colliderLocalPos;
    public Vector3 colliderWorldEluer;
    public Vector3 colliderLocalEluer;
    public Vector3 colldieScale;
    public Vector3 pcenter;
    public Vector3 pPoint1;
    public Vector3 pPoint2;
    public Vector3 pPoint3;
    public Vector3 pPoint4;
    public Vector3 center;
    public Vector3 point1;
    public Vector3 point2;
    public Vector3 point3;
    public Vector3 point4;
  
    public Polygon2D()
    {
        rect = new List<float>();
    }

    public string Name { get; set; }
    public bool IsTrigger { get; set; }

    /// <summary>
    /// Seeds with 1, XORs in each rect value's hash, XORs the result into Name's hash, then adds
    /// one for triggers. Name must not be null. Two equal values cancel each other, so the rect {a,
    /// a} hashes like an empty one.
    /// </summary>
    public override int GetHashCode()
    {
        int hashCode = Name.GetHashCode();
        int positionHashCode = 1;
        foreach (var v in rect)
        {
            positionHashCode = positionHashCode ^ v.GetHashCode();
        }
        hashCode = hashCode ^ positionHashCode;
        if (IsTrigger)
        {
            hashCode++;
        }
        return hashCode;
    }
    /// <summary>
    /// Writes the name line and a header line, then every rect value followed by a tab, all on one
    /// line.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Collider Name:" + this.Name);
        sb.AppendLine("Vertix info:"); ;
        foreach (var vec in rect)
        {
            sb.Append(vec.ToString() + "\t");
        }
        return sb.ToString();
    }
}
