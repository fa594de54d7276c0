/*
 * Gives the windows per-point analysis settings and the Asaoka, ValleLix, alpha and Recordon
 * results, and builds the Recordon and global summary tables. Recordon fits sit in static fields
 * of CalculRecordon for one point at a time. pointRecordon names that point, calculeRecordon
 * refits only when another point is asked for, and changes that can alter the fit set
 * pointRecordon to null. Times reach the calculations in days and come back through abscisse or
 * cle. Displacements stay in metres until the summaries multiply them by coeffDeplacement().
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CDonnees;
using CFormatDonnees;

namespace CMetier
{
    /// <summary>
    /// Réglages d'analyse par point, calculs (Asaoka, Recordon, ValleLix, alpha) et résumés.
    /// Les temps passés aux calculs sont en jours, les déplacements en mètres. Les temps rendus en double
    /// pour les graphiques sont des abscisses : en jours depuis la première date en mode date (les fenêtres
    /// les ajoutent à cette date), dans l'unité de temps choisie en mode temps.
    /// </summary>
    public partial class TraitementDonnees
    {
        /// <summary>Point dont les résultats sont dans CalculRecordon (null : à recalculer)</summary>
        private string pointRecordon;

        /// <summary>Abscisse d'un temps en jours : jours en mode date, unité de temps choisie en mode temps</summary>
        private static double abscisse(double jours)
        {
            // Example in time mode, if coeffTemps() is 7: 14 days give an abscissa of 2, while in
            // date mode 14 stays 14.
            return parDate() ? jours : jours / TraitementOptions.coeffTemps();
        }

        /// <summary>Les clés (temps en jours) d'un dictionnaire rendues en abscisses</summary>
        private static Dictionary<double, double> abscisses(Dictionary<double, double> parJours)
        {
            return parJours.ToDictionary(kv => abscisse(kv.Key), kv => kv.Value);
        }

        #region Réglages par point

        public bool getAffichAsaoka(string nomPoint) { return pt(nomPoint).AffichAsaoka; }
        public void setAffichAsaoka(string nomPoint, bool affiche) { pt(nomPoint).AffichAsaoka = affiche; }
        public bool getAffichValleLix(string nomPoint) { return pt(nomPoint).AffichValleLix; }
        public void setAffichValleLix(string nomPoint, bool affiche) { pt(nomPoint).AffichValleLix = affiche; }
        public bool getAffichFinRecordon(string nomPoint) { return pt(nomPoint).AffichFinRecordon; }
        public void setAffichFinRecordon(string nomPoint, bool affiche) { pt(nomPoint).AffichFinRecordon = affiche; }
        public bool getAffichRecordonCOZ(string nomPoint) { return pt(nomPoint).AffichRecordonCOZ; }
        /// <summary>
        /// The four Recordon display setters clear pointRecordon so the next result request refits;
        /// the Asaoka, ValleLix and end-of-Recordon flags leave the cache alone.
        /// </summary>
        public void setAffichRecordonCOZ(string nomPoint, bool affiche) { pt(nomPoint).AffichRecordonCOZ = affiche; pointRecordon = null; }
        public bool getAffichRecordonPrimaireMC(string nomPoint) { return pt(nomPoint).AffichRecordonPrimaireMC; }
        public void setAffichRecordonPrimaireMC(string nomPoint, bool affiche) { pt(nomPoint).AffichRecordonPrimaireMC = affiche; pointRecordon = null; }
        public bool getAffichRecordonPrimaireSecondaireMC(string nomPoint) { return pt(nomPoint).AffichRecordonPrimaireSecondaireMC; }
        public void setAffichRecordonPrimaireSecondaireMC(string nomPoint, bool affiche) { pt(nomPoint).AffichRecordonPrimaireSecondaireMC = affiche; pointRecordon = null; }
        public bool getAffichRecordonSecondaireMC(string nomPoint) { return pt(nomPoint).AffichRecordonSecondaireMC; }
        public void setAffichRecordonSecondaireMC(string nomPoint, bool affiche) { pt(nomPoint).AffichRecordonSecondaireMC = affiche; pointRecordon = null; }

        public bool isImprimeAsaoka(string nomPoint) { return pt(nomPoint).ImprimeAsaoka; }
        public bool isImprimeRecordon(string nomPoint) { return pt(nomPoint).ImprimeRecordon; }
        public bool isImprimeValleLix(string nomPoint) { return pt(nomPoint).ImprimeValleLix; }
        public bool isImprimeAlpha(string nomPoint) { return pt(nomPoint).ImprimeAlpha; }

        public int getNbValsAsaoka(string nomPoint) { return pt(nomPoint).NbValsAsaoka; }
        public void setNbValsAsaoka(string nomPoint, int nbVals) { pt(nomPoint).NbValsAsaoka = nbVals; }
        /// <summary>Pas de temps d'Asaoka dans l'unité de temps choisie (il est gardé en jours)</summary>
        public double getPasTpsAsaoka(string nomPoint) { return pt(nomPoint).PasTpsAsaoka / TraitementOptions.coeffTemps(); }
        /// <summary>
        /// Takes the step already in days; the next setter takes it in the chosen unit, so 2 with
        /// coeffTemps() 7 stores 14.
        /// </summary>
        public void setPasTpsAsaoka(string nomPoint, double pasJours) { pt(nomPoint).PasTpsAsaoka = pasJours; }
        public void setPasTpsAsaokaAjusteAUniteTemps(string nomPoint, double pas) { pt(nomPoint).PasTpsAsaoka = pas * TraitementOptions.coeffTemps(); }

        public int getT0ValleLix(string nomPoint) { return pt(nomPoint).T0ValleLix; }
        public void setT0ValleLix(string nomPoint, int t0) { pt(nomPoint).T0ValleLix = t0; }
        public double getPropTassPrimValleLix(string nomPoint) { return pt(nomPoint).PropTassPrimValleLix; }
        public void setPropTassPrimValleLix(string nomPoint, double proportion) { pt(nomPoint).PropTassPrimValleLix = proportion; }
        public void setTousPtsValleLix(string nomPoint, bool tous) { pt(nomPoint).isTousPtsValleLix = tous; }

        /// <summary>
        /// Applies to every point in the set, the remblai included, not only to active points.
        /// </summary>
        public void setT0TousValleLix(int t0)
        {
            foreach (Point p in donnees.Ensemble.Points.Values)
            {
                p.T0ValleLix = t0;
            }
        }

        /// <summary>Borne de la sélection ValleLix, lue sur l'axe du graphique (date OLE en mode date, unité choisie sinon), gardée en jours</summary>
        public void setTMinValleLix(string nomPoint, double x) { pt(nomPoint).TMinValleLix = joursAxeValleLix(nomPoint, x); }
        public void setTMaxValleLix(string nomPoint, double x) { pt(nomPoint).TMaxValleLix = joursAxeValleLix(nomPoint, x); }

        /// <summary>
        /// In date mode x is an OLE date, so subtracting the OLE value of the point's first date
        /// gives days since that date: first date plus 3.5 days yields 3.5. In time mode x is in
        /// the chosen unit and is multiplied back to days.
        /// </summary>
        private double joursAxeValleLix(string nomPoint, double x)
        {
            return parDate() ? x - getDateMin(nomPoint).ToOADate() : x * TraitementOptions.coeffTemps();
        }

        public bool getImposeAbscissesRecordon(string nomPoint) { return pt(nomPoint).ImposerValXGrapheRecordon; }
        public DateTime getDateMinXRecordon(string nomPoint) { return pt(nomPoint).DateMinXimpos; }
        public DateTime getDateMaxXRecordon(string nomPoint) { return pt(nomPoint).DateMaxXimpos; }
        public void setDateMinXImpose(string nomPoint, DateTime date) { pt(nomPoint).DateMinXimpos = date; }
        public void setDateMaxXImpose(string nomPoint, DateTime date) { pt(nomPoint).DateMaxXimpos = date; }
        public double getValMinXRecordon(string nomPoint) { return pt(nomPoint).ValMinXimpos; }
        public double getValMaxXRecordon(string nomPoint) { return pt(nomPoint).ValMaxXimpos; }
        public double getValMinXImpose(string nomPoint) { return getValMinXRecordon(nomPoint); }
        public double getValMaxXImpose(string nomPoint) { return getValMaxXRecordon(nomPoint); }
        public void setValMinXImpose(string nomPoint, double valeur) { pt(nomPoint).ValMinXimpos = valeur; }
        public void setValMaxXImpose(string nomPoint, double valeur) { pt(nomPoint).ValMaxXimpos = valeur; }

        /// <summary>Impose ou non les bornes de l'axe des abscisses ; la première fois, elles partent de l'étendue des mesures</summary>
        public void setImposeXRecordon(string nomPoint, bool impose)
        {
            Point p = pt(nomPoint);
            p.ImposerValXGrapheRecordon = impose;
            // Bounds are filled only on the first activation and only when active values exist,
            // since getTempsMin and getTempsMax take a Min and Max over them. Later activations,
            // or switching off and on again, keep whatever bounds the user set.
            if (impose && !p.GraphXInitialiserUneFois && p.ValeursActives.Count > 0)
            {
                if (parDate())
                {
                    p.DateMinXimpos = p.getDateMin();
                    p.DateMaxXimpos = p.getDateMax();
                }
                // The numeric bounds are set in both modes, in the chosen time unit; the date
                // bounds are set only in date mode.
                p.ValMinXimpos = getTempsMin(nomPoint);
                p.ValMaxXimpos = getTempsMax(nomPoint);
                p.GraphXInitialiserUneFois = true;
            }
        }

        #endregion

        #region Asaoka, ValleLix, alpha

        public bool Asaoka(string nomPoint, out Dictionary<double, double> dXYAsaoka, out Dictionary<double, double> dXYDroiteAsaoka, out Dictionary<double, double> dXYBissectrice,
            out double maxNbValsAsaoka, out double pasTemps, out double valCalculeeAsaoka, out double valInterAsaoka)
        {
            return CalculAsaoka.Asaoka(pt(nomPoint), out dXYAsaoka, out dXYDroiteAsaoka, out dXYBissectrice, out maxNbValsAsaoka, out pasTemps, out valCalculeeAsaoka, out valInterAsaoka);
        }

        /// <summary>ValleLix du point avec le t0 saisi (unité de temps choisie) et sa sélection de points ; points et droite par abscisse</summary>
        public void ValleLix(string nomPoint, double t0, double propTassPrim, out Dictionary<double, double> dXYPoints, out Dictionary<double, double> dXYDroite,
            out Dictionary<double, double> dXYEcartNbPts, out double a, out double b, out double r2, out double f, out double p, out double s)
        {
            Point point = pt(nomPoint);
            // The entered t0 is in the chosen unit and is converted to days, while TMinValleLix
            // and TMaxValleLix are already stored in days. Only the points and the line are turned
            // into abscissae; dXYEcartNbPts is passed back as CalculValleLix gave it.
            CalculValleLix.ValleLix(point, t0 * TraitementOptions.coeffTemps(), propTassPrim, point.isTousPtsValleLix, point.TMinValleLix, point.TMaxValleLix,
                out dXYPoints, out dXYDroite, out a, out b, out r2, out f, out p, out s, out dXYEcartNbPts);
            dXYPoints = abscisses(dXYPoints);
            dXYDroite = abscisses(dXYDroite);
        }

        /// <summary>Alpha du point par abscisse ; faux si l'épaisseur de sa couche compressible n'est pas renseignée</summary>
        public bool Alpha(string nomPoint, out Dictionary<double, double> dXYAlpha)
        {
            // Assigned first so the caller gets an empty dictionary, not null, when the layer
            // thickness is missing.
            dXYAlpha = new Dictionary<double, double>();
            if (!isCoucheRenseignee(nomPoint))
            {
                return false;
            }
            CalculAlpha.Alpha(pt(nomPoint), out dXYAlpha);
            dXYAlpha = abscisses(dXYAlpha);
            // A point with a thickness can still return false when the calculation yields no
            // values.
            return dXYAlpha.Count > 0;
        }

        /// <summary>Alpha (par abscisse) de tous les points actifs dont la couche compressible est renseignée</summary>
        public void Alpha(out Dictionary<string, Dictionary<double, double>> dXYAlphaTous)
        {
            // Only points with a nonzero thickness are handed to the calculation, wrapped in a new
            // Ensemble. Each point's curve is then converted to abscissae.
            CalculAlpha.Alpha(new Ensemble(donnees.Ensemble.Points.Where(p => p.Value.EpCoucheCompressible != 0).ToDictionary(p => p.Key, p => p.Value)), out dXYAlphaTous);
            dXYAlphaTous = dXYAlphaTous.ToDictionary(p => p.Key, p => abscisses(p.Value));
        }

        /// <summary>Alpha à U = 99 % selon Recordon (C constant)</summary>
        public double getAlphaAsymptote(string nomPoint)
        {
            Dictionary<double, double> dXYAlpha;
            // Refitting first makes the CalculRecordon fields used below belong to this point. The
            // asymptote is taken at the time the C-constant curve reaches 99 % of A, with
            // displacement 0.99 × A; A = 0.5 m gives 0.495 m.
            calculeRecordon(nomPoint);
            CalculAlpha.Alpha(pt(nomPoint), out dXYAlpha); // donne à CalculAlpha l'épaisseur de ce point
            return CalculAlpha.GetAlphaAsymptote(pt(nomPoint), parDate(), tempsConsolidation(0.99), 0.99 * CalculRecordon.AFinalCOZ);
        }

        #endregion

        #region Recordon

        public void Recordon(string nomPoint)
        {
            // A direct call always refits, even when the point is already the cached one, then
            // records it as cached.
            CalculRecordon.Recordon(pt(nomPoint));
            pointRecordon = nomPoint;
        }

        /// <summary>Les résultats de Recordon seront recalculés à la prochaine demande</summary>
        public void RefreshRecordonResult()
        {
            pointRecordon = null;
        }

        private void calculeRecordon(string nomPoint)
        {
            // Only names are compared: a changed measurement of the same point triggers no refit
            // unless pointRecordon has been cleared.
            if (nomPoint != pointRecordon)
            {
                Recordon(nomPoint);
            }
        }

        /// <summary>Début du tassement secondaire (abscisse)</summary>
        public double Recordont0finalPrimSecondMC(string nomPoint) { calculeRecordon(nomPoint); return abscisse(CalculRecordon.t0FinalPrimSecMC); }
        public double RecordonDfinalPrimSecondMC(string nomPoint) { calculeRecordon(nomPoint); return CalculRecordon.DFinalPrimSecMC; }
        public double CaRecordonPrimSecondMC(string nomPoint) { calculeRecordon(nomPoint); return CalculRecordon.CaPrimSecMC; }
        public double RecordonR2finalCOZ(string nomPoint) { calculeRecordon(nomPoint); return CalculRecordon.R2COZ; }
        public double RecordonR2finalMC(string nomPoint) { calculeRecordon(nomPoint); return CalculRecordon.R2MC; }
        public double RecordonR2finalPrimSecondMC(string nomPoint) { calculeRecordon(nomPoint); return CalculRecordon.R2PrimSecMC; }
        public double RecordonR2finalSecondMC(string nomPoint) { calculeRecordon(nomPoint); return CalculRecordon.R2SecMC; }

        private static double primaire(double a, double b, double c, double t)
        {
            // Example: a = 0.2, b = 1, c = 0.1 and t = 10 give 0.2 × (1 − e^−1) ≈ 0.126. With c
            // positive the value tends to a as t grows.
            return a * (1 - b * Math.Exp(-c * t));
        }

        private static double secondaire(double d, double t0, double t)
        {
            // Zero before the start t0 or when no start was found (t0 ≤ 0). Example: d = 0.01, t0
            // = 50 and t = 500 give 0.01 × log10(10) = 0.01.
            return t0 > 0 && t > t0 ? d * Math.Log10(t / t0) : 0;
        }

        /// <summary>Déplacement au temps t (jours) : courbe primaire et secondaire si un début de secondaire est trouvé, sinon C constant</summary>
        private static double deplRecordon(double t)
        {
            // A positive t0FinalPrimSecMC means the fit found a secondary start; otherwise only
            // the C-constant curve is used.
            if (CalculRecordon.t0FinalPrimSecMC > 0)
            {
                return primaire(CalculRecordon.AFinalPrimSecMC, CalculRecordon.BFinalPrimSecMC, CalculRecordon.CFinalPrimSecMC, t)
                    + secondaire(CalculRecordon.DFinalPrimSecMC, CalculRecordon.t0FinalPrimSecMC, t);
            }
            return primaire(CalculRecordon.AFinalCOZ, CalculRecordon.BFinalCOZ, CalculRecordon.CFinalCOZ, t);
        }

        /// <summary>Temps (jours) où la consolidation atteint le degré u selon Recordon (C constant)</summary>
        private static double tempsConsolidation(double u)
        {
            // Inverts a(1 − b·e^(−ct)) = u·a to get t = ln(b/(1 − u))/c; b = 1, c = 0.05 and u =
            // 0.9 give ln(10)/0.05 ≈ 46 days. The result is NaN, negative or infinite for cases
            // such as b ≤ 0, b < 1 − u or c = 0, which getDegreConsolidationRecordon and
            // tempsOuDate test for.
            return Math.Log(CalculRecordon.BFinalCOZ / (1 - u)) / CalculRecordon.CFinalCOZ;
        }

        /// <summary>Déplacement estimé (m) à un temps donné en abscisse (jours en mode date, unité choisie en mode temps)</summary>
        public double getDeplSelonTemps(string nomPoint, double temps)
        {
            calculeRecordon(nomPoint);
            // In date mode the abscissa is already days since the first date; in time mode it is
            // converted from the chosen unit.
            return deplRecordon(parDate() ? temps : temps * TraitementOptions.coeffTemps());
        }

        /// <summary>Déplacement estimé (m) à une date</summary>
        public double getDeplSelonDate(string nomPoint, DateTime date)
        {
            calculeRecordon(nomPoint);
            // Days are counted from the point's first date, the origin of the fit.
            return deplRecordon((date - getDateMin(nomPoint)).TotalDays);
        }

        /// <summary>
        /// Courbes de Recordon jusqu'au double du dernier temps mesuré : C constant, moindres carrés, partie primaire de la
        /// courbe primaire et secondaire, courbe primaire et secondaire, secondaire seule, et courbe de ValleLix.
        /// </summary>
        public void GetCourbesRecordon(string nomPoint, out Dictionary<object, double> dCOZ, out Dictionary<object, double> dMC, out Dictionary<object, double> dPrimaire,
            out Dictionary<object, double> dPrimaireSecondaire, out Dictionary<object, double> dSecondaire, out Dictionary<object, double> dValleLix)
        {
            Point p = pt(nomPoint);
            calculeRecordon(nomPoint);
            dCOZ = new Dictionary<object, double>();
            dMC = new Dictionary<object, double>();
            dPrimaire = new Dictionary<object, double>();
            dPrimaireSecondaire = new Dictionary<object, double>();
            dSecondaire = new Dictionary<object, double>();
            dValleLix = new Dictionary<object, double>();
            Dictionary<double, double> pointsValleLix = new Dictionary<double, double>();
            double aVL = 0, bVL = 0;
            // ValleLix is fitted only when shown. Otherwise pointsValleLix stays empty and aVL and
            // bVL stay 0, so no ValleLix sample is kept below.
            if (p.AffichValleLix)
            {
                Dictionary<double, double> droite;
                double r2, f, tp, ts;
                CalculValleLix.ValleLix(p, p.T0ValleLix * TraitementOptions.coeffTemps(), p.PropTassPrimValleLix, p.isTousPtsValleLix, p.TMinValleLix, p.TMaxValleLix,
                    out pointsValleLix, out droite, out aVL, out bVL, out r2, out f, out tp, out ts);
            }
            // The curves run to twice the latest active time in days, or 0 when there is none, and
            // then the loop does nothing. Example: a last measure at 300 days gives tFin = 600 and
            // 101 samples 6 days apart, keyed through cle.
            double tFin = 2 * p.ValeursActives.Select(v => p.getTempsDays(v.Key)).DefaultIfEmpty(0).Max();
            for (int i = 0; i <= 100 && tFin > 0; i++)
            {
                double t = tFin * i / 100;
                object cleT = cle(p, t);
                dCOZ[cleT] = primaire(CalculRecordon.AFinalCOZ, CalculRecordon.BFinalCOZ, CalculRecordon.CFinalCOZ, t);
                dMC[cleT] = primaire(CalculRecordon.AFinalMC, CalculRecordon.BFinalMC, CalculRecordon.CFinalMC, t);
                dPrimaire[cleT] = primaire(CalculRecordon.AFinalPrimSecMC, CalculRecordon.BFinalPrimSecMC, CalculRecordon.CFinalPrimSecMC, t);
                // Adds the secondary part to the primary value just stored under the same key, so
                // this line must follow dPrimaire.
                dPrimaireSecondaire[cleT] = dPrimaire[cleT] + secondaire(CalculRecordon.DFinalPrimSecMC, CalculRecordon.t0FinalPrimSecMC, t);
                dSecondaire[cleT] = secondaire(CalculRecordon.DFinalSecMC, CalculRecordon.t0FinalSecMC, t);
                // pointsValleLix comes straight from CalculValleLix, so its first key is in days,
                // like t. tau shifts t so the first ValleLix point sits at t0 in days. A sample is
                // kept only when tau is positive and the ratio finite, which drops the 0/0 case
                // when ValleLix was not computed.
                double tau = pointsValleLix.Count > 0 ? t - pointsValleLix.Keys.First() + p.T0ValleLix * TraitementOptions.coeffTemps() : 0;
                double deplValleLix = tau / (aVL * t + bVL);
                if (tau > 0 && !double.IsNaN(deplValleLix) && !double.IsInfinity(deplValleLix))
                {
                    dValleLix[cleT] = deplValleLix;
                }
            }
        }

        /// <summary>Tassement primaire final (paramètre A, C constant) estimé à chaque temps mesuré (abscisse)</summary>
        public Dictionary<double, double> XYPointsTassFinal(string nomPoint)
        {
            calculeRecordon(nomPoint);
            // The A estimates are keyed by time in days and are converted to abscissae.
            return abscisses(CalculRecordon.dXYPointsACOZCloned);
        }

        /// <summary>Temps (abscisse) et déplacement de 50 à 90 % de consolidation ; un temps introuvable est remplacé par une clé négative</summary>
        public void getDegreConsolidationRecordon(string nomPoint, out Dictionary<double, double> dXYDegres)
        {
            calculeRecordon(nomPoint);
            dXYDegres = new Dictionary<double, double>();
            for (int i = 5; i <= 9; i++)
            {
                double t = tempsConsolidation(i / 10.0);
                // Keys −5 to −9 mark a degree whose time is NaN, not positive or infinite, and
                // they cannot clash with each other. The value is still u × A: 0.7 × 0.4 m gives
                // 0.28 m.
                dXYDegres.Add(t > 0 && !double.IsInfinity(t) ? abscisse(t) : -i, i / 10.0 * CalculRecordon.AFinalCOZ);
            }
        }

        /// <summary>Temps (abscisse) où le remblai atteint sa hauteur maximale : la charge est alors complète</summary>
        public void getLigneFiabilite(string nomPoint, out double tpsFiabilite)
        {
            tpsFiabilite = 0;
            Point r = remblai();
            // Needs a remblai with active values; otherwise the line stays at 0.
            if (r != null && r.ValeursActives.Count > 0)
            {
                double hauteurMax = getHauteurMaxRemblai();
                // Exact equality holds because the maximum comes from these same active values,
                // and the first measure reaching it is used.
                Valeur v = r.ValeursActives.First(x => x.Value.getValeur() == hauteurMax).Value;
                // In date mode days count from the first date of the point asked for, not of the
                // remblai; in time mode the stored time is already in days.
                tpsFiabilite = abscisse(parDate() ? (v.Date - getDateMin(nomPoint)).TotalDays : v.Temps);
            }
        }

        #endregion

        #region Résumés

        /// <summary>Temps en jours rendu en date ou dans l'unité choisie ; vide s'il n'existe pas</summary>
        private static object tempsOuDate(Point p, double jours, bool enDate)
        {
            // !(jours >= 0) also rejects NaN, and the upper bound keeps AddDays within DateTime;
            // either case gives DBNull, an empty cell.
            if (!(jours >= 0) || jours >= (DateTime.MaxValue - p.getDateMin()).TotalDays)
            {
                return DBNull.Value;
            }
            return enDate ? (object)p.getDateMin().AddDays(jours) : arrondi(jours / TraitementOptions.coeffTemps());
        }

        /// <summary>Une ligne par mesure active : mesures, puis Recordon (C constant) ajusté jusqu'à cette mesure</summary>
        public DataTable getResumeRecordon(string nomPoint, bool parDate, double taux)
        {
            Point p = pt(nomPoint);
            calculeRecordon(nomPoint);
            // These hold the C-constant parameters fitted with the measures up to each time, keyed
            // by that time in days. A time missing from them gives NaN, which passes through
            // arrondi into the row.
            Dictionary<double, double> dA = CalculRecordon.dXYPointsACOZCloned, dB = CalculRecordon.dXYPointsBCOZCloned, dC = CalculRecordon.dXYPointsCCOZCloned;
            string uD = Options.uniteDeplacement.ToString(), uT = Options.uniteTemps.ToString();
            DataTable table = new DataTable("Résumé Recordon");
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Temps [" + uT + "]", typeof(double));
            table.Columns.Add("Altitude [m]", typeof(double));
            table.Columns.Add("Déplacement [" + uD + "]", typeof(double));
            table.Columns.Add("Vitesse [" + uD + "/" + uT + "]", typeof(double));
            table.Columns.Add("Tassement final [" + uD + "]", typeof(double));
            table.Columns.Add("C [1/" + uT + "]", typeof(double));
            table.Columns.Add("Consolidation [%]", typeof(double));
            // The parDate parameter hides the static parDate() in this method, so the caller
            // chooses dates or times for this table.
            table.Columns.Add((parDate ? "Date" : "Temps") + " à U = " + taux * 100 + " %", parDate ? typeof(DateTime) : typeof(double));
            foreach (KeyValuePair<string, Valeur> v in p.ValeursActives)
            {
                double t = p.getTempsDays(v.Key), depl = p.getDeplacement(v.Key), a, b, c;
                a = dA.TryGetValue(t, out a) ? a : double.NaN;
                b = dB.TryGetValue(t, out b) ? b : double.NaN;
                c = dC.TryGetValue(t, out c) ? c : double.NaN;
                // Values must follow the column order above. Speed goes from metres per day to the
                // chosen units through both coefficients. C goes from 1/day to 1/unit by
                // coeffTemps(), so 0.02 × 7 = 0.14. The last cell applies this row's B and C in
                // the formula of tempsConsolidation.
                table.Rows.Add(v.Value.Date, arrondi(t / TraitementOptions.coeffTemps()), v.Value.Altitude, arrondi(depl * TraitementOptions.coeffDeplacement()),
                    arrondi(p.getVitesseDeplacementDays(v.Key) * TraitementOptions.coeffDeplacement() * TraitementOptions.coeffTemps()), arrondi(a * TraitementOptions.coeffDeplacement()), arrondi(c * TraitementOptions.coeffTemps()),
                    arrondi(depl / a * 100), tempsOuDate(p, Math.Log(b / (1 - taux)) / c, parDate));
            }
            return table;
        }

        /// <summary>
        /// Une ligne par point actif : dernière mesure, tassements finaux (Asaoka, ValleLix, Recordon), consolidation,
        /// Cv ; si dateOuTemps est donné, déplacement estimé à cette date (ou à ce temps) et consolidation correspondante.
        /// </summary>
        public DataTable getResumeGlobal(bool parDate, double degre, string dateOuTemps)
        {
            bool estime = !string.IsNullOrEmpty(dateOuTemps);
            string uD = " [" + Options.uniteDeplacement + "]";
            DataTable table = new DataTable("Résumé global");
            table.Columns.Add("Repère", typeof(string));
            table.Columns.Add(parDate ? "Dernière mesure" : "Dernier temps [" + Options.uniteTemps + "]", parDate ? typeof(DateTime) : typeof(double));
            table.Columns.Add("Déplacement mesuré" + uD, typeof(double));
            table.Columns.Add("Asaoka" + uD, typeof(double));
            table.Columns.Add("ValleLix" + uD, typeof(double));
            table.Columns.Add("Recordon" + uD, typeof(double));
            table.Columns.Add("Consolidation atteinte [%]", typeof(double));
            table.Columns.Add((parDate ? "Date" : "Temps") + " à U = " + degre * 100 + " %", parDate ? typeof(DateTime) : typeof(double));
            table.Columns.Add("Cv [m²/j]", typeof(double));
            table.Columns.Add("Déplacement estimé" + uD, typeof(double));
            if (estime)
            {
                table.Columns.Add("Consolidation estimée [%]", typeof(double));
            }
            // Each point is refitted in turn, so after the loop the Recordon cache holds the last
            // listed point.
            foreach (Point p in donnees.Ensemble.Points.Values.Where(x => x.isActif && !x.isRemblai() && x.ValeursActives.Count > 0).ToList())
            {
                calculeRecordon(p.NomPoint);
                double asaoka, f;
                // Only the last out value of Asaoka is kept, and it fills the Asaoka column.
                CalculAsaoka.Asaoka(p, out _, out _, out _, out _, out _, out _, out asaoka);
                CalculValleLix.ValleLix(p, p.T0ValleLix * TraitementOptions.coeffTemps(), p.PropTassPrimValleLix, p.isTousPtsValleLix, p.TMinValleLix, p.TMaxValleLix,
                    out _, out _, out _, out _, out _, out f, out _, out _);
                // The last measure is the last entry of ValeursActives, so the row depends on that
                // order.
                string derniere = p.ValeursActives.Last().Key;
                double depl = p.getDeplacement(derniere), a = CalculRecordon.AFinalCOZ;
                // The nine values fill columns 0 to 8; column 9 stays empty unless an estimate is
                // asked for.
                DataRow ligne = table.Rows.Add(p.NomPoint, tempsOuDate(p, p.getTempsDays(derniere), parDate), arrondi(depl * TraitementOptions.coeffDeplacement()), arrondi(asaoka * TraitementOptions.coeffDeplacement()),
                    arrondi(f * TraitementOptions.coeffDeplacement()), arrondi(a * TraitementOptions.coeffDeplacement()), arrondi(depl / a * 100), tempsOuDate(p, tempsConsolidation(degre), parDate), CalculRecordon.CVCOZ);
                if (estime)
                {
                    // The text is parsed with the current culture. In date mode days count from
                    // this point's first date; in time mode the value is converted from the chosen
                    // unit.
                    double jours = parDate ? (DateTime.Parse(dateOuTemps) - p.getDateMin()).TotalDays : double.Parse(dateOuTemps) * TraitementOptions.coeffTemps();
                    // deplRecordon reads the static fit, which belongs to this point because
                    // calculeRecordon ran at the top of the iteration.
                    ligne[9] = arrondi(deplRecordon(jours) * TraitementOptions.coeffDeplacement());
                    ligne[10] = arrondi(deplRecordon(jours) / a * 100);
                }
            }
            return table;
        }

        #endregion
    }
}
