// Stand-in for DOTween (DG.Tweening.Plugins, DG.Tweening.Core.Enums): the plug-in option types that tween types name, the path of DOPath, and the namespaces that src imports.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Plugins.Options
{
    public struct NoOptions
    {
    }

    public struct VectorOptions
    {
    }

    public struct PathOptions
    {
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    // The waypoints of DOPath, followed at constant speed from the start position along straight segments
    // (a CatmullRom path is followed through the same points without the curve).
    public class Path
    {
        private readonly Vector3[] waypoints;

        internal Path(Vector3[] waypoints)
        {
            this.waypoints = waypoints;
        }

        internal Vector3 GetPoint(Vector3 start, float position)
        {
            var points = new List<Vector3> { start };
            points.AddRange(waypoints);
            float length = 0f;
            for (int i = 1; i < points.Count; i++)
            {
                length += Vector3.Distance(points[i - 1], points[i]);
            }
            float remaining = length * position;
            for (int i = 1; i < points.Count; i++)
            {
                float segment = Vector3.Distance(points[i - 1], points[i]);
                if (remaining <= segment && segment > 0f)
                {
                    return Vector3.Lerp(points[i - 1], points[i], remaining / segment);
                }
                remaining -= segment;
            }
            return points[points.Count - 1];
        }
    }
}

namespace DG.Tweening.Core.Enums
{
    // src imports this namespace and names nothing from it.
    public enum UpdateMode
    {
    }
}
