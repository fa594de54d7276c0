/*
 * Fits a settlement record of a measurement point with two least-squares models and derives
 * estimates of final settlement from them. A quadratic in time, fitted to the last readings, gives
 * the value at the parabola's extremum. Displacements sampled at a fixed time step are paired as
 * (previous, next), and a straight line is fitted through those pairs; its crossing with the
 * bisector y = x gives the Asaoka estimate. Asaoka also builds the point sets for plotting that
 * line and the bisector, while calculeAsaokaPourTous repeats both fits for every active point and
 * adds a consolidation coefficient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CFormatDonnees;

namespace CMetier
{
    public class CalculAsaoka
    {
        /// <summary>
        /// Starts at 3 and is replaced by the number of active values minus one whenever Asaoka
        /// finds fewer than two displacement pairs; being static, the new value persists for all
        /// later calls.
        /// </summary>
        private static double maxNbValSiPb = 3;
        /// <summary>
        /// Slope and intercept of next displacement = a2 * previous + b2, written by
        /// calculeEquationAsaoka from both Asaoka and calculeAsaokaPourTous, so they hold the
        /// latest fit from whichever ran last; the out-of-memory path in Asaoka reads them back.
        /// </summary>
        static double a2, b2;      //coeff de l'équation Tmax-1 en fonction de Tmax
       
        public static double getMaxNbValSiPb()
        {
            return maxNbValSiPb;
        }

        /// <summary>
        /// Returns true after a normal run and also when the point has three or fewer active
        /// values, in which case every output stays empty or zero except maxNbValsAsaoka (count -
        /// 1). Returns false only from the out-of-memory path. nbConservees must lie between 1 and
        /// Count - 1, because the window starts nbConservees values from the end and the second fit
        /// reads nbConservees + 1 values; outside that range ElementAt or the list indexer throws,
        /// and only OutOfMemoryException is caught.
        /// </summary>
        public static bool Asaoka(Point p, out Dictionary<double, double> dXYAsaoka, out Dictionary<double, double> dXYDroiteAsaoka, out Dictionary<double, double> dXYBissectrice, out double maxNbValsAsaoka, out double pasTemps, out double valCalculeeAsaoka, out double valInterAsaoka)
        {
            Dictionary<double, double> dAsaoka = new Dictionary<double, double>();
            int nbConservees = p.NbValsAsaoka;
            double dPasTps = p.PasTpsAsaoka;
            pasTemps = 0;
            valCalculeeAsaoka = 0;
            valInterAsaoka = 0;

            List<KeyValuePair<string, Valeur>> lValeurs = p.ValeursActives;

            maxNbValsAsaoka = lValeurs.Count - 1;
            dXYAsaoka = new Dictionary<double, double>();
            dXYDroiteAsaoka = new Dictionary<double, double>();
            dXYBissectrice = new Dictionary<double, double>();

            bool deplFinalSupTps = false;
            if (lValeurs.Count > 3)
            {
                try
                {
                    double tpsMin = p.getTempsDays(lValeurs.First().Key);
                    double tpsMax = p.getTempsDays(lValeurs.Last().Key);

                    pasTemps = Math.Round(getPasTemps(tpsMin, tpsMax, 500), 2);

                    //déterminer les coefficients de l'équation du déplacement en fonction du temps (potentiel)
                    double a, b, c;
                    //Si je prends toutes les valeurs de déplacement
                    calculeEquationDepl(p, lValeurs, out a, out b, out c, lValeurs.Count);

                    double precedenteDepl = -1;
                    for (double i = 0; i <= tpsMax - pasTemps; i += pasTemps)
                    {
                        double calcul = a * Math.Pow(i, 2) + b * i + c;

                        if (calcul >= 0)
                        {
                            precedenteDepl = calcul;
                        }
                    }

                    // First value of the kept window; with 10 active values and nbConservees = 4
                    // this is index 6, and its time tpsT starts the sampling loop below.
                    KeyValuePair<string, Valeur> valeurI = lValeurs.ElementAt(lValeurs.Count - nbConservees);
                    double tpsT = p.getTempsDays(valeurI.Key);

                    //Pour le calcul de Cv, en enlevant des donnees, sinon la courbe devient parabolique
                    pasTemps = Math.Round(getPasTemps(tpsT, tpsMax, 500), 2);
                    // Uses the last nbConservees + 1 readings, one more than the window; in the
                    // example above, indices 5 to 9.
                    calculeEquationDepl(p, lValeurs, out a, out b, out c, nbConservees + 1);
                    //déplacement final asymptotique valeurI+1 (à t=+infini)
                    valCalculeeAsaoka = c - Math.Pow(b, 2) / (4 * a);

                    // -1 means no previous sample yet, so the first sample only seeds the next
                    // pair.
                    precedenteDepl = -1;

                    // Samples the displacement at tpsT, tpsT + dPasTps, … up to tpsMax and keys
                    // each sample by the one before it; samples 10, 12, 13 give 10→12 and 12→13. A
                    // repeated key keeps only its first pair, since Dictionary.Add throws on
                    // duplicates. dPasTps must be positive for the loop to end.
                    for (double i = tpsT; i <= tpsMax; i += dPasTps)
                    {
                        //pour formule avec 2 valeurs voisines
                        double depl2 = p.GetDeplacementAsTemps(i);

                        if (precedenteDepl != -1 && !dAsaoka.Keys.Contains(precedenteDepl))
                        {
                            dAsaoka.Add(precedenteDepl, depl2);
                        }

                        precedenteDepl = depl2;
                    }
                    if (dAsaoka.Count < 2)
                    {
                        maxNbValSiPb = maxNbValsAsaoka;
                    }

                    //Si on a des couples de valeurs consecutives de deplacement
                    if (dAsaoka.Count > 0)
                    {
                        dXYAsaoka = dAsaoka;

                        //faire résoudre des moindres carrés
                        calculeEquationAsaoka(dXYAsaoka, out a2, out b2);

                        // Starts from 0, so only positive keys can raise maxT; the plotting step
                        // is then twice the snapped step over 0..maxT.
                        double maxT = 0;
                        foreach (var disp in dXYAsaoka.Keys)
                        {
                            if (disp > maxT)
                                maxT = disp;
                        }
                        pasTemps = Math.Round(getPasTemps(0, maxT, 500), 2) * 2;

                        double tMax = TraitementDonnees.RoundUp(dXYAsaoka.Values.Max() * 1.1, 2);

                        double T = 1;

                        //Tracé de la bissectrice
                        while (tMax / pasTemps > 200)
                        {
                            // Grows the step until the range needs at most 200 steps; for tMax =
                            // 100 and a step of 0.1, five passes give about 0.538, or 186 steps.
                            pasTemps = pasTemps * 1.4;
                        }

                        int i = 0;

                        // Runs past tMax as long as the previous T still exceeds t - pasTemps, so
                        // the regression line is drawn until it falls under the bisector; the
                        // counter caps the plot at 1000 points.
                        for (double t = 0; ((i < 1000) && (t <= tMax || t - pasTemps < T)); i++, t += pasTemps)
                        {
                            dXYBissectrice.Add(t, t); //axe des correlations
                            T = a2 * t + b2;
                            dXYDroiteAsaoka.Add(t, T); //droite de regression
                            // This flag is read only by the out-of-memory path; the normal path
                            // returns true whatever it holds.
                            if (t > T) deplFinalSupTps = true;
                        }


                        // The line meets y = x where x = a2·x + b2, so x = b2 / (1 - a2); with a2
                        // = 0.8 and b2 = 4 this gives 20.
                        valInterAsaoka = b2 / (1 - a2);
                    }

                    return true; //pas de pb pour le calcul d'Asaoka

                } //en cas de pb d'allocation memoire:
                catch (OutOfMemoryException oome)
                {
                    Console.WriteLine("Erreur signalée à l'utilisateur\n" + oome);

                    // Rebuilds both plots from scratch using the static a2 and b2, this time only
                    // up to the largest next displacement without the 10% margin, and with key
                    // checks before each Add.
                    dXYBissectrice = new Dictionary<double, double>();
                    dXYDroiteAsaoka = new Dictionary<double, double>();

                    double tMax = TraitementDonnees.RoundUp(dXYAsaoka.Values.Max(), 2);

                    double T = 1;
                    for (double t = 0; t <= tMax; t += pasTemps)
                    {
                        if (!dXYBissectrice.ContainsKey(t)) dXYBissectrice.Add(t, t); //axe des correlations
                        T = a2 * t + b2;
                        if (!dXYDroiteAsaoka.ContainsKey(t)) dXYDroiteAsaoka.Add(t, T); //droite de regression
                        if (t > T) deplFinalSupTps = true;
                    }

                    // False when no plotted t lies above the regression line.
                    if (!deplFinalSupTps)
                    {
                        return false;
                    }

                    valInterAsaoka = b2 / (1 - a2);

                    return true; //pas de pb pour le calcul d'Asaoka


                }
            }

            else { return true; } 
            
        }


        /// <summary>
        /// Ordinary least-squares line through (key, value) pairs; sommeXi2Yi accumulates Σx·y. For
        /// pairs (0,1), (1,2), (2,3): n = 3, Σx = 3, Σx² = 5, Σy = 6, Σxy = 8, so a2 = (24 - 18) /
        /// (15 - 9) = 1 and b2 = (6 - 3) / 3 = 1. With fewer than two distinct keys the denominator
        /// is zero, and the result is NaN or infinite.
        /// </summary>
        private static void calculeEquationAsaoka(Dictionary<double, double> deplacements, out double a2, out double b2)
        {
            //Utilisation des moindres carrés pour calculer l'équation de la droite
            //(Selon Asaoka A.) LA méthode d'asaoka qui est ici utilisée est en fait la méthode des moindres carrés 
            //          (Méthode que l'on retrouve dans une autre méthode de validation : la méthode d'Hoshino.

            double n = 0;
            double sommeXi = 0;
            double sommeXi2 = 0;
            double sommeYi = 0;
            double sommeXi2Yi = 0; //somme de (Xi*Yi)

            foreach (KeyValuePair<double, double> dep in deplacements)
            {
                n++; //compte le nb d'éléments
                sommeXi += dep.Key;
                sommeXi2 += Math.Pow(dep.Key, 2);
                sommeYi += dep.Value;
                sommeXi2Yi += dep.Key * dep.Value;
            }

            //a2 = Yf / Yo
            a2 = (n * sommeXi2Yi - sommeXi * sommeYi) / (n * sommeXi2 - sommeXi * sommeXi);
            //b2
            b2 = (sommeYi - a2 * sommeXi) / n;
        }

        /// <summary>
        /// Least-squares parabola a·t² + b·t + c over the last nbValCons values, solving the three
        /// normal equations by eliminating c and then b. For t = 0, 1, 2 with displacements 0, 1, 4
        /// it yields a = 1, b = 0, c = 0. At least three distinct times are needed, or the
        /// denominators vanish. The locals a2 and b2 here hide the static fields of the same name.
        /// </summary>
        private static void calculeEquationDepl(Point p, List<KeyValuePair<string, Valeur>> vals, out double a, out double b, out double c, int nbValCons)
        {
            double n = 0;
            double sommeTps = 0;
            double sommeTps2 = 0;
            double sommeTps3 = 0;
            double sommeTps4 = 0;
            double sommeDepl = 0;
            double sommeTpsDepl = 0;
            double sommeTps2Depl = 0;

            for (int i = vals.Count - nbValCons; i < vals.Count; i++)
            {
                double tpsI = p.getTempsDays(vals[i].Key);
                double deplI = p.getDeplacement(vals[i].Key);

                n++;
                sommeTps += tpsI;
                sommeTps2 += Math.Pow(tpsI, 2);
                sommeTps3 += Math.Pow(tpsI, 3);
                sommeTps4 += Math.Pow(tpsI, 4);
                sommeDepl += deplI;
                sommeTpsDepl += deplI * tpsI;
                sommeTps2Depl += deplI * Math.Pow(tpsI, 2);
            }
            //a
            double a1 = (sommeTps2Depl * n - sommeDepl * sommeTps2) / (sommeTps3 * n - sommeTps * sommeTps2);
            // Slope of a straight-line fit, which is the same quantity as b1 below.
            double a2 = (sommeTpsDepl * n - sommeDepl * sommeTps) / (sommeTps2 * n - sommeTps * sommeTps);
            double a3 = (sommeTps4 * n - sommeTps2 * sommeTps2) / (sommeTps3 * n - sommeTps * sommeTps2);
            double a4 = (sommeTps3 * n - sommeTps * sommeTps2) / (sommeTps2 * n - sommeTps * sommeTps);

            // Setting the two expressions obtained for b equal to each other gives a.
            a = (a1 - a2) / (a3 - a4);

            //b
            double b1 = (sommeTpsDepl * n - sommeDepl * sommeTps) / (sommeTps2 * n - sommeTps * sommeTps);
            double b2 = (sommeTps3 * n - sommeTps * sommeTps2) / (sommeTps2 * n - sommeTps * sommeTps);

            b = b1 - b2 * a;

            // The first normal equation: mean displacement minus b times mean time minus a times
            // mean squared time.
            c = sommeDepl / n - b * sommeTps / n - a * sommeTps2 / n;
        }

        /// <summary>
        /// Divides the range into nbElts parts and snaps that raw step down to a fixed grid value;
        /// 0 to 1000 over 500 gives 2, which falls in [1, 4) and becomes 1. Raw steps below 0.05,
        /// including zero or negative ones, become 0.01, and those of 500 or more are returned as
        /// they are.
        /// </summary>
        public static double getPasTemps(double tpsMin, double tpsMax, int nbElts)
        {
            double pasTps = (tpsMax - tpsMin) / nbElts;

            if (0.05d > pasTps)
            {
                pasTps = 0.01;
            }
            else if (0.07d > pasTps)
            {
                pasTps = 0.04;
            }
            else if (0.1d > pasTps)
            {
                pasTps = 0.05;
            }
            else if (0.5d > pasTps)
            {
                pasTps = 0.1;
            }
            else if (1 > pasTps)
            {
                pasTps = 0.5;
            }
            else if (4 > pasTps)
            {
                pasTps = 1;
            }
            else if (25 > pasTps)
            {
                pasTps = 10;
            }
            else if (50 > pasTps)
            {
                pasTps = 25;
            }
            else if (100 > pasTps)
            {
                pasTps = 50;
            }
            else if (500 > pasTps)
            {
                pasTps = 100;
            }

            return pasTps;
        }

        /// <summary>
        /// For each active point, appends the parabola extremum, the Asaoka intersection and Cv to
        /// the three lists, with NaN where a value cannot be computed. Inactive points add nothing.
        /// </summary>
        public static void calculeAsaokaPourTous(Ensemble ensemble, out List<double> listDeplFinauxAsaoka1, out List<double> listDeplFinauxAsaoka2, out List<double> listCv)
        {
            listDeplFinauxAsaoka1 = new List<double>();
            listDeplFinauxAsaoka2 = new List<double>();
            listCv = new List<double>();

            Dictionary<double, double> dAsaoka = new Dictionary<double, double>();

            foreach (KeyValuePair<string, Point> p in ensemble.Points)
            {
                if (p.Value.isActif)
                {
                    // The dictionary is shared across points, so it is cleared to keep pairs from
                    // different points apart.
                    dAsaoka.Clear();

                    int nbConservees = p.Value.NbValsAsaoka;
                    double dPasTps = p.Value.PasTpsAsaoka;

                    List<KeyValuePair<string, Valeur>> lValeurs = p.Value.ValeursActives;

                    if (lValeurs.Count > 3)
                    {
                        try
                        {
                            double epCoucheCompressible = p.Value.EpCoucheCompressible;
                            // The sampling window ends at getTempsMax rather than at the last
                            // active value's time as in Asaoka.
                            double tpsMax = p.Value.getTempsMax();
                            KeyValuePair<string, Valeur> valeurI = lValeurs.ElementAt(lValeurs.Count - nbConservees);
                            double tpsT = p.Value.getTempsDays(valeurI.Key);

                            //valeurs nécessaires pour constituer le graphe
                            double a, b, c;
                            // Feeds the first list with c - b² / (4a), the parabola's value at its
                            // extremum.
                            calculeEquationDepl(p.Value, lValeurs, out a, out b, out c, nbConservees + 1);
                            //Sur infini de temps
                            listDeplFinauxAsaoka1.Add(c - Math.Pow(b, 2) / (4 * a));
                            //idem mais sur la contrainte de croissance suivant l'origine des temps
                            double precedenteDepl = -1;

                            for (double t = tpsT; t <= tpsMax; t += dPasTps)
                            {
                                double depl = p.Value.GetDeplacementAsTemps(t);

                                if (precedenteDepl != -1 && !dAsaoka.Keys.Contains(precedenteDepl))
                                {
                                    dAsaoka.Add(precedenteDepl, depl);
                                }

                                precedenteDepl = depl;
                            }

                            calculeEquationAsaoka(dAsaoka, out a2, out b2);
                            // a2 = 1 would make 1 - a2 zero in the intersection formula.
                            if (a2 != 1)
                            {
                                listDeplFinauxAsaoka2.Add(b2 / (1 - a2));

                                //coefficient de consolidation Cv
                                if (epCoucheCompressible != 0)
                                {
                                    // Cv = -5/12 · H² · ln(a2) / Δt; with H = 2, a2 = 0.5 and Δt =
                                    // 1 this is about 1.155. When a2 ≤ 0, Math.Log gives NaN or
                                    // -Infinity.
                                    double cv = -5.0 / 12.0 * Math.Pow(epCoucheCompressible, 2) * (Math.Log(a2) / dPasTps);
                                    listCv.Add(cv);
                                }

                                else
                                    listCv.Add(double.NaN);
                            }

                            else
                            {
                                listDeplFinauxAsaoka2.Add(double.NaN);
                                listCv.Add(double.NaN);
                            }
                        }

                        catch (OutOfMemoryException oome)
                        {
                            // After this error, only the entries already appended for this point
                            // remain.
                            Console.WriteLine("Erreur signalée à l'utilisateur\n" + oome);
                        }

                    }

                    else
                    {
                        listDeplFinauxAsaoka2.Add(double.NaN);
                        listDeplFinauxAsaoka1.Add(double.NaN);
                        listCv.Add(double.NaN);
                    }

                }
            }
        }
    }
}
