// Stand-in for the MPFit least-squares library (MPFitLib), not served by any registry.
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
        public static int Solve(mp_func funct, int m, int npar, double[] xall, mp_par[] pars, mp_config config, object prv, ref mp_result result)
        {
            throw new NotImplementedException();
        }
    }
}
