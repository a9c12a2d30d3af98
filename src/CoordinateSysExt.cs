using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Transform lookups and the conversions between Unity space and the game's own coordinates.
/// The game's space is right-handed and z-up in centimetres: x points down the pitch (Unity z), y
/// to the left (Unity -x) and z up (Unity y), and Constants.COORDINATE_SCALE game units make one
/// Unity unit. For example Unity (1, 2, 3) is game (300, -100, 200).
/// </summary>
public static class CoordinateSysExt
{
    /// <summary>
    /// The first descendant with this name, inactive ones included: direct children first, then
    /// each child's subtree in order. Falls back to Find on the parent itself; null when nothing
    /// matches, with a warning unless warnIfMissing is false.
    /// </summary>
    public static Transform FindChildRecursive(this Transform parent, string name, bool warnIfMissing = true)
    {
        Transform found = parent.FindChildRecursive(t => t.name == name) ?? parent.Find(name);
        if (found == null && warnIfMissing)
        {
            Debug.LogWarning("FindChildRecursive: no child " + name + " under " + parent.name);
        }
        return found;
    }

    /// <summary>
    /// The first descendant that matches, in the same order as by name; null when none does.
    /// </summary>
    public static Transform FindChildRecursive(this Transform parent, Func<Transform, bool> match)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            if (match(parent.GetChild(i)))
            {
                return parent.GetChild(i);
            }
        }
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform found = parent.GetChild(i).FindChildRecursive(match);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// A direct child by name, or null.
    /// </summary>
    public static Transform FindNextLayerChild(this Transform parent, string name)
    {
        return parent.Find(name);
    }

    /// <summary>
    /// The first direct child that matches, or null.
    /// </summary>
    public static Transform GetChild(this Transform parent, Func<Transform, bool> match)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            if (match(parent.GetChild(i)))
            {
                return parent.GetChild(i);
            }
        }
        return null;
    }

    /// <summary>
    /// Every descendant that matches, inactive ones included, parents before their children.
    /// </summary>
    public static List<Transform> GetChilds(this Transform parent, Func<Transform, bool> match)
    {
        List<Transform> result = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (match(child))
            {
                result.Add(child);
            }
            result.AddRange(child.GetChilds(match));
        }
        return result;
    }

    /// <summary>
    /// The transform's world position in game coordinates.
    /// </summary>
    public static Vector3 GetPosition(this Transform transform)
    {
        return transform.position.ToMyVector3();
    }

    /// <summary>
    /// Game coordinates to Unity space.
    /// </summary>
    public static Vector3 ToUnityVector3(this Vector3 v)
    {
        return new Vector3(-v.y, v.z, v.x) / Constants.COORDINATE_SCALE;
    }

    /// <summary>
    /// Unity space to game coordinates.
    /// </summary>
    public static Vector3 ToMyVector3(this Vector3 v)
    {
        return new Vector3(v.z, -v.x, v.y) * Constants.COORDINATE_SCALE;
    }

    /// <summary>
    /// A Unity rotation as the same rotation in game coordinates. The axis maps like a vector, but
    /// the handedness changes, so the axis is also negated; the angle stays.
    /// </summary>
    public static Quaternion ToMyRotation(this Quaternion q)
    {
        return new Quaternion(-q.z, q.x, -q.y, q.w);
    }

    /// <summary>
    /// A game rotation as the same rotation in Unity space; the inverse of ToMyRotation.
    /// </summary>
    public static Quaternion ToUnityRotation(this Quaternion q)
    {
        return new Quaternion(q.y, -q.z, -q.x, q.w);
    }

    public static bool HasPrefix(this string s, string prefix)
    {
        return s.StartsWith(prefix, StringComparison.Ordinal);
    }
}
