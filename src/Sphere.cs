/*
 * Holds a sphere collider's name, trigger flag, center and radius.
 */
using UnityEngine;

public class Sphere : ICollider
{
    public string Name { get; set; }
    public bool IsTrigger { get; set; }
    public Vector3 Center;
    public float Radius;
}
