/*
 * Checks vector, transform and rotation conversions between Unity space (y-up, metres) and game
 * space, and FindChildRecursive reaching an inactive grandchild.
 */
using UnityEngine;
using Xunit;

public class CoordinateSysExtTests
{
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + " got " + actual);
    }

    [Fact]
    public void UnityAndGameCoordinatesConvertBothWays()
    {
        // Game space is z-up in centimetres: x down the pitch, y to the left.
        Near(new Vector3(300, -100, 200), new Vector3(1, 2, 3).ToMyVector3());
        // Game x 300 becomes Unity z 3, y −100 becomes Unity x 1, and z 200 becomes Unity y 2.
        Near(new Vector3(1, 2, 3), new Vector3(300, -100, 200).ToUnityVector3());
        // A Unity height of 2.5 m becomes game z 250 cm.
        Near(new Vector3(0, 0, 250), new Vector3(0, 2.5f, 0).ToMyVector3());
    }

    [Fact]
    public void TransformPositionReadsInGameCoordinates()
    {
        GameObject go = new GameObject("Dummy");
        go.transform.position = new Vector3(-0.5f, 1, 11);
        // Unity z 11 gives game x 1100, x −0.5 gives y 50, and y 1 gives z 100.
        Near(new Vector3(1100, 50, 100), go.transform.GetPosition());
        Object.DestroyImmediate(go);
    }

    [Fact]
    public void ConvertedRotationTurnsConvertedVectorsAlike()
    {
        Quaternion q = Quaternion.Euler(30, 45, 10);
        Vector3 v = new Vector3(1, 2, 3);
        // Rotating then converting must equal converting both then rotating, and the round trip
        // back must give the Unity result again.
        Near((q * v).ToMyVector3(), q.ToMyRotation() * v.ToMyVector3());
        Near(q * v, q.ToMyRotation().ToUnityRotation() * v);
    }

    [Fact]
    public void FindChildRecursiveFindsADeepInactiveChild()
    {
        GameObject root = new GameObject("Root");
        GameObject middle = new GameObject("Middle");
        GameObject leaf = new GameObject("Leaf");
        middle.transform.SetParent(root.transform);
        leaf.transform.SetParent(middle.transform);
        leaf.SetActive(false);
        // The leaf is two levels down and inactive, yet it is still found.
        Assert.Same(leaf.transform, root.transform.FindChildRecursive("Leaf"));
        Assert.Null(root.transform.FindChildRecursive("Missing", false));
        Object.DestroyImmediate(root);
    }
}
