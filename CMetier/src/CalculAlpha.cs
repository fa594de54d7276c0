using System;
using System.Collections.Generic;
using CFormatDonnees;
using MPFitLib;

namespace CMetier
{
    public class CalculAlpha
    {
        private static double epaisseur;
        private static double t0;

        /// <summary>
        /// Calcule la liste des pentes des tangentes alpha d'un point.
        /// </summary>
        /// <param name="p">Point.</param>
        /// <param name="dXYAlpha">out, Dictionary&lt;double, double&gt;, key = temps par rapport au premier point, value = alpha.</param>
        public static void Alpha(CFormatDonnees.Point p, out Dictionary<double, double> dXYAlpha )
        {
            dXYAlpha = new Dictionary<double, double>();

            epaisseur = p.EpCoucheCompressible;

            int decalageTemps = 36525;
            List<KeyValuePair<string, Valeur>> ValsActivesPts = p.ValeursActives;

            t0 = p.getTempsDays(ValsActivesPts[0].Key) + decalageTemps;

            foreach (KeyValuePair<string, Valeur> valeur_actives_point in ValsActivesPts)
            {
                double tpsFinal = p.getTempsDays(valeur_actives_point.Key) + decalageTemps;
                if (tpsFinal != t0)
                {
                    double depl = p.getDeplacement(valeur_actives_point.Key);
                    double alpha = depl / epaisseur / Math.Log10(tpsFinal / t0);

                    dXYAlpha.Add(tpsFinal- decalageTemps, alpha);
                }
            }
        }

        /// <summary>
        /// Calcule la liste des pentes des tangentes alpha d'un ensemble de points.
        /// </summary>
        /// <param name="ensemble">Ensemble de points.</param>
        /// <param name="listDxyAlphaTous">out, Dictionary&lt;string, Dictionary&lt;double, double&gt;&gt;, key = nom point, value = Dictionary&lt;double(temps), alpha&gt;</param>
        public static void Alpha(Ensemble ensemble, out Dictionary<string, Dictionary<double, double>> listDxyAlphaTous)
        {
            listDxyAlphaTous = new Dictionary<string, Dictionary<double, double>>();

            foreach (KeyValuePair<string, Point> point in ensemble.Points)
            {
                if (point.Value.isActif)
                {
                    Dictionary<double, double> listDxyAlpha = new Dictionary<double, double>();
                    Alpha(point.Value, out listDxyAlpha );
                    listDxyAlphaTous.Add(point.Key, listDxyAlpha);
                }
            }
        }

        /// <summary>
        /// Retourne le coefficient alpha à l'asymptote, à partir du premier temps du point.
        /// </summary>
        /// <param name="p">Point.</param>
        /// <param name="isDate">Si la valeur de l'asymptote doit être saisi au format date.</param>
        /// <param name="tpsAsymptote">Temps de l'asymptote.</param>
        /// <param name="deplAsymptote">Déplacement de l'asymptote.</param>
        /// <returns>double, alpha.</returns>
        public static double GetAlphaAsymptote(CFormatDonnees.Point p, bool isDate, double tpsAsymptote, double deplAsymptote)
        {
            int decalageTemps = 36525;

            t0 = p.getTempsDays(p.ValeursActives[0].Key) + decalageTemps;
            return deplAsymptote / epaisseur / Math.Log10((tpsAsymptote + decalageTemps) / t0);
        }

    }
}
