/*
 * Holds a box collider's name, trigger flag, center, rotation and Extends.
 */
using UnityEngine;

public class Box : ICollider
{
    public string Name { get; set; }
    public bool IsTrigger { get; set; }
    public Vector3 Center;
    public Quaternion Rotation;
    public Vector3 Extends;
}
