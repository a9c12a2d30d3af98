/*
 * In the editor outside play mode, renames the dummy children under each child of this object so
 * that their numeric suffix matches the last digit of that child's name. At play time or in a
 * player build the component removes itself. Awake deactivates every direct child whenever the
 * component wakes, in the editor as well.
 */
using System.Linq;
using UnityEngine;

[ExecuteInEditMode]
public class AutoChangeAriBallDummyName : MonoBehaviour
{
    void Awake()
    {
        foreach (Transform t in transform)
        {
            t.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (!Application.isEditor || Application.isPlaying)
        {
            // Destroy removes only this component and not the GameObject, so the renaming never
            // runs in play mode or in builds.
            Destroy(this);
            return;
        }

        var transform = this.transform;

        if (transform == null)
        {
            return;
        }

        foreach (Transform t in transform.transform)
        {
            if (string.IsNullOrEmpty(t.name))
            {
                continue;
            }
            
            int index;

            // Only the final character is parsed, so a child named "Pos12" gives index 2, and a
            // name ending in a non-digit is skipped.
            var sindex = t.name.ToCharArray().Last().ToString();
            if (int.TryParse(sindex, out index))
            {
                var sc = t.GetChild(x => x.name.StartsWith("DummyShootCamera"));
                var b = t.GetChild(x => x.name.StartsWith("DummyBall"));
                var p = t.GetChild(x => x.name.StartsWith("DummyShootGkSide"));
                // Each missing dummy is simply left alone, and the others are still renamed.
                if (sc != null)
                {
                    sc.name = "DummyShootCamera" + index;
                }
                if (b != null)
                {
                    b.name = "DummyBall" + index;
                }
                if (p != null)
                {
                    p.name = "DummyShootGkSide" + index;
                }
            }
        }
    }
}
