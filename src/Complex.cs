using System;

/// <summary>
/// A complex number x + iy for MathTool's polynomial solver. A double converts to it implicitly,
/// so mixed arithmetic such as 2.0 * z or 0.25 / z works.
/// </summary>
public struct Complex
{
    public double x;
    public double y;

    public Complex(double x, double y)
    {
        this.x = x;
        this.y = y;
    }

    public static implicit operator Complex(double d)
    {
        return new Complex(d, 0.0);
    }

    public static Complex operator +(Complex a, Complex b)
    {
        return new Complex(a.x + b.x, a.y + b.y);
    }

    public static Complex operator -(Complex a, Complex b)
    {
        return new Complex(a.x - b.x, a.y - b.y);
    }

    public static Complex operator -(Complex a)
    {
        return new Complex(-a.x, -a.y);
    }

    public static Complex operator *(Complex a, Complex b)
    {
        return new Complex(a.x * b.x - a.y * b.y, a.x * b.y + a.y * b.x);
    }

    public static Complex operator /(Complex a, Complex b)
    {
        double d = b.x * b.x + b.y * b.y;
        return new Complex((a.x * b.x + a.y * b.y) / d, (a.y * b.x - a.x * b.y) / d);
    }

    /// <summary>
    /// The modulus |x + iy|.
    /// </summary>
    public double Abs()
    {
        return Math.Sqrt(x * x + y * y);
    }

    /// <summary>
    /// The principal n-th root: modulus to the power 1/n, argument divided by n. For example
    /// (-4).sqrtn(2) is 2i.
    /// </summary>
    public Complex sqrtn(double n)
    {
        double r = Math.Pow(Abs(), 1.0 / n);
        double a = Math.Atan2(y, x) / n;
        return new Complex(r * Math.Cos(a), r * Math.Sin(a));
    }
}
