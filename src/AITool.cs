/*
 * Static helpers for shot planning: wrapping angles, picking random aim points in the goal mouth,
 * and solving launch velocities for a ball under constant acceleration. Goal and ball sizes are
 * read through Goal.GetGoal and Ball.GetBall on every call. The velocity solvers give x no
 * acceleration, give y a sideways acceleration equal to the spin value divided by 1,000,000 and
 * negated, and give z gravity negated. The solvers that search for a flight value pass polynomial
 * coefficients as (real, imaginary) pairs to MathTool.SolveEquation and keep only roots with
 * positive real part and imaginary part under 0.001.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// AI 工具
/// </summary>
public static class AITool
{
    // 方程求根的结果
    public class EquationRoot
    {
        /// <summary>
        /// X and Y are the real and imaginary parts of one root; Deviation is the third value of
        /// its triple, which SolveEquation finally sets to |P(root)|.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
        public double Deviation { get; set; }        
    }
    /// <summary>
    /// Wraps degrees into [-180, 180]. C# % keeps the dividend's sign, so angle % 360 lies in
    /// (-360, 360) and at most one correction applies: 370 gives 10, 270 gives -90, -270 gives 90.
    /// </summary>
    public static float RoundAngle(this float angle)
    {
        angle = angle % 360;
        if (angle > 180)
            angle = -(360 - angle);
        if (angle < -180)
            angle = 360 + angle;
        return angle;
    }

    /// <summary>
    /// The y–z distance from the centre of the usable mouth is weight times half its diagonal, so
    /// weight 0 gives the centre and weight 1 a corner; only the direction is random.
    /// </summary>
    public static Vector3 GenerateGoalInnerPos(float weight)
    {
        weight = Mathf.Clamp01(weight);

        Goal goal = Goal.GetGoal();
        Ball ball = Ball.GetBall();

        // Only the vertical ends are shrunk, by one ball diameter each; z keeps the goal's edges
        // and x runs from MinEdge.x to GetPlaneX().
        Vector3 goalMin = new Vector3(goal.MinEdge.x, goal.MinEdge.y + ball.BallRadius * 2, goal.MinEdge.z);
        Vector3 goalMax = new Vector3(goal.GetPlaneX(), goal.MaxEdge.y - ball.BallRadius * 2, goal.MaxEdge.z);

        Vector3 center = (goalMin + goalMax) / 2;

        float height = Math.Abs(goalMax.y - goalMin.y);
        float width = Math.Abs(goalMax.z - goalMin.z);

        Vector2 a = new Vector2(goalMin.y, goalMin.z);
        Vector2 b = new Vector2(goalMax.y, goalMax.z);
        // Half the y–z diagonal is the farthest any point of the rectangle lies from its centre.
        // Example: height 2 and width 6 give sqrt(1 + 9) ≈ 3.16.
        float farestDistance = Vector2.Distance(a, b) / 2;
        // 球门里面的距离
        float distance = weight * farestDistance;

        // While the circle of this radius fits within the half-width, a random y in [0, distance]
        // plus the z that completes the radius keeps the point on that circle; with width 6,
        // weight 0.5 gives 1.58 < 3.
        if (distance < width / 2)
        {
            // Y 轴的位置
            float y = UnityEngine.Random.Range(0f, 1f) * distance;
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
                y *= -1;

            // Z 轴的位置
            float z = Mathf.Sqrt(distance * distance - y * y);
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
                z *= -1;

            return new Vector3(center.x, center.y + y, center.z + z);
        }
        else
        {
            // Z 轴的位置
            float z = width / 2;

            // Y 轴的位置
            float y = Mathf.Sqrt(distance * distance - z * z);

            // The circle meets the side at z = width / 2 with y as just computed, so |y| is
            // blended at random from there up to min(half-height, distance). This keeps distance²
            // - y² non-negative and z within the half-width. With height 2, width 6 and weight 1,
            // y stays 1 and z comes back as 3, a corner.
            float maxVertical = height / 2;
            float yScale = Mathf.Min(maxVertical, distance);

            y = y + (yScale - y) * UnityEngine.Random.Range(0f, 1f);
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
                y *= -1;
            z = Mathf.Sqrt(distance * distance - y * y);
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
                z *= -1;

            Vector3 result = new Vector3(center.x + ball.BallRadius * 2, center.y + y, (float)(center.z + z));
            return result;
        }
    }

    /// <summary>
    /// Like GenerateGoalInnerPos but with only a one-radius margin and no width check, so with
    /// weight near 1 the point can fall outside the frame.
    /// </summary>
    public static Vector3 GenerateGoalOuterPos(float weight)
    {
        Goal goal = Goal.GetGoal();
        Ball ball = Ball.GetBall();

        Vector3 goalMin = new Vector3(goal.MinEdge.x, goal.MinEdge.y + ball.BallRadius, goal.MinEdge.z);
        Vector3 goalMax = new Vector3(goal.GetPlaneX(), goal.MaxEdge.y - ball.BallRadius, goal.MaxEdge.z);

        Vector3 center = (goalMin + goalMax) / 2;

        float height = Math.Abs(goalMax.y - goalMin.y);
        float width = Math.Abs(goalMax.z - goalMin.z);

        Vector2 a = new Vector2(goalMin.y, goalMin.z);
        Vector2 b = new Vector2(goalMax.y, goalMax.z);
        float farestDistance = Vector2.Distance(a, b) / 2;
        // 球门里面的距离
        float distance = weight * farestDistance;
        // Z 轴的位置
        float zOffset = UnityEngine.Random.Range(0f, 1f) * (width / 2);
        // Y 轴的位置
        float yOffset = Mathf.Sqrt(distance * distance - zOffset * zOffset);
        // Only the y offset gets a random sign; zOffset is drawn from [0, width / 2] and is never
        // negated, and weight is used without clamping.
        if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
            yOffset *= -1;
        return new Vector3(center.x, center.y + yOffset, center.z + zOffset);
    }

    /// <summary>
    /// Solves for a launch whose one floor bounce, with decay k, reaches target; returns two
    /// candidates of (vx, vy, time) for each flight-time root, or an empty list when no real
    /// positive root exists.
    /// </summary>
    public static List<Vector3> CalSpeedDirectionWithReboundOnce(Vector3 target, float speed, float horRotSpeed, float gravity)
    {
        List<Vector3> result = new List<Vector3>();
        float rotSpeed = -horRotSpeed / 1000 / 1000;
        float g = -gravity;
        float k = Player.GetShooterConfig<float>("FloorReboundDecayZ");

        double error = 0.001f;
        // with rebound once

        double F = -(2 + k) * g * g / (4 * g + 4 * k * g);

        double I = g * g * g * g * k * k;

        double J = (1 + k) * 8 * target.z * g * g * g;

        double G = 4 * g + 4 * k * g;

        double H = 4 * target.x * target.x + 4 * target.y * target.y;

        double A = rotSpeed * rotSpeed + 4 * F * F + 4 * I / G / G;
        double B = 4 * J / G / G - 4 * target.y * rotSpeed - 4 * speed * speed - 4 * error;
        double C = G * G * A * A - 64 * F * F * I;
        double D = 2 * G * G * A * B - 64 * F * F * J;
        double E = 2 * G * G * H * A + G * G * B * B;
        double Fp = 2 * G * G * H * B;
        double Gp = G * G * H * H;

        // Coefficients go in ascending powers as (real, imaginary) pairs, giving C·s⁴ + D·s³ +
        // E·s² + Fp·s + Gp with real coefficients; k from shooter config and the 0.001 tolerance
        // folded into B feed every term.
        double[] buf = new double[] { Gp, 0, Fp, 0, E, 0, D, 0, C, 0 };
        double[] roots = MathTool.SolveEquation(buf);

        List<EquationRoot> roots_ = new List<EquationRoot>();
        for (int i = 0; i < roots.Length; i += 3)
        {
            EquationRoot r = new EquationRoot();
            r.X = roots[i];
            r.Y = roots[i + 1];
            r.Deviation = roots[i + 2];
            roots_.Add(r);
        }
        // Each kept root is taken as a square, so x below is its square root; when no root
        // survives, the empty list is returned, never null.
        List<EquationRoot> rootList = roots_.Where(r => Math.Abs(r.Y) < error && r.X > 0).ToList();
        List<double> selectedXList = new List<double>();
        foreach(EquationRoot r in rootList)
        {
            selectedXList.Add(Math.Sqrt(r.X));
        }
        if (selectedXList.Count <= 0)
        {
            return result;
        }

        foreach (double x in selectedXList)
        {
            double delta = 2 * g + 2 * k * g;
            double A_ = x * x * g * g * g * g * k * k + (1 + k) * 8 * target.z * g * g * g;
            double B_ = Mathf.Sqrt((float)A_);

            double value1 = 2 * delta;
            double value2 = -(2 + k) * (g * g * x);
            // value3 and value4 are target.x and target.y divided by x, with y corrected by half
            // the spin acceleration times x², as in CalSpeedByTime. Both entries share them; only
            // the quadratic's sign differs.
            double value3 = target.x / x;
            double value4 = (target.y - rotSpeed * x * x / 2) / x;

            double time = (value2 + B_) / value1;
            result.Add(new Vector3((float)value3, (float)value4, (float)time));

            time = (value2 - B_) / value1;
            result.Add(new Vector3((float)value3, (float)value4, (float)time));
        }

        return result;
    }

    /// <summary>
    /// Solves target = v·t + ½·a·t² per axis for v. Example: target (10, 0, 0), time 2, gravity 9.8
    /// gives g = -9.8 and v = (5, 0, 9.8). time must be nonzero.
    /// </summary>
    public static Vector3 CalSpeedByTime(Vector3 target, // float x, float y, float z
        float time, float gravity, float rotSpeed = 0f)
    {
        float rotationAcceleration = -rotSpeed / 1000 / 1000;
        float g = -gravity;
        float resultX = target.x / time;
        float resultY = (target.y - 0.5f * rotationAcceleration * time * time) / time;
        float resultZ = (target.z - 0.5f * g * time * time) / time;
        return new Vector3(resultX, resultY, resultZ);
    }

    /// <summary>
    /// 计算速度 X/Y/Z 与重力
    /// </summary>
    /// <param name="target"></param>
    /// <param name="time"></param>
    /// <param name="height"></param>
    /// <param name="rotSpeed"></param>
    /// <returns></returns>
    public static Vector4 CalSpeedByTimeAndHeight(Vector3 target,
        float time, float height, float rotSpeed = 0)
    {
        float rotationAcceleration = -rotSpeed / 1000 / 1000;
        float vx = (target.x / time);
        float vy = (target.y - 0.5f * rotationAcceleration * time * time) / time;
        // g is chosen from height, so vz simplifies to (target.z + height) / time. Example: time
        // 1, height 2, target.z 0 give g = -4 and vz = 2.
        float g = -2 * height / time / time;
        float vz = (target.z - 0.5f * g * time * time) / time;
        // w carries g.
        return new Vector4(vx, vy, vz, g);
    }

    /// <summary>
    /// Substituting v = (target - ½·a·t²)/t into |v|² = speed² and multiplying by 4t² gives |a|²t⁴
    /// - 4(a·target + speed²)t² + 4|target|² = 0, with a = (0, scaled spin, -gravity); these are C,
    /// B and A.
    /// </summary>
    public static List<Vector3> CalcSpeedDirection(Vector3 target, float speed, float rotSpeed, float gravity)
    {
        float rotationAcceleration = -rotSpeed / 1000 / 1000;
        float g = -gravity;

        double A = target.sqrMagnitude * 4;

        double B = -4 * (rotationAcceleration * target.y + g * target.z + speed * speed);
        double C = (rotationAcceleration * rotationAcceleration + g * g);
        double D = 0;
        // Odd powers are zero, so roots come in ± pairs, and each kept root is the time t itself,
        // not a square as in the rebound solver.
        double[] buf = new double[] { A, 0, 0, 0, B, 0, D, 0, C, 0 };
        Debug.Log(string.Format("equation: y ={0:F10}*x^4{1:F10}*x^2+{2:F10}", C, B, A));

        double[] roots = MathTool.SolveEquation(buf);

        List<EquationRoot> roots_ = new List<EquationRoot>();
        for (int i = 0; i < roots.Length; i += 3)
        {
            EquationRoot r = new EquationRoot();
            r.X = roots[i];
            r.Y = roots[i + 1];
            r.Deviation = roots[i + 2];
            roots_.Add(r);
        }
        List<EquationRoot> rootList = roots_.Where(r => Math.Abs(r.Y) < 0.001f && r.X > 0).ToList();
        List<Vector3> result = new List<Vector3>();
        if (rootList.Count > 0)
        {
            foreach (EquationRoot r in rootList)
            {
                double X = r.X;

                double x = target.x / X;
                double y = (target.y - rotationAcceleration * X * X / 2) / X;
                double z = (target.z - g * X * X / 2) / X;
                result.Add(new Vector3((float)x, (float)y, (float)z));
            }
            return result;
        }
        return result;
    }
}
