using SelveNo;
using UnityEngine;

/// <summary>
/// Adds ballAcc ("x,y,z" in game units, e.g. "0,300,0" to curl the ball left) to the ball's
/// acceleration while the skill lasts, and puts back the earlier acceleration on Revert. An empty
/// value does nothing; a value without three numbers throws.
/// </summary>
public class MChangeBallAcc : MechanismBase
{
    Vector3 preAcceleration;
    bool changed = false;

    public override MechanismBase DeepCopy()
    {
        MechanismBase mechanism = base.DeepCopy();
        MChangeBallAcc me = mechanism as MChangeBallAcc;
        me.preAcceleration = Vector3.zero;
        me.changed = false;
        return mechanism;
    }

    protected override void Apply()
    {
        base.Apply();

        string ballAcc = GetConig<string>("ballAcc");
        if (string.IsNullOrEmpty(ballAcc))
            return;
        string[] parts = ballAcc.Split(',');
        Vector3 acc = new Vector3(float.Parse(parts[0]), float.Parse(parts[1]), float.Parse(parts[2]));
        preAcceleration = ball.Acceleration;
        ball.Acceleration = preAcceleration + acc;
        changed = true;
    }

    public override void Revert()
    {
        if (!IsOver)
            return;

        base.Revert();
        if (changed)
        {
            ball.Acceleration = preAcceleration;
            changed = false;
        }
    }
}
