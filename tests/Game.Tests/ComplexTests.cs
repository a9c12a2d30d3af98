/*
 * Checks Complex.sqrtn's principal root and MathTool.SolveEquation on a quartic with two real and
 * two imaginary roots.
 */
using System;
using System.Linq;
using Xunit;

public class ComplexTests
{
    [Fact]
    public void SqrtnGivesThePrincipalRoot()
    {
        // −4 has modulus 4 and argument π. Halving the argument gives π/2, so the root is 2i.
        Complex r = new Complex(-4, 0).sqrtn(2.0);
        Assert.Equal(0, r.x, 9);
        Assert.Equal(2, r.y, 9);
        // −8 has modulus 8, so the root's modulus is 2, and its argument becomes π/3. That gives
        // 2(cos 60° + i sin 60°) = 1 + √3 i.
        Complex c = new Complex(-8, 0).sqrtn(3.0);
        Assert.Equal(1, c.x, 9);
        Assert.Equal(Math.Sqrt(3), c.y, 9);
    }

    [Fact]
    public void SolverFindsTheRootsOfAQuartic()
    {
        // x^4 - 3x^2 - 4 = (x - 2)(x + 2)(x^2 + 1): coefficients from x^0 up, each as (re, im).
        double[] ans = MathTool.SolveEquation(new double[] { -4, 0, 0, 0, -3, 0, 0, 0, 1, 0 });
        // Four roots, each stored as three values: real part, imaginary part, residual.
        Assert.Equal(12, ans.Length);
        var roots = Enumerable.Range(0, 4).Select(i => new { re = ans[3 * i], im = ans[3 * i + 1], residual = ans[3 * i + 2] }).ToList();
        Assert.All(roots, r => Assert.True(r.residual < 1e-9));
        // Real roots come first.
        Assert.Equal(new[] { -2.0, 2.0 }, roots.Take(2).Select(r => Math.Round(r.re, 9)).OrderBy(x => x));
        Assert.Equal(new[] { -1.0, 1.0 }, roots.Skip(2).Select(r => Math.Round(r.im, 9)).OrderBy(x => x));
    }
}
