// Stand-in for the MPFit least-squares library (MPFitLib), not served by any registry.
// Own compact Levenberg–Marquardt solver with MPFit's calling form and status codes:
// it minimises the sum of squares of the (already weighted) deviates dy filled by the user function,
// with a forward-difference Jacobian (dvec is always null: no analytic derivatives, no constraints).
using System;
using System.Collections.Generic;

namespace MPFitLib
{
    public delegate int mp_func(double[] p, double[] dy, IList<double>[] dvec, object prv);

    public class mp_par { }

    public class mp_config { }

    public class mp_result
    {
        public double bestnorm;

        public mp_result(int npar) { }
    }

    public static class MPFit
    {
        // MPFit status codes used here
        private const int MP_ERR_NAN = -16, MP_ERR_FUNC = -17, MP_ERR_NPOINTS = -18, MP_ERR_PARAM = -23, MP_ERR_DOF = -24;
        private const int MP_OK_CHI = 1, MP_OK_PAR = 2, MP_OK_BOTH = 3, MP_OK_DIR = 4, MP_MAXITER = 5, MP_XTOL = 7;
        // MPFit defaults: ftol = xtol = gtol = 1e-10, maxiter = 200, epsfcn = machine precision
        private const double ftol = 1e-10, xtol = 1e-10, gtol = 1e-10, machep = 2.2204460e-16;
        private const int maxiter = 200;

        /// <summary>
        /// Ajuste les paramètres xall (en entrée : valeurs de départ, en sortie : meilleur ajustement)
        /// pour minimiser la somme des carrés des écarts dy calculés par funct.
        /// Retourne 1 à 4 si convergence, 5 si le nombre maximal d'itérations est atteint, &lt;= 0 si erreur.
        /// </summary>
        public static int Solve(mp_func funct, int m, int npar, double[] xall, mp_par[] pars, mp_config config, object prv, ref mp_result result)
        {
            if (funct == null) return MP_ERR_FUNC;
            if (m <= 0) return MP_ERR_NPOINTS;
            if (xall == null || npar <= 0 || xall.Length < npar) return MP_ERR_PARAM;
            if (m < npar) return MP_ERR_DOF;

            double[] p = new double[npar];
            Array.Copy(xall, p, npar);
            double[] f = new double[m];
            if (funct(p, f, null, prv) < 0) return MP_ERR_FUNC;
            double chi = SommeCarres(f);
            if (double.IsNaN(chi) || double.IsInfinity(chi)) return MP_ERR_NAN;

            double[,] jac = new double[m, npar];
            double[] fh = new double[m], fnew = new double[m], pnew = new double[npar], diag = new double[npar];
            double lambda = 1e-3, nu = 2, eps = Math.Sqrt(machep);
            int info = MP_MAXITER;

            for (int iter = 0; iter < maxiter && info == MP_MAXITER; iter++)
            {
                // Jacobien par différences avant (pas de MPFit : eps*|p|, ou eps si p = 0)
                for (int j = 0; j < npar; j++)
                {
                    double h = eps * Math.Abs(p[j]);
                    if (h == 0) h = eps;
                    double pj = p[j];
                    p[j] = pj + h;
                    int ret = funct(p, fh, null, prv);
                    p[j] = pj;
                    if (ret < 0) return MP_ERR_FUNC;
                    for (int i = 0; i < m; i++) jac[i, j] = (fh[i] - f[i]) / h;
                }

                // Equations normales A = JtJ, g = Jt f
                double[,] a = new double[npar, npar];
                double[] g = new double[npar];
                for (int j = 0; j < npar; j++)
                {
                    for (int i = 0; i < m; i++) g[j] += jac[i, j] * f[i];
                    for (int k = 0; k <= j; k++)
                    {
                        double s = 0;
                        for (int i = 0; i < m; i++) s += jac[i, j] * jac[i, k];
                        a[j, k] = s; a[k, j] = s;
                    }
                    diag[j] = Math.Max(diag[j], a[j, j]);
                }

                // Orthogonalité entre les écarts et les colonnes du jacobien
                double gnorm = 0;
                for (int j = 0; j < npar; j++)
                    if (a[j, j] > 0 && chi > 0) gnorm = Math.Max(gnorm, Math.Abs(g[j]) / Math.Sqrt(a[j, j] * chi));
                if (gnorm <= gtol) { info = MP_OK_DIR; break; }

                while (true)
                {
                    double[] delta = Resout(a, g, diag, lambda);
                    double dnorm = 0, xnorm = 0, pred = 0;
                    for (int j = 0; j < npar; j++)
                    {
                        double dj = diag[j] > 0 ? diag[j] : 1;
                        pnew[j] = p[j] + delta[j];
                        dnorm += dj * delta[j] * delta[j];
                        xnorm += dj * p[j] * p[j];
                        double ad = 0;
                        for (int k = 0; k < npar; k++) ad += a[j, k] * delta[k];
                        pred -= 2 * g[j] * delta[j] + delta[j] * ad;
                    }
                    dnorm = Math.Sqrt(dnorm); xnorm = Math.Sqrt(xnorm);

                    if (funct(pnew, fnew, null, prv) < 0) return MP_ERR_FUNC;
                    double chinew = SommeCarres(fnew);
                    if (double.IsNaN(chinew)) chinew = double.PositiveInfinity;

                    double actred = chi > 0 ? 1 - chinew / chi : 0;
                    double prered = chi > 0 ? pred / chi : 0;
                    double ratio = prered != 0 ? actred / prered : 0;

                    if (ratio > 1e-4)
                    {
                        Array.Copy(pnew, p, npar);
                        Array.Copy(fnew, f, m);
                        chi = chinew;
                        lambda *= Math.Max(1.0 / 3, 1 - Math.Pow(2 * ratio - 1, 3));
                        nu = 2;
                    }
                    else
                    {
                        lambda *= nu;
                        nu *= 2;
                    }

                    bool okChi = Math.Abs(actred) <= ftol && prered <= ftol && 0.5 * ratio <= 1;
                    bool okPar = dnorm <= xtol * xnorm;
                    if (okChi && okPar) info = MP_OK_BOTH;
                    else if (okChi) info = MP_OK_CHI;
                    else if (okPar) info = MP_OK_PAR;
                    else if (dnorm <= machep * xnorm || double.IsInfinity(lambda)) info = MP_XTOL;

                    if (info != MP_MAXITER || ratio > 1e-4) break;
                }
            }

            Array.Copy(p, xall, npar);
            if (result != null) result.bestnorm = chi;
            return info;
        }

        private static double SommeCarres(double[] f)
        {
            double s = 0;
            foreach (double v in f) s += v * v;
            return s;
        }

        // Résout (A + lambda.diag(D)) delta = -g par élimination de Gauss avec pivot partiel
        private static double[] Resout(double[,] a, double[] g, double[] diag, double lambda)
        {
            int n = g.Length;
            double[,] b = new double[n, n + 1];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++) b[i, j] = a[i, j];
                b[i, i] += lambda * (diag[i] > 0 ? diag[i] : 1);
                b[i, n] = -g[i];
            }
            for (int c = 0; c < n; c++)
            {
                int piv = c;
                for (int r = c + 1; r < n; r++) if (Math.Abs(b[r, c]) > Math.Abs(b[piv, c])) piv = r;
                for (int k = 0; k <= n; k++) { double t = b[c, k]; b[c, k] = b[piv, k]; b[piv, k] = t; }
                if (b[c, c] == 0) continue;
                for (int r = c + 1; r < n; r++)
                {
                    double q = b[r, c] / b[c, c];
                    for (int k = c; k <= n; k++) b[r, k] -= q * b[c, k];
                }
            }
            double[] x = new double[n];
            for (int i = n - 1; i >= 0; i--)
            {
                double s = b[i, n];
                for (int k = i + 1; k < n; k++) s -= b[i, k] * x[k];
                x[i] = b[i, i] != 0 ? s / b[i, i] : 0;
            }
            return x;
        }
    }
}
