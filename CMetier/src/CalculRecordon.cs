/*
 * Fits curves of displacement against time for one point and keeps every result in static fields
 * shared by all callers, so a caller runs Recordon for a point and then reads the Final, CV, Ca
 * and R2 properties or the cloned time-to-parameter dictionaries. Recordon first resets all state,
 * then copies the point's active values into time and displacement arrays. Depending on the
 * point's display flags and point count, it runs up to four independent fits: a growing-window
 * MPFit of a three-parameter model, a combined primary fit plus a line in log10 time, that line
 * alone, and a closed-form COZ fit built from calculeEquationVitesse's regression of log velocity
 * on time. Each fit records its parameters against time, so the caller can see how they evolve as
 * points are added. Results persist until the next Recordon call.
 */
using System;
using MPFitLib;

namespace CMetier
{
    /// <summary>
    /// The fixed GUID gives the class a stable identity when it is exposed through COM interop.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A0ACB1D1-2DF2-4818-8C51-73558A7D8983")]
    public class CalculRecordon
    {
        // ------ COZ fitting ------------
        static private double pAFinalCOZ;
        static private double pBFinalCOZ;
        static private double pCFinalCOZ;
        /// <summary>
        /// Set by Recordon as C·4H²/π² from the final COZ rate C and the point's compressible layer
        /// thickness H, or NaN when H is zero; stays 0 when the COZ fit does not run.
        /// </summary>
        static private double pCVCOZ;
        /// <summary>
        /// R² of the final COZ curve over all active values, computed in the last pass of
        /// Recordon's COZ loop.
        /// </summary>
        static private double pR2COZ;
        /// <summary>
        /// Keyed by the time in days of each active value, with one Add per value, so two values
        /// with the same time make Add throw.
        /// </summary>
        private static System.Collections.Generic.Dictionary<double, double> pdXYPointsACOZ; // A parameter as a function of time
        private static System.Collections.Generic.Dictionary<double, double> pdXYPointsCCOZ; // C parameter as a function of time
        private static System.Collections.Generic.Dictionary<double, double> pdXYPointsBCOZ; // B parameter as a function of time
        /// <summary>
        /// These getters return 0 until Recordon runs the COZ fit, because Recordon zeroes every
        /// value on entry.
        /// </summary>
        static public double AFinalCOZ { get { return pAFinalCOZ; } }
        static public double BFinalCOZ { get { return pBFinalCOZ; } }
        static public double CFinalCOZ { get { return pCFinalCOZ; } }
        static public double CVCOZ { get { return pCVCOZ; } }
        static public double R2COZ { get { return pR2COZ; } }
        /// <summary>
        /// Returns a copy, so callers can change it without altering the stored curve; reading it
        /// before the first Recordon call throws, because the field is still null.
        /// </summary>
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsACOZCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsACOZ)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsCCOZCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsCCOZ)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsBCOZCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsBCOZ)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        // ------ End of COZ fitting ------------
        // ------ Full Maggi-Chapellier fitting ------------
        static private double pAFinalMC;
        static private double pBFinalMC;
        static private double pCFinalMC;
        /// <summary>
        /// CV for the primary fit, C·4H²/π², NaN when the thickness is zero.
        /// </summary>
        static private double pCVMC;
        static private double pR2MC; // coefficient R2 for the primary creep fitting
        private static System.Collections.Generic.Dictionary<double, double> pdXYPointsAMC; // A parameter as a function of time
        private static System.Collections.Generic.Dictionary<double, double> pdXYPointsBMC; // B parameter as a function of time
        private static System.Collections.Generic.Dictionary<double, double> pdXYPointsCMC; // C parameter as a function of time
        static public double AFinalMC { get { return pAFinalMC; } }
        static public double BFinalMC { get { return pBFinalMC; } }
        static public double CFinalMC { get { return pCFinalMC; } }
        static public double CVMC { get { return pCVMC; } }
        static public double R2MC { get { return pR2MC; } }
        // ---------------
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsAMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsAMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsBMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsBMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsCMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsCMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        // ------ End of Full Maggi-Chapellier fitting ------------
        // ------ Primary and secondary fitting ------------ Vitesse
        static private double pAFinalPrimSecMC; // A parameter (final value) for fitting primary creep
        static private double pBFinalPrimSecMC; // B parameter (final value) for fitting primary creep
        static private double pCFinalPrimSecMC; // C parameter (final value) for fitting primary creep
        static private double pt0FinalPrimSecMC; // t0 parameter (final value) for fitting secondary creep
        static private double pDFinalPrimSecMC; // D parameter (final value) for fitting secondary creep
        /// <summary>
        /// CV from the C value of the retained primary fit, set only when a secondary point is
        /// selected; otherwise it keeps the 0 from the reset.
        /// </summary>
        static private double pCVPrimSecMC;
        /// <summary>
        /// Secondary coefficient D divided by the layer thickness, NaN for zero thickness, 0 when
        /// no secondary point is selected.
        /// </summary>
        static private double pCaPrimSecMC;
        static private double pR2PrimSecMC; // coefficient R2 for the primary and secondary creep fitting
        static private System.Collections.Generic.Dictionary<double, double> pdXYPointsAPrimSecMC; // A parameter as a function of time
        static private System.Collections.Generic.Dictionary<double, double> pdXYPointsBPrimSecMC; // B parameter as a function of time
        static private System.Collections.Generic.Dictionary<double, double> pdXYPointsCPrimSecMC; // C parameter as a function of time
        static private System.Collections.Generic.Dictionary<double, double> pdXYPointsDPrimSecMC; // D parameter as a function of time
        static private System.Collections.Generic.Dictionary<double, double> pdXYPointsT0PrimSecMC; // t0 parameter as a function of time
        static public double AFinalPrimSecMC { get { return pAFinalPrimSecMC; } }
        static public double BFinalPrimSecMC { get { return pBFinalPrimSecMC; } }
        static public double CFinalPrimSecMC { get { return pCFinalPrimSecMC; } }
        static public double t0FinalPrimSecMC { get { return pt0FinalPrimSecMC; } }
        static public double DFinalPrimSecMC { get { return pDFinalPrimSecMC; } }
        static public double CVPrimSecMC { get { return pCVPrimSecMC; } }
        static public double CaPrimSecMC { get { return pCaPrimSecMC; } }
        static public double R2PrimSecMC { get { return pR2PrimSecMC; } }
        // ---------------
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsAPrimSecMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsAPrimSecMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsBPrimSecMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsBPrimSecMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsCPrimSecMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsCPrimSecMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsDPrimSecMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsDPrimSecMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsT0PrimSecMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsT0PrimSecMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        // ------ End of fitting for primary and secondary creep -------
        // ------ Secondary creep parameters only -------
        static private double pt0FinalSecMC; // t0 parameter (final value) for fitting secondary creep
        static private double pDFinalSecMC; // D parameter (final value) for fitting secondary creep
        /// <summary>
        /// D from the last successful secondary-only fit divided by the thickness, NaN when the
        /// thickness is zero.
        /// </summary>
        static private double pCaSecMC;
        static private double pR2SecMC; // coefficient R2 for the secondary creep fitting
        static private System.Collections.Generic.Dictionary<double, double> pdXYPointsDSecMC; // D parameter as a function of time
        static private System.Collections.Generic.Dictionary<double, double> pdXYPointsT0SecMC; // t0 parameter as a function of time
        static public double t0FinalSecMC { get { return pt0FinalSecMC; } }
        static public double DFinalSecMC { get { return pDFinalSecMC; } }
        static public double CaSecMC { get { return pCaSecMC; } }
        static public double R2SecMC { get { return pR2SecMC; } }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsDSecMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsDSecMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        static public System.Collections.Generic.Dictionary<double, double> dXYPointsT0SecMCCloned
        {
            get
            {
                // cloned Dictionnary of X - Y points
                var clonedD = new System.Collections.Generic.Dictionary<double, double>();
                foreach (var entry in pdXYPointsT0SecMC)
                {
                    clonedD.Add(entry.Key, entry.Value);
                }
                return clonedD;
            }
        }
        /// <summary>
        /// Runs every fit requested by p's flags and overwrites all static results; a mode whose
        /// flag is off or whose point count is too small leaves its values at 0 and its curves
        /// empty.
        /// </summary>
        static public void Recordon(CFormatDonnees.Point p)
        {
            // Every result is zeroed first, so the getters never mix values from the previous
            // point with values from this one.
            pAFinalCOZ = 0;
            pBFinalCOZ = 0;
            pCFinalCOZ = 0;
            pCVCOZ = 0;
            pR2COZ = 0;
            // Each dictionary is cleared and then replaced. Every curve therefore starts empty,
            // even for modes that don't run this time.
            if (pdXYPointsACOZ != null) pdXYPointsACOZ.Clear();
            if (pdXYPointsCCOZ != null) pdXYPointsCCOZ.Clear();
            if (pdXYPointsBCOZ != null) pdXYPointsBCOZ.Clear();
            pdXYPointsACOZ = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsCCOZ = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsBCOZ = new System.Collections.Generic.Dictionary<double, double>();
            // ---------
            pAFinalMC = 0;
            pBFinalMC = 0;
            pCFinalMC = 0;
            pCVMC = 0;
            pR2MC = 0;
            if (pdXYPointsAMC != null) pdXYPointsAMC.Clear();
            if (pdXYPointsBMC != null) pdXYPointsBMC.Clear();
            if (pdXYPointsCMC != null) pdXYPointsCMC.Clear();
            pdXYPointsAMC = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsBMC = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsCMC = new System.Collections.Generic.Dictionary<double, double>();
            // ---------
            pAFinalPrimSecMC = 0;
            pBFinalPrimSecMC = 0;
            pCFinalPrimSecMC = 0;
            pt0FinalPrimSecMC = 0;
            pDFinalPrimSecMC = 0;
            pCVPrimSecMC = 0;
            pCaPrimSecMC = 0;
            pR2PrimSecMC = 0;
            if (pdXYPointsAPrimSecMC != null) pdXYPointsAPrimSecMC.Clear();
            if (pdXYPointsBPrimSecMC != null) pdXYPointsBPrimSecMC.Clear();
            if (pdXYPointsCPrimSecMC != null) pdXYPointsCPrimSecMC.Clear();
            if (pdXYPointsDPrimSecMC != null) pdXYPointsDPrimSecMC.Clear();
            if (pdXYPointsT0PrimSecMC != null) pdXYPointsT0PrimSecMC.Clear();
            pdXYPointsAPrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsBPrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsCPrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsDPrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsT0PrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
            // ---------
            pt0FinalSecMC = 0;
            pDFinalSecMC = 0;
            pCaSecMC = 0;
            pR2SecMC = 0;
            if (pdXYPointsDSecMC != null) pdXYPointsDSecMC.Clear();
            if (pdXYPointsT0SecMC != null) pdXYPointsT0SecMC.Clear();
            pdXYPointsDSecMC = new System.Collections.Generic.Dictionary<double, double>();
            pdXYPointsT0SecMC = new System.Collections.Generic.Dictionary<double, double>();
            // ---------
            double r; // mean value
            double s; // variance
            double t;
            // The thickness feeds only the CV and Ca formulas; a value of 0 makes them NaN rather
            // than dividing by zero.
            double epaisseur = p.EpCoucheCompressible;

            var listKWValues = p.ValeursActives;
            int pointCount = listKWValues.Count;
            double[] tab_t = new double[pointCount];
            double[] tab_v = new double[pointCount];
            if ((pointCount > 2 && p.AffichRecordonPrimaireMC) || (pointCount > 4 && p.AffichRecordonPrimaireSecondaireMC) || (pointCount > 1 && p.AffichRecordonSecondaireMC))
            {
                CustomUserVariable data = new CustomUserVariable();
                CustomUserVariable data2 = new CustomUserVariable();
                for (int i = 0; i < pointCount; i++)
                {
                    // Times and displacements are read through p by each active value's key, in
                    // list order, which gives the order in which the growing windows add points.
                    tab_t[i] = p.getTempsDays(listKWValues[i].Key);
                    tab_v[i] = p.getDeplacement(listKWValues[i].Key);
                }
                double w = 1;
                double w2 = 1;
                double w3 = 1;
                // data.Y is a copy, so tab_v keeps the raw displacements that the R² sums below
                // read.
                data.X = (double[])tab_t.Clone();
                data.Y = (double[])tab_v.Clone(); ; // coordonnées y
                data.Wy = new double[pointCount];
                data2.X = new double[pointCount];
                // data2 fits a line against log10 time: X is filled below, and Y starts as the raw
                // displacements.
                data2.Y = (double[])tab_v.Clone(); ; // coordonnées y (_X GEO)
                data2.Wy = new double[pointCount];
                for (int i = 0; i < pointCount; i++)
                {
                    if (tab_t[i] <= 0)
                    {
                        // A time of zero or less has no logarithm, so it is mapped to log10(1E-12)
                        // = −12 instead of −infinity or NaN.
                        data2.X[i] = (Math.Log10(1E-12) / Math.Log10(10));
                    }
                    else
                    {
                        // Math.Log10(10) is 1, so this is simply log10(t); for example, t = 100
                        // gives 2.
                        data2.X[i] = (Math.Log10(tab_t[i]) / Math.Log10(10));
                    }
                    data2.Wy[i] = 1;
                    data.Wy[i] = 1;
                }
                // Result buffers sized for three parameters (the primary model) and two (the
                // log-time line).
                var result = new mp_result(3);
                // The initial guess for A, B and C is the last measured displacement, 1 and
                // 0.00001.
                double[] param = { tab_v[pointCount - 1], 1.0, 0.00001 };

                var result2 = new mp_result(2);
                double[] param2 = { 0.1, 0.01 };
                int retcode;
                // Primary fit: needs at least three active values and the primary display flag.
                if (pointCount > 2 && p.AffichRecordonPrimaireMC)
                {
                    // A first fit over all points with unit weights gives param a starting point
                    // before the growing window refits it.
                    retcode = MPFit.Solve(ForwardModels.RecordonFunc, pointCount, 3, param, null, null, data, ref result);
                    t = 0;
                    // flag stays true only while every displacement seen so far is zero or
                    // negative. The initial window is therefore the first two points plus any
                    // further leading non-positive points, and k is the index just after it. Y =
                    // {0, 0, 0, 0.5} gives k = 3; Y = {0.1, 0.2, …} gives k = 2.
                    bool flag = true;
                    int k = 2;
                    for (int i = 0; i < pointCount; i++)
                    {
                        if (data.Y[i] > 0)
                        {
                            flag = false;
                        }
                        // Initial-window points keep Wy 1, get zero parameters on the curves and
                        // add their displacement to t; every later point gets Wy 0 until the loop
                        // below reaches it.
                        if (((i < 2) || flag))
                        {
                            data.Wy[i] = 1;
                            t = t + data.Y[i];
                            pdXYPointsAMC.Add(tab_t[i], 0);
                            pdXYPointsCMC.Add(tab_t[i], 0);
                            pdXYPointsBMC.Add(tab_t[i], 0);
                            k = i + 1;
                        }
                        else
                        {
                            data.Wy[i] = 0;
                        }
                    }
                    // The window grows one point per pass. Each MPFit call starts from the
                    // previous pass's param, so the fit is refined gradually rather than
                    // restarted; if every point is non-positive, k equals pointCount and this loop
                    // does not run.
                    for (int i = k; i < pointCount; i++)
                    {
                        data.Wy[i] = 1;
                        w = 1;
                        retcode = MPFit.Solve(ForwardModels.RecordonFunc, pointCount, 3, param, null, null, data, ref result);
                        // Only return codes 1, 2 and 3 are taken as a converged fit.
                        if (retcode == 1 || retcode == 2 || retcode == 3)
                        {
                            double A = param[0];
                            double B = param[1];
                            double C = param[2];
                            t = t + data.Y[i];
                            // t adds the displacements of the initial window and of each
                            // successfully fitted point, and r divides it by i + 1 as a mean. s is
                            // the total sum of squares of the first i + 1 raw displacements, so w
                            // = 1 − bestnorm/s is the window's R²; bestnorm 0.02 and s 0.5 give
                            // 0.96.
                            r = t / (i + 1);
                            s = 0;
                            for (int j = 0; j < i + 1; j++)
                            {
                                s = s + Math.Pow((tab_v[j] - r), 2);
                            }
                            w = 1 - (result.bestnorm / s);
                            w3 = w;
                            pdXYPointsAMC.Add(tab_t[i], A);
                            pdXYPointsBMC.Add(tab_t[i], B);
                            pdXYPointsCMC.Add(tab_t[i], C);
                        }
                        else
                        {
                            // After a failed fit, the guess restarts from the last displacement, 1
                            // and 0, and zeros are recorded for this time.
                            param[0] = tab_v[pointCount - 1];
                            param[1] = 1;
                            param[2] = 0;
                            pdXYPointsAMC.Add(tab_t[i], 0);
                            pdXYPointsCMC.Add(tab_t[i], 0);
                            pdXYPointsBMC.Add(tab_t[i], 0);
                        }
                    }
                    // The final values are whatever param holds after the last pass: the last
                    // converged fit, or the reset guess if the last pass failed.
                    pAFinalMC = param[0];
                    pBFinalMC = param[1];
                    pCFinalMC = param[2];
                    pR2MC = w3;
                    if (epaisseur == 0)
                    {
                        pCVMC = double.NaN;
                    }
                    else
                    {
                        // For example, C = 0.01 and H = 2 give 0.01·4·4/π² ≈ 0.0162.
                        pCVMC = (pCFinalMC * 4 * Math.Pow(epaisseur, 2)) / (Math.Pow(Math.PI, 2));
                    }
                }
                // Combined primary plus secondary fit: needs at least five active values and its
                // own display flag.
                if (listKWValues.Count > 4 && p.AffichRecordonPrimaireSecondaireMC)
                {
                    // 1) initialisation ------------------------------
                    System.Collections.Generic.Dictionary<double, double> dXYR2APrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
                    System.Collections.Generic.Dictionary<double, double> dXYR2DPrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
                    System.Collections.Generic.Dictionary<double, double> dXYR2PrimSecMC = new System.Collections.Generic.Dictionary<double, double>();
                    double _AfinalPrimSecMC = 0;
                    double _BfinalPrimSecMC = 0;
                    double _CfinalPrimSecMC = 0;
                    double _Dfinal = 0;
                    double _t0final = 0;
                    // Weights and guesses are reset, so this block does not start from the primary
                    // block's final state.
                    for (int i = 0; i < pointCount; i++)
                    {
                        data2.Wy[i] = 1;
                        data.Wy[i] = 1;
                    }
                    param[0] = tab_v[pointCount - 1];
                    param[1] = 1.0;
                    param[2] = 0.00001;
                    param2[0] = 0.1;
                    param2[1] = 0.01;

                    int retcode2;
                    // These first fits over all points only seed param2 and param before the
                    // partition below.
                    retcode2 = MPFit.Solve(ForwardModels.LinFunc, pointCount, 2, param2, null, null, data2, ref result2);
                    retcode = MPFit.Solve(ForwardModels.RecordonFunc, pointCount, 3, param, null, null, data, ref result);
                    r = 0;
                    double moyenne = 0;
                    t = 0;
                    bool flag = true;
                    int k = 2;
                    // The same initial-window rule as the primary block. Here data2.Wy is the
                    // complement of data.Wy, so the points not yet in the primary window form the
                    // set the log-time line is fitted to.
                    for (int i = 0; i < pointCount; i++)
                    {
                        if (data.Y[i] > 0)
                        {
                            flag = false;
                        }
                        if (((i < 2) || flag))
                        {
                            data.Wy[i] = 1;
                            data2.Wy[i] = 0;
                            pdXYPointsAPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsBPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsCPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsDPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsT0PrimSecMC.Add(tab_t[i], 0);
                            dXYR2APrimSecMC.Add(tab_t[i], 0);
                            dXYR2DPrimSecMC.Add(tab_t[i], 0);
                            dXYR2PrimSecMC.Add(tab_t[i], 0);
                            t = t + data.Y[i];
                            k = i + 1;
                        }
                        else
                        {
                            data.Wy[i] = 0;
                            data2.Wy[i] = 1;
                        }
                        // moyenne sums every displacement and becomes the overall mean used by the
                        // total R².
                        moyenne = moyenne + data.Y[i];
                    }

                    moyenne = moyenne / pointCount;
                    // The window stops two points short of the end, so at least two points always
                    // remain for the secondary line; those last two are handled by the tail loop
                    // below.
                    for (int i = k; i < pointCount - 2; i++)
                    {
                        // Point i moves from the secondary set into the primary window.
                        data.Wy[i] = 1;
                        data2.Wy[i] = 0;
                        double xPoint = p.getTempsDays(listKWValues[i].Key);
                        retcode = MPFit.Solve(ForwardModels.RecordonFunc, pointCount, 3, param, null, null, data, ref result);
                        if (retcode == 1 || retcode == 2 || retcode == 3)
                        {
                            t = t + data.Y[i];
                            r = t / (i + 1);
                            s = 0;
                            for (int j = 0; j < i + 1; j++)
                            {
                                s = s + (tab_v[j] - r) * (tab_v[j] - r);
                            }
                            w = 1 - (result.bestnorm / s);
                            for (int j = 0; j < pointCount; j++)
                            {
                                // data2.Y becomes each displacement minus the fitted primary curve
                                // A(1 − B·e^(−C·t)), so the line in log10 time is fitted to what
                                // the primary model leaves over.
                                data2.Y[j] = tab_v[j] - param[0] * (1 - param[1] * Math.Exp(-param[2] * tab_t[j]));
                            }
                            retcode2 = MPFit.Solve(ForwardModels.LinFunc, pointCount, 2, param2, null, null, data2, ref result2);
                            // t0 is the time at which the fitted line reaches zero,
                            // 10^(−param2[1]/param2[0]); param2 = {0.5, −1} gives 10² = 100.
                            double t0 = Math.Pow(10, (-param2[1] / param2[0]));

                            // Calcul R2 du secondaire
                            r = 0;
                            for (int j = i; j < pointCount; j++)
                            {
                                r = r + data2.Y[j];
                            }
                            r = r / (pointCount - i);
                            s = 0;
                            for (int j = i; j < pointCount; j++)
                            {
                                s = s + (data2.Y[j] - r) * (data2.Y[j] - r);
                            }
                            w2 = 1 - (result2.bestnorm / s);

                            // Calcul R2 total
                            s = 0;
                            double s2 = 0;
                            for (int j = 0; j < pointCount; j++)
                            {
                                double ordonneeExpClas = data.Y[j];
                                double ordonneeTheorique = param[0] * (1 - param[1] * Math.Exp(-param[2] * tab_t[j]));
                                if (tab_t[j] > t0)
                                {
                                    ordonneeTheorique = ordonneeTheorique + param2[0] * Math.Log10(tab_t[j] / t0);
                                }
                                s = s + ((ordonneeExpClas - moyenne) * (ordonneeExpClas - moyenne)); ;
                                s2 = s2 + ((ordonneeExpClas - ordonneeTheorique) * (ordonneeExpClas - ordonneeTheorique));
                            }
                            w3 = 1 - s2 / s;
                            
                            // The last converged primary parameters are kept as the fallback
                            // finals if no secondary point is selected below.
                            _AfinalPrimSecMC = param[0];
                            _BfinalPrimSecMC = param[1];
                            _CfinalPrimSecMC = param[2];
                            pdXYPointsAPrimSecMC.Add(xPoint, param[0]);
                            pdXYPointsBPrimSecMC.Add(xPoint, param[1]);
                            pdXYPointsCPrimSecMC.Add(xPoint, param[2]);
                            dXYR2APrimSecMC.Add(xPoint, w);
                            dXYR2DPrimSecMC.Add(xPoint, w2);
                            dXYR2PrimSecMC.Add(xPoint, w3);
                            pdXYPointsDPrimSecMC.Add(xPoint, param2[0]);
                            pdXYPointsT0PrimSecMC.Add(xPoint, t0);
                        }
                        else
                        {
                            // On failure, zeros are recorded for every curve, and the primary
                            // guess restarts from the next displacement; tab_v[i + 1] exists
                            // because i < pointCount − 2.
                            data.Wy[i] = 1;
                            data2.Wy[i] = 0;
                            pdXYPointsAPrimSecMC.Add(xPoint, 0);
                            pdXYPointsBPrimSecMC.Add(xPoint, 0);
                            pdXYPointsCPrimSecMC.Add(xPoint, 0);
                            dXYR2APrimSecMC.Add(xPoint, 0);
                            dXYR2DPrimSecMC.Add(xPoint, 0);
                            dXYR2PrimSecMC.Add(xPoint, 0);
                            pdXYPointsDPrimSecMC.Add(xPoint, 0);
                            pdXYPointsT0PrimSecMC.Add(xPoint, 0);
                            param[0] = tab_v[i + 1];
                            param[1] = 1;
                            param[2] = 0;
                        }
                    }

                    // Tail points are fitted with the primary model only, and D and t0 are
                    // recorded as 0. With n = 10 and k = 2, it starts at 8 and covers points 8 and
                    // 9; a larger k starts it at k.
                    int debutPrimaire = Math.Max(k, pointCount - 2);
                    for (int i = debutPrimaire; i < pointCount; i++)
                    {
                        double data3 = p.getTempsDays(listKWValues[i].Key);
                        data.Wy[i] = 1;
                        w = 1;
                        retcode = MPFit.Solve(ForwardModels.RecordonFunc, pointCount, 3, param, null, null, data, ref result);
                        if (retcode == 1 || retcode == 2 || retcode == 3)
                        {
                            t = t + data.Y[i];
                            r = t / (i + 1);
                            s = 0;
                            for (int j = 0; j < i + 1; j++)
                            {
                                s = s + (tab_v[j] - r) * (tab_v[j] - r);
                            }
                            w = 1 - (result.bestnorm / s);
                            w3 = w;
                            _AfinalPrimSecMC = param[0];
                            _BfinalPrimSecMC = param[1];
                            _CfinalPrimSecMC = param[2];
                            pdXYPointsAPrimSecMC.Add(tab_t[i], param[0]);
                            pdXYPointsBPrimSecMC.Add(tab_t[i], param[1]);
                            pdXYPointsCPrimSecMC.Add(tab_t[i], param[2]);
                            dXYR2APrimSecMC.Add(tab_t[i], w);
                            dXYR2DPrimSecMC.Add(tab_t[i], 0);
                            dXYR2PrimSecMC.Add(tab_t[i], w3);
                            pdXYPointsDPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsT0PrimSecMC.Add(tab_t[i], 0);
                        }
                        else
                        {
                            param[0] = tab_v[pointCount - 1];
                            param[1] = 1;
                            param[2] = 0;
                            pdXYPointsAPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsBPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsCPrimSecMC.Add(tab_t[i], 0);
                            dXYR2APrimSecMC.Add(tab_t[i], 0);
                            dXYR2DPrimSecMC.Add(tab_t[i], 0);
                            dXYR2PrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsDPrimSecMC.Add(tab_t[i], 0);
                            pdXYPointsT0PrimSecMC.Add(tab_t[i], 0);
                        }
                    }


                    //recherche des variations de parametres
                    double depassement = 0;
                    int l = -1;
                    for (int i = 0; i < pointCount - 2; i++)
                    {
                        double xPoint = p.getTempsDays(listKWValues[i].Key);
                        if (pdXYPointsT0PrimSecMC.ContainsKey(xPoint) && (pdXYPointsT0PrimSecMC[xPoint] >= xPoint))
                        {
                            double R2Sec = dXYR2PrimSecMC[xPoint];
                            double d = pdXYPointsDPrimSecMC[xPoint];
                            double t0 = pdXYPointsT0PrimSecMC[xPoint];
                            if (t0 >= xPoint)
                            {
                                if (R2Sec > depassement && d > 0)
                                {
                                    //on bloque la valeur de A B C sur ce point
                                    _AfinalPrimSecMC = pdXYPointsAPrimSecMC[xPoint];
                                    _BfinalPrimSecMC = pdXYPointsBPrimSecMC[xPoint];
                                    _CfinalPrimSecMC = pdXYPointsCPrimSecMC[xPoint];
                                    _Dfinal = d;
                                    _t0final = t0;
                                    depassement = R2Sec;
                                    w3 = depassement;
                                    l = i;
                                }
                            }
                        }
                    }

                    // When a point was selected, the A, B and C curves for every later time are
                    // overwritten with the selected values; the indexer replaces entries that the
                    // loops above already added.
                    if (l >= 0)
                    {
                        //on recalcul les points de la courbe apres dépassement t0
                        for (int i = l + 1; i < pointCount; i++)
                        {
                            double xPoint = p.getTempsDays(listKWValues[i].Key);
                            pdXYPointsAPrimSecMC[xPoint] = _AfinalPrimSecMC;
                            pdXYPointsBPrimSecMC[xPoint] = _BfinalPrimSecMC;
                            pdXYPointsCPrimSecMC[xPoint] = _CfinalPrimSecMC;
                        }

                        pt0FinalPrimSecMC = _t0final;
                        pDFinalPrimSecMC = _Dfinal;
                        pR2PrimSecMC = w3;
                        //----  C.V. ----
                        if (epaisseur == 0)
                        {
                            pCVPrimSecMC = Double.NaN;
                            pCaPrimSecMC = Double.NaN;
                        }
                        else
                        {
                            // CV uses the selected C as C·4H²/π²; Ca is the selected slope D
                            // divided by the thickness.
                            pCVPrimSecMC = (_CfinalPrimSecMC * 4 * Math.Pow(epaisseur, 2)) / (Math.Pow(Math.PI, 2));
                            pCaPrimSecMC = pDFinalPrimSecMC / epaisseur;
                        }
                    }
                    else
                    {
                        // With no selected point, t0 and D are 0, and CV and Ca keep the 0 from
                        // the reset.
                        pt0FinalPrimSecMC = 0;
                        pDFinalPrimSecMC = 0;
                    }

                    // The finals are the selected point's values when l ≥ 0, otherwise the last
                    // converged primary fit. The R² is the selected total R² or, without a
                    // selection, the w3 last set in the tail loop.
                    pAFinalPrimSecMC = _AfinalPrimSecMC;
                    pBFinalPrimSecMC = _BfinalPrimSecMC;
                    pCFinalPrimSecMC = _CfinalPrimSecMC;
                    pR2PrimSecMC = w3;
                }
                // Secondary-only fit: a growing-window line in log10 time with no primary model.
                if (listKWValues.Count > 2 && p.AffichRecordonSecondaireMC)
                {
                    // The combined block may have replaced data2.Y with primary residuals, so it
                    // is restored to the raw displacements; data2.X still holds the log10 times.
                    data2.Y = (double[])tab_v.Clone();
                    for (int i = 0; i < pointCount; i++)
                    {
                        data2.Wy[i] = 1;
                    }

                    // param2 starts from whatever the combined block left in it when that block
                    // ran, otherwise from {0.1, 0.01}.
                    int retcode2 = MPFit.Solve(ForwardModels.LinFunc, pointCount, 2, param2, null, null, data2, ref result2);
                    t = 0;
                    bool flag = true;
                    int k = 2;
                    // The same initial-window rule as above, applied to data2: leading
                    // non-positive displacements and the first two points start with Wy 1, and k
                    // marks the first point the loop adds.
                    for (int i = 0; i < pointCount; i++)
                    {
                        if (data2.Y[i] > 0)
                        {
                            flag = false;
                        }
                        if (((i < 2) || flag))
                        {
                            data2.Wy[i] = 1;
                            t = t + data2.Y[i];
                            pdXYPointsDSecMC.Add(tab_t[i], 0);
                            pdXYPointsT0SecMC.Add(tab_t[i], 0);
                            k = i + 1;
                        }
                        else
                        {
                            data2.Wy[i] = 0;
                        }
                    }
                    // The first point is then taken out of the window, even though the leading
                    // loop included it.
                    data2.Wy[0] = 0;
                    double t0Final = 0;
                    double DFinal = 0;
                    for (int i = k; i < pointCount; i++)
                    {
                        data2.Wy[i] = 1;
                        w2 = 1;
                        retcode2 = MPFit.Solve(ForwardModels.LinFunc, pointCount, 2, param2, null, null, data2, ref result2);
                        if (retcode2 == 1 || retcode2 == 2 || retcode2 == 3)
                        {
                            // The R² is taken against the raw displacements of the first i + 1
                            // points, the same way as in the primary block.
                            t = t + data.Y[i];
                            r = t / (i + 1);
                            s = 0;
                            for (int j = 0; j < i + 1; j++)
                            {
                                s = s + (tab_v[j] - r) * (tab_v[j] - r);
                            }
                            // t0 is the zero crossing 10^(−intercept/slope), and D is the slope
                            // per decade of time.
                            t0Final = Math.Pow(10, (-param2[1] / param2[0]));
                            DFinal = param2[0];
                            w2 = 1 - (result2.bestnorm / s);
                            w3 = w2;
                            pdXYPointsDSecMC.Add(tab_t[i], DFinal);
                            pdXYPointsT0SecMC.Add(tab_t[i], t0Final);
                        }
                        else
                        {
                            // After a failed fit, the line's guess is reset to zero, and zeros are
                            // recorded for this time.
                            param2[0] = 0;
                            param2[1] = 0;
                            pdXYPointsDSecMC.Add(tab_t[i], 0);
                            pdXYPointsT0SecMC.Add(tab_t[i], 0);
                        }
                    }
                    // DFinal and t0Final keep the values of the last converged pass, because
                    // failed passes never assign them; if no pass converged, they stay 0.
                    pDFinalSecMC = DFinal;
                    pt0FinalSecMC = t0Final;
                    pR2SecMC = w3;
                    //----  Ca_Normalisee ----
                    if (epaisseur == 0)
                    {
                        pCaSecMC = Double.NaN;
                    }
                    else
                    {
                        // For example, D = 0.05 and a thickness of 2 give Ca = 0.025.
                        pCaSecMC = pDFinalSecMC / epaisseur;
                    }

                }
            }

            // COZ fit: needs at least one active value and its display flag, and does not use
            // MPFit.
            if (listKWValues.Count > 0 && p.AffichRecordonCOZ)
            {
                double E;
                double F;
                // E and F are the slope and intercept of ln|velocity| against time from the
                // regression below.
                calculeEquationVitesse(p, out E, out F);
                // ----- recherche du plateau -------
                double _pC;
                double _As1;
                double _Bs1;
                // REMARQUE : 2 modes de calcul de CV possibles : en moyenne sur tous les points de la courbe
                //                                                ou en partant du dernier point de la courbe
                // --- 1) Calcul en partant du dernier point ----
                double _Cs1 = -E;
                double _As = 0;
                double _Bs = 0;

                // pC = e^F is the regression's velocity at time 0, so velocity ≈ pC·e^(−Cs1·t).
                _pC = Math.Exp(F);

                double _tpf = p.getTempsDays(listKWValues[listKWValues.Count - 1].Key);
                DateTime _dpf = listKWValues[listKWValues.Count - 1].Value.Date;
                double _dp = p.getDeplacement(listKWValues[listKWValues.Count - 1].Key);
                // The same A and B derivation as in the loop below, applied to the last active
                // value.
                _As1 = _dp + (Math.Exp(-_Cs1 * _tpf) * _pC / _Cs1);
                _Bs1 = _pC / (_As1 * _Cs1);
                double r2; // mean value
                double final_r2 = 0;
                r = 0;
                // --- 2) Calcul en partant du premier point ----
                for (int i = 0; i < listKWValues.Count; i++)
                {
                    _tpf = p.getTempsDays(listKWValues[i].Key);
                    _dp = p.getDeplacement(listKWValues[i].Key);
                    // The model A(1 − B·e^(−C·t)) has velocity A·B·C·e^(−C·t), so matching it to
                    // pC·e^(−C·t) at a measured (t, d) gives A = d + pC·e^(−C·t)/C and B =
                    // pC/(A·C). With pC = 0.2, C = 0.1, t = 10 and d = 1, A ≈ 1.7358 and B ≈
                    // 1.1522, and the curve returns d = 1 at t = 10.
                    _As = _dp + (Math.Exp(-_Cs1 * _tpf) * _pC / _Cs1);
                    _Bs = _pC / (_As * _Cs1);

                    r = r + _dp;
                    r2 = r / (i + 1);
                    s = 0;
                    t = 0;
                    // R² of the current A and B over the first i + 1 points: s is the spread
                    // around their mean r2, and t is the squared error against the model value
                    // dd_c.
                    for (int j = 0; j < (i + 1); j++)
                    {
                        double tt = p.getTempsDays(listKWValues[j].Key);
                        double dd = p.getDeplacement(listKWValues[j].Key);
                        double dd_c = _As * (1 - (_Bs * Math.Exp(-_Cs1 * tt)));
                        s = s + (dd - r2) * (dd - r2);
                        t = t + (dd - dd_c) * (dd - dd_c);
                    }
                    final_r2 = 1 - t / s;
                    // ------
                    pdXYPointsACOZ.Add(_tpf, _As);
                    pdXYPointsCCOZ.Add(_tpf, _Cs1);
                    pdXYPointsBCOZ.Add(_tpf, _Bs);
                }
                // The last pass uses the last active value, so these finals equal _As1 and _Bs1.
                // final_r2 covers all points.
                pAFinalCOZ = _As;
                pBFinalCOZ = _Bs;
                pCFinalCOZ = _Cs1; // sec-1 ! în fisierul excel Cs=_Cs1
                pR2COZ = final_r2;
                // ----  C.V. ----
                if (epaisseur == 0)
                {
                    pCVCOZ = Double.NaN;
                }
                else
                {
                    pCVCOZ = (pCFinalCOZ * 4 * Math.Pow(epaisseur, 2)) / (Math.Pow(Math.PI, 2));
                }
            }
        }
        /// <summary>
        /// Least-squares regression of ln|velocity| on time. The slope comes back in a and the
        /// intercept in b. Pairs (1, 0) and (2, −1) give n = 2, sum_x = 3, sum_y = −1, sum_xx = 5
        /// and sum_xy = −2, so a = (−4 + 3)/(10 − 9) = −1 and b = −0.5 + 1.5 = 1.
        /// </summary>
        static private void calculeEquationVitesse(CFormatDonnees.Point p, out double a, out double b)
        {
            // calcul des paramètres d'équation vitesse
            double n = 0;
            double sum_x = 0;
            double sum_y = 0;
            double sum_xx = 0;
            double sum_xy = 0;
            double x, y;
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, CFormatDonnees.Valeur>> listKWValues = p.ValeursActives;
            int pointCount = listKWValues.Count;
            // The velocity read at point i + 1 is paired with the time of point i, so at most
            // pointCount − 1 pairs are used.
            for (int i = 0; i < (pointCount - 1); i++)
            {
                y = Math.Abs(p.getVitesseDeplacementDays(listKWValues[i + 1].Key));
                // Zero velocities are skipped, because their logarithm would be −infinity.
                if (y != 0) // !!!! toujours test en cas de division par 0 derriere !!!
                {
                    ++n;
                    x = 0;
                    x = p.getTempsDays(listKWValues[i].Key);
                    sum_x = sum_x + x;
                    sum_xx = sum_xx + Math.Pow(x, 2);
                    // Natural logarithm, so e^b in the caller gives back a velocity.
                    y = Math.Log(y);
                    sum_y = sum_y + y;
                    sum_xy = sum_xy + x * y;
                }
            }

            // Standard least-squares slope and intercept. With n equal to 0, or with every time
            // used being equal, the denominator is zero, and the double division yields NaN or
            // infinity instead of throwing.
            a = ((sum_xy * n) - (sum_y * sum_x)) / ((sum_xx * n) - (sum_x * sum_x));
            b = ((sum_y / n) - (a * sum_x / n));
        }
    }
}
