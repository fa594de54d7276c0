/*
 * Residual functions for MPFit, each reading X, Y and Wy from the CustomUserVariable passed as
 * vars. Each evaluates a model at every x with parameters p and writes the weighted residual (y −
 * model) × weight into dy. The loop runs to dy.Length, so the three arrays must hold at least that
 * many entries. Each returns 0.
 */
using System;
using System.Collections.Generic;

namespace CMetier
{
    class ForwardModels
    {
        public static int LinFunc(double[] p, double[] dy, IList<double>[] dvec, object vars)
        {
            CustomUserVariable v = (CustomUserVariable)vars;
            int i;

            double[] x = v.X;
            double[] y = v.Y;
            double[] wy = v.Wy;

            double t; double f;

            for (i = 0; i < dy.Length; i++)
            {
                t = x[i];
                // p[0] is the slope and p[1] the intercept, matching the {a, b} order used by
                // calculeEquationValleLix.
                f = p[0] * t + p[1];
                dy[i] = (y[i] - f) * wy[i];
            }
            return 0;
        }

        public static int RecordonFunc(double[] p, double[] dy, IList<double>[] dvec, object vars)
        {
            CustomUserVariable v = (CustomUserVariable)vars;
            int i;

            double[] x = v.X;
            double[] y = v.Y;
            double[] wy = v.Wy;

            double t; double f;

            for (i = 0; i < dy.Length; i++)
            {
                t = x[i];
                // At t = 0 this gives p[0] × (1 − p[1]), and it tends to p[0] as t grows when p[2]
                // > 0.
                f = p[0] * (1 - p[1] * Math.Exp(-p[2] * t));
                dy[i] = (y[i] - f) * wy[i];
            }
            return 0;
        }

        public static int RecordonTassSecondFunc(double[] p, double[] dy, IList<double>[] dvec, object vars)
        {
            CustomUserVariable v = (CustomUserVariable)vars;
            int i;

            double[] x = v.X;
            double[] y = v.Y;
            double[] wy = v.Wy;

            double t; double f;

            for (i = 0; i < dy.Length; i++)
            {
                t = x[i];
                f = p[0] * (1 - p[1] * Math.Exp(-p[2] * t));
                // The added term is 0 at t = p[4], so the curve stays continuous. At t = 10 × p[4]
                // it adds exactly p[3].
                if (t > p[4]) { f = f + p[3] * Math.Log10(t / p[4]); }
                dy[i] = (y[i] - f) * wy[i];
            }
            return 0;
        }
    }
}
