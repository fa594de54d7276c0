using System;
using System.Collections.Generic;
using System.Linq;
using CFormatDonnees;
using MPFitLib;

namespace CMetier
{
    /// <summary>
    /// Algorithme du principe d’ValleLix.
    /// </summary>
    public class CalculValleLix
    {
        private static Dictionary<double, double> dXY = new Dictionary<double, double>();
        private static double pF = 0d;
        private static double pA = 0d;
        private static double pB = 0d;
        private static double pT = 0d;

        public static double A
        {
            get { return pA; }
        }

        public static double B
        {
            get { return pB; }
        }

        /// <summary>
        /// Retourne les données pour appliquer l'algorithme d'ValleLix sur le point.
        /// </summary>
        /// <param name="pt">Point.</param>
        /// <param name="t0">Temps origine en jour.</param>
        /// <param name="propTassPrim">Proportion du tassement primaire.</param>
        /// <param name="tousPts">Si tous les points ou partiellement.</param>
        /// <param name="tMin">Temps minimum.</param>
        /// <param name="tMax">Temps maximum.</param>
        /// <param name="dXYPointsValleLix">out, Dictionary<double, double>, Dictionaire des points pour ValleLix (jours, sd/d).</param>
        /// <param name="dXYDroiteValleLix">out, Dictionary<double, double>, Dictionaire des coordonnées de la droite d’ValleLix (jours, sd/d).</param>
        /// <param name="a">out, double, Pente de la droite d’ValleLix.</param>
        /// <param name="b">out, double, Origine de la droite d’ValleLix.</param>
        /// <param name="r2">out, double, Coefficient de détermination.</param>
        /// <param name="f">out, double, Fluage.</param>
        /// <param name="p">out, double, tp.</param>
        /// <param name="s">out, double, ts.</param>
        public static void ValleLix(Point pt, double t0, double propTassPrim, bool tousPts, double tMin, double tMax,
            out Dictionary<double, double> dXYPointsValleLix, out Dictionary<double, double> dXYDroiteValleLix,
                    out double a, out double b, out double r2, out double f, out double p, out double s)
        {
            Dictionary<double, double> dXYGraph2;

            ValleLix(pt, t0, propTassPrim, tousPts, tMin, tMax,
                        out dXYPointsValleLix, out dXYDroiteValleLix,
                        out a, out b, out r2, out f, out p, out s, out dXYGraph2);
        }

        public static void ValleLix(Point pt, double t0, double propTassPrim, bool tousPts, double tMin, double tMax,
            out Dictionary<double, double> dXYPointsValleLix, out Dictionary<double, double> dXYDroiteValleLix,
            out double a, out double b, out double r2, out double f, out double p, out double s,
                    out Dictionary<double, double> dXYGraph2)
        {
            dXYPointsValleLix = new Dictionary<double, double>();
            dXYDroiteValleLix = new Dictionary<double, double>();
            dXYGraph2 = new Dictionary<double, double>();

            double t1 = 0d;
            bool first = true;
            double a1 = 0, b1 = 0;
            double index = 0;

            List<KeyValuePair<string, Valeur>> ValeursPts =  pt.ValeursActives;
            foreach (KeyValuePair<string, Valeur> item in ValeursPts)
            {
                double displacement = pt.getDeplacement(item.Key);
                if (displacement >= 0)
                {
                    double temps = pt.getTempsDays(item.Key);

                    if (tousPts || (!tousPts && (temps >= tMin && temps <= tMax)))
                    {
                        if (first)
                        {
                            t1 = temps;
                            first = false;
                        }

                        double tempRetrait = temps - t1 + t0;

                        if (displacement == 0)
                        {
                            dXYPointsValleLix.Add(temps, 0);
                        }
                        else
                        {
                            dXYPointsValleLix.Add(temps, tempRetrait / displacement);
                        }
                        pt.Valeurs[item.Key].AffichValleLix = true;
                    }
                    else
                    {
                        pt.Valeurs[item.Key].AffichValleLix = false;
                    }

                    //compute at each iteration
                    calculeEquationValleLix(dXYPointsValleLix, out a1, out b1);
                    
                    if (index > 0 && !double.IsNaN(a1))
                    {   
                        double expressionFlua;
                        expressionFlua = 1 / a1;
                        dXYGraph2.Add(index + 1, expressionFlua);
                    }
                    index++;
                }
            }
            if (pt.nbValeursAffichValleLix > 1)
            {
                calculeEquationValleLix(dXYPointsValleLix, out a, out b);

                foreach (KeyValuePair<double, double> item in dXYPointsValleLix)
                {
                    double sdSurdy = (a * item.Key + b);
                    dXYDroiteValleLix.Add(item.Key, sdSurdy);
                }

                r2 = calculeCoeffDetermination(dXYPointsValleLix, a, b);

                f = 1 / a;
                p = propTassPrim / a;
                s = (1 - propTassPrim) / a;
            }
            else
            {
                a = 0;
                b = 0;
                f = 0;
                p = 0;
                r2 = 0;
                s = 0;
            }

            pA = a; pB = b; pF = f; dXY = dXYPointsValleLix; pT = t1;//utilisés pour le calcul du csirE
        }

        /// <summary>
        /// Détermine la pente et l'origine de la droite des points d’ValleLix 
        /// par la méthode des moindres carrés
        /// </summary>
        /// <param name="dXYValleLix">Dictionary<double,double> dXYValleLix
        /// représente les points de référence pour l'algorithme
        /// temps, S/D</param>
        /// <param name="a">out double, pente de la droite en Y=AX+B</param>
        /// <param name="b">out double, extrémité de la droite en Y=AX+B</param>
        private static void calculeEquationValleLix(Dictionary<double, double> dXYValleLix, out double a, out double b)
        {
            CustomUserVariable userVariable = new CustomUserVariable();
            mp_result results = new mp_result(2);

            userVariable.X = new double[dXYValleLix.Count];
            userVariable.Y = new double[dXYValleLix.Count];
            userVariable.Wy = new double[dXYValleLix.Count];
            int iterator = 0;

            //---------------------temps, retrait
            foreach (KeyValuePair<double, double> valeur in dXYValleLix)
            {
                //t retrait
                userVariable.X[iterator] = valeur.Key;
                //deplacement
                userVariable.Y[iterator] = valeur.Value;
                userVariable.Wy[iterator] = 1;

                iterator++;
            }

            //nb paramètres = 2 (a et b)
            double[] param = new double[2] { .1d, .01d };
            // Ajustement impossible (moins de deux points...) : pas de droite, plutôt que les valeurs de départ
            if (MPFit.Solve(ForwardModels.LinFunc, dXYValleLix.Count, 2, param, null, null, userVariable, ref results) <= 0)
            {
                param[0] = double.NaN;
                param[1] = double.NaN;
            }
            a = param[0];
            b = param[1];
        }


        /// <summary>
        /// Détermine le coefficient de détermination R².
        /// </summary>
        /// <param name="dXYValleLix"> Dictionary<double,double> dXYValleLix - Dictionnaire de points de référence pour l'algorithme</param>
        /// <param name="a">double, pente de la droite en Y=AX+B</param>
        /// <param name="b">double, extrémité de la droite en Y=AX+B</param>
        /// <returns>double, Coefficient de détermination R² - double tend vers 1</returns>
        private static double calculeCoeffDetermination(Dictionary<double, double> dXYValleLix, double a, double b)
        {        
            // initialisation des variables locales
            double ybarre = 0;
            double i = 0;
            double somme = 0;
            double PremierCycle = 0;
            double DeuxiemeCycle = 0;
            double R_au_carré = 0;

            // Pour chaque composant dans le vecteur y (représente la variation de sd/d en fonction du temps)
            foreach (var vec in dXYValleLix)
            {
                // Récupération de la valeur du vecteur
                double y = vec.Value;
                somme = somme + y;
                i = i + 1;
            }

            // Calcule de la moyenne de y
            ybarre = somme / i;

            foreach (var vec in dXYValleLix)
            {
                double y = vec.Value;
                double y_ech = a * vec.Key + b;

                PremierCycle = PremierCycle + Math.Pow((y - y_ech), 2);
                DeuxiemeCycle = DeuxiemeCycle + Math.Pow((y - ybarre), 2);
            }

            R_au_carré = 1 - (PremierCycle / DeuxiemeCycle);

            return R_au_carré;
        }
    }
}
