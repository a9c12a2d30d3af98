/*
 * Finds the complex roots of a polynomial of degree up to four with complex coefficients by
 * closed-form formulas. SolveEquation reads ten doubles as (real, imaginary) pairs for the
 * coefficients of x⁰ through x⁴, takes the degree from the highest coefficient that is not
 * effectively zero, and applies the quartic, cubic, quadratic or linear formula. The roots are
 * sorted by how far they lie from the real axis, and each comes back as real part, imaginary part
 * and |P(root)|, so callers can pick near-real roots and check their accuracy.
 */
using System;

/// <summary>
/// 数学工具，类库
/// </summary>
public class MathTool
{
    /// <summary>
    /// This is the zero test throughout: a value counts as zero only if both parts have magnitude
    /// at most this, so tiny but normal coefficients still select the higher degree.
    /// </summary>
    static double DBL_MIN = 2.2250738585072014E-308; // Minimum representable 
    /// <summary>
    /// 解方程
    /// </summary>    
    /// <returns></returns>
    public static double[] SolveEquation(double[] z)
    {
        // Null also comes back when every coefficient from x¹ up is zero, because a constant has
        // no roots to report.
        if (z == null || z.Length < (10))
        {
            return null;
        }

        Complex[] X = new Complex[4];
        int oresult_num = 0;
        int N = 0;
        /////////////////////////////////////////////////////////////
        //      定義＆宣言                                         //
        /////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////
        //      計算部：4次                                        //
        /////////////////////////////////////////////////////////////
        if (Math.Abs(z[8]) > DBL_MIN || Math.Abs(z[9]) > DBL_MIN)
        {
            N = 4;
            Complex P4 = new Complex(z[8], z[9]); // P[4]            
            Complex P3 = new Complex(z[6], z[7]); // P[3]            
            Complex P2 = new Complex(z[4], z[5]); // P[2]            
            Complex P1 = new Complex(z[2], z[3]); // P[1]            
            Complex P0 = new Complex(z[0], z[1]); // P[0]                        

            //-----  p = ( C2^2 + 12*C4*C0 - 3*C3*C1 ) / 9						-----			

            Complex p = (P2 * P2 + 12.0 * P4 * P0 - 3.0 * P3 * P1) * (1.0 / 9.0);

            //-----  q = ( 27*C4*C1^2 + 2*C2^3 + 27*C3^2*C0 						-----
            //-----   - 72*C4*C2*C0 - 9*C3*C2*C1 ) / 54								-----

            Complex q = (27.0 * P4 * P1 * P1 + 2.0 * P2 * P2 * P2 + 27.0 * P3 * P3 * P0
                - 72.0 * P4 * P2 * P0 - 9.0 * P3 * P2 * P1) * (1.0 / 54.0);

            //-----  d = cuberoot( q + sqrt( q^2 - p^3 ) )						-----

            Complex p2 = (q * q - p * p * p).sqrtn(2.0);
            // The larger of the two cube-root candidates is kept, which avoids cancellation when q
            // and the square root nearly cancel, and leaves d zero only when both are zero.
            Complex d = (q + p2).sqrtn(3.0);
            Complex d2 = (q - p2).sqrtn(3.0);


            //-----  計算に使用するパラメータをチェック							-----

            if ((d2.x * d2.x + d2.y * d2.y) > (d.x * d.x + d.y * d.y))
                d = d2;

            // A zero d would make p / d divide by zero, so both terms are set to zero instead.
            if (Math.Abs(d.x) > DBL_MIN || Math.Abs(d.y) > DBL_MIN) // if not (d == 0)
            {
                p2 = p / d;

            }
            else                            // \表示
            {
                d = new Complex();
                p2 = new Complex();
            }

            //-----  t = C3^2 - 8/3*C4*C2											-----

            Complex t = P3 * P3 - (8.0 / 3.0) * P4 * P2;
            Complex s = 4.0 * P4;
            // u and v are the complex cube roots of unity, so w holds d·ωʲ + (p/d)·ω⁻ʲ for j = 0,
            // 1, 2, all scaled by 4·P4.
            Complex u = new Complex(-0.5, 0.5 * Math.Sqrt(3.0));
            Complex v = new Complex(-0.5, -0.5 * Math.Sqrt(3.0));

            d *= s;
            p2 *= s;
            Complex[] w = new Complex[] { d + p2, u * d + v * p2, v * d + u * p2 };

            //-----  |t + w|^2 が最大となる候補を選ぶ								-----

            double norm = 0.0;
            double maxNorm = 0.0;
            int sel = -1;
            // The candidate with the largest |t + w|² is taken so that r = sqrt(t + w) is as far
            // from zero as possible, since s is divided by r next.
            for (int j = 0; j < 3; j++)
            {
                s = t + w[j];
                norm = s.x * s.x + s.y * s.y;
                if (sel < 0 || maxNorm < norm)
                {
                    maxNorm = norm;
                    sel = j;
                }
            }

            Complex r;
            // If even the best candidate is zero, r and s become zero and the four roots reduce to
            // (-P3 ± sqrt(t)) / (4·P4), each appearing twice.
            if (maxNorm > DBL_MIN)
            {
                r = (t + w[sel]).sqrtn(2.0);
                t = 2.0 * P3 * P3 - (16.0 / 3.0) * P4 * P2 - w[sel];
                s = (8.0 * P4 * P3 * P2 - 16.0 * P4 * P4 * P1 - 2.0 * P3 * P3 * P3) / r;
            }
            else                            // \表示
            {
                r = new Complex();
                s = new Complex();
            }

            Complex a = 0.25 / P4;

            //-----  解法の一番目												-----

            p = (t - s).sqrtn(2.0);

            X[0] = (-P3 - r + p) * a;
            X[1] = (-P3 - r - p) * a;

            //-----  解法の二番目												-----

            p = (t + s).sqrtn(2.0);

            X[2] = (-P3 + r + p) * a;
            X[3] = (-P3 + r - p) * a;

            oresult_num = 4;

        }

        /////////////////////////////////////////////////////////////
        //      計算部：3次                                        //
        /////////////////////////////////////////////////////////////
        else if (Math.Abs(z[6]) > DBL_MIN || Math.Abs(z[7]) > DBL_MIN)
        {
            // Cardano's formula with the same larger cube-root choice and zero guard as the
            // quartic; each root is (ωʲ·d + ω⁻ʲ·p/d - 2·P2) / (6·P3).
            N = 3;
            Complex P3 = new Complex(z[6], z[7]); // P[3] 
            Complex P2 = new Complex(z[4], z[5]); // P[2] 
            Complex P1 = new Complex(z[2], z[3]); // P[1] 
            Complex P0 = new Complex(z[0], z[1]); // P[0] 

            //---  p = 4*( C2^2 - 3*C3*C1 )					---

            Complex p = 4.0 * (P2 * P2 - 3.0 * P3 * P1);

            //---  q = 4*( 9*C3*C2*C1 - 27*C3^2*C0 - 2*C2^3 )	---

            Complex q = 4.0 * (9.0 * P3 * P2 * P1
                - 27.0 * P3 * P3 * P0 - 2.0 * P2 * P2 * P2);

            //---  d = cuberoot( q + sqrt( q^2 - p^3) )	---
            Complex d;
            Complex p2 = (q * q - p * p * p).sqrtn(2.0);
            d = (q + p2).sqrtn(3.0);
            Complex d2 = (q - p2).sqrtn(3.0);

            Complex u = new Complex(-0.5, 0.5 * Math.Sqrt(3.0));
            Complex v = new Complex(-0.5, -0.5 * Math.Sqrt(3.0));

            //---  計算に使用するパラメータをチェック	---

            if ((d2.x * d2.x + d2.y * d2.y) > (d.x * d.x + d.y * d.y))
                d = d2;

            if (Math.Abs(d.x) > DBL_MIN || Math.Abs(d.y) > DBL_MIN) // if not (d == 0)						
            {
                p2 = p / d;
            }
            else                            // \表示
            {
                d = new Complex();
                p2 = new Complex();
            }
            //---  計算集中部分	---

            Complex e = (1.0 / 6.0) / P3;

            //---  解法の一番目	---

            X[0] = (d + p2 - 2.0 * P2) * e;

            //---  解法の二番目	---

            X[1] = (u * d + v * p2 - 2.0 * P2) * e;

            //---  解法の三番目	---

            X[2] = (v * d + u * p2 - 2.0 * P2) * e;

            oresult_num = 3;

        }

        /////////////////////////////////////////////////////////////
        //      計算部：2次                                        //
        /////////////////////////////////////////////////////////////
        else if (Math.Abs(z[4]) > DBL_MIN || Math.Abs(z[5]) > DBL_MIN)
        {
            // The roots are -(P1 ± d) / (2·P2). Example: x² - 3x + 2 is z = {2, 0, -3, 0, 1, 0, 0,
            // 0, 0, 0}; with d = 1 this gives roots 1 and 2.
            N = 2;
            Complex P2 = new Complex(z[4], z[5]); // P[2]
            Complex P1 = new Complex(z[2], z[3]); // P[1]
            Complex P0 = new Complex(z[0], z[1]); // P[0]

            //---  d = sqrt( C1^2 - 4*C2*C0 )								---

            Complex d = (P1 * P1 - 4.0 * P2 * P0).sqrtn(2.0);

            //---  解法										---

            Complex n = -0.5 / P2;
            X[0] = (P1 + d) * n;
            X[1] = (P1 - d) * n;

            oresult_num = 2;

        }

        /////////////////////////////////////////////////////////////
        //      計算部：1次                                        //
        /////////////////////////////////////////////////////////////
        else if (Math.Abs(z[2]) > DBL_MIN || Math.Abs(z[3]) > DBL_MIN)
        {
            N = 1;
            Complex P1 = new Complex(z[2], z[3]); // P[1]
            Complex P0 = new Complex(z[0], z[1]); // P[0]

            //--- 解法										 ---
            X[0] = -P0 / P1;

            oresult_num = 1;

        }
        if (oresult_num > 0 && N > 0)
        {
            double[] ans = new double[3 * oresult_num];
            int wc = 0;
            int i;
            int k;
            for (i = 0; i < oresult_num; i++)
            {
                ans[wc + 1] = X[i].y;
                ans[wc] = X[i].x;
                // The third slot first holds the angle from the real axis folded into [0, π/2], so
                // real roots of either sign score 0 and a root at 3π/4 scores π/4.
                ans[wc + 2] = Math.Abs(Math.Atan2(X[i].y, X[i].x));
                if (ans[wc + 2] > (Math.PI / 2))
                {
                    ans[wc + 2] = Math.PI - ans[wc + 2];
                }
                wc += 3;
            }

            if (oresult_num > 1)
            {
                double eap = 0.0;
                int right, wl, nk;
                // Selection sort on that angle: each pass finds the largest among entries 0..k and
                // swaps its whole triple into slot k, so near-real roots end up first; a tie
                // leaves slot k in place.
                for (k = oresult_num - 1; k > 0; k--)
                {
                    right = k * 3 + 2;
                    nk = right;
                    wl = right;
                    eap = ans[right];

                    for (i = wl - 3; i > 0; i -= 3)
                    {
                        if (eap < ans[i])
                        {
                            eap = ans[wl = i];
                        }
                    }
                    if (wl != nk)
                    {
                        for (i = 0; i < 3; i++)
                        {
                            eap = ans[wl - i];
                            ans[wl - i] = ans[nk - i];
                            ans[nk - i] = eap;
                        }
                    }
                }
            }
            Complex QR = new Complex();
            k = 0;
            wc = 0;
            for (i = 0; i < oresult_num; i++)
            {
                QR.x = QR.y = 0.0;
                // Horner's rule from the highest power down evaluates P at the root with the
                // original coefficients, and its magnitude replaces the angle, so an accurate root
                // shows a value near zero.
                for (k = 0; k <= N; k++)
                {
                    QR = QR * new Complex(ans[wc], ans[wc + 1]) + new Complex(z[2 * (N - k)], z[2 * (N - k) + 1]);
                }
                ans[wc + 2] = QR.Abs();
                wc += 3;
            }
            return ans;
        }
        else
        {
            return null;
        }
    }
}
