/*
 * Exposes the shared static settings in Options to the forms, through check/is method pairs and
 * get/set method pairs, and converts stored quantities into the units the user picked. Every
 * instance reads and writes the same static fields, so a change made through one instance is seen
 * by all others and by the static conversion methods. The conversions and unit labels read the
 * current time and displacement units on each call. A value converted before a unit change
 * therefore keeps the old unit until it is converted again.
 */
using System;
using CDonnees;

namespace CMetier
{
    /// <summary>
    /// Lit et écrit les options statiques de CDonnees.Options pour les formulaires.
    /// Les temps sont gardés en jours et les déplacements en mètres : les conversions
    /// donnent les valeurs dans les unités choisies par l'utilisateur.
    /// </summary>
    public class TraitementOptions
    {
        #region Type de donnée, de temps, unités et décimales
        /// <summary>
        /// Each check method overwrites the single data-type field, so the three choices act like
        /// radio buttons: after one is called, the other two is methods return false.
        /// </summary>
        public void checkAltitude() { Options.typeDonnee = Options.type_donnee.altitude; }
        public void checkDeplacementPositif() { Options.typeDonnee = Options.type_donnee.deplacement_positif; }
        public void checkDeplacementNegatif() { Options.typeDonnee = Options.type_donnee.deplacement_negatif; }
        public bool isAltitudeChecked() { return Options.typeDonnee == Options.type_donnee.altitude; }
        public bool isDeplacementPositifChecked() { return Options.typeDonnee == Options.type_donnee.deplacement_positif; }
        public bool isDeplacementNegatifChecked() { return Options.typeDonnee == Options.type_donnee.deplacement_negatif; }

        /// <summary>
        /// ParDate and ParTemps are two values of one field, so at most one of isParDate and
        /// isParTemps is true.
        /// </summary>
        public void checkParDate() { Options.typeTemps = Options.type_temps.ParDate; }
        public void checkParTemps() { Options.typeTemps = Options.type_temps.ParTemps; }
        public bool isParDate() { return Options.typeTemps == Options.type_temps.ParDate; }
        public bool isParTemps() { return Options.typeTemps == Options.type_temps.ParTemps; }

        /// <summary>
        /// Changing the time unit changes the result of every later time, speed and inverse-speed
        /// conversion, and of every time label built afterwards.
        /// </summary>
        public void checkJours() { Options.uniteTemps = Options.unite_temps.jours; }
        public void checkSemaines() { Options.uniteTemps = Options.unite_temps.semaines; }
        public void checkMois() { Options.uniteTemps = Options.unite_temps.mois; }
        public void checkAnnees() { Options.uniteTemps = Options.unite_temps.annees; }
        public bool isJoursChecked() { return Options.uniteTemps == Options.unite_temps.jours; }
        public bool isSemainesChecked() { return Options.uniteTemps == Options.unite_temps.semaines; }
        public bool isMoisChecked() { return Options.uniteTemps == Options.unite_temps.mois; }
        public bool isAnneesChecked() { return Options.uniteTemps == Options.unite_temps.annees; }
        /// <summary>"jours", "semaines", "mois" ou "annees".</summary>
        public string getUniteTemps() { return Options.uniteTemps.ToString(); }

        /// <summary>
        /// The displacement unit feeds both coeffDeplacement and the labels, where its enum name is
        /// printed as is, for example [cm].
        /// </summary>
        public void checkM() { Options.uniteDeplacement = Options.unite_deplacement.m; }
        public void checkCM() { Options.uniteDeplacement = Options.unite_deplacement.cm; }
        public void checkMM() { Options.uniteDeplacement = Options.unite_deplacement.mm; }
        public bool isMChecked() { return Options.uniteDeplacement == Options.unite_deplacement.m; }
        public bool isCMChecked() { return Options.uniteDeplacement == Options.unite_deplacement.cm; }
        public bool isMMChecked() { return Options.uniteDeplacement == Options.unite_deplacement.mm; }
        /// <summary>"m", "cm" ou "mm".</summary>
        public string getUniteDepl() { return Options.uniteDeplacement.ToString(); }

        /// <summary>
        /// The number of decimals is stored exactly as given; no bounds are applied here.
        /// </summary>
        public int getNbDecimales() { return Options.nbDecimales; }
        public void setNbDecimales(int nbDecimales) { Options.nbDecimales = nbDecimales; }
        #endregion

        #region Filtre des dates
        /// <summary>
        /// Each choice replaces the previous one. dateMin and dateMax are stored apart from the
        /// filter, so switching filters leaves both bounds unchanged.
        /// </summary>
        public void checkAvant() { Options.filtreDate = Options.filtre_date.avant; }
        public void checkApres() { Options.filtreDate = Options.filtre_date.apres; }
        public void checkEntre() { Options.filtreDate = Options.filtre_date.entre; }
        public void checkToutes() { Options.filtreDate = Options.filtre_date.toutes; }
        public bool isAvantChecked() { return Options.filtreDate == Options.filtre_date.avant; }
        public bool isApresChecked() { return Options.filtreDate == Options.filtre_date.apres; }
        public bool isEntreChecked() { return Options.filtreDate == Options.filtre_date.entre; }

        public DateTime getDateMin() { return Options.dateMin; }
        public DateTime getDateMax() { return Options.dateMax; }
        public void setDateMin(DateTime date) { Options.dateMin = date; }
        public void setDateMax(DateTime date) { Options.dateMax = date; }
        #endregion

        #region Options Résumés déplacements ref.
        /// <summary>
        /// The check flags and the values below are separate fields: clearing a flag keeps its
        /// degree, time or date value in Options.
        /// </summary>
        public bool isDegreResumeRecordonChecked() { return Options.checkDegreResumeRecordon; }
        public bool isDegreResumeGlobalChecked() { return Options.checkDegreResumeGlobal; }
        public bool isDateTpsResumeRecordonChecked() { return Options.checkDateTpsResumeRecordon; }
        public bool isDateTpsResumeGlobalChecked() { return Options.checkDateTpsResumeGlobal; }
        public void setCheckDegreResumeRecordon(bool check) { Options.checkDegreResumeRecordon = check; }
        public void setCheckDegreResumeGlobal(bool check) { Options.checkDegreResumeGlobal = check; }
        public void setCheckDateTpsResumeRecordon(bool check) { Options.checkDateTpsResumeRecordon = check; }
        public void setCheckDateTpsResumeGlobal(bool check) { Options.checkDateTpsResumeGlobal = check; }

        /// <summary>
        /// These values are returned exactly as stored, with no unit conversion applied here.
        /// </summary>
        public double getDegreResumeRecordon() { return Options.degreResumeRecordon; }
        public double getDegreResumeGlobal() { return Options.degreResumeGlobal; }
        public double getTpsResumeRecordon() { return Options.tpsResumeRecordon; }
        public double getTpsResumeGlobal() { return Options.tpsResumeGlobal; }
        public DateTime getDateResumeRecordon() { return Options.dateResumeRecordon; }
        public DateTime getDateResumeGlobal() { return Options.dateResumeGlobal; }
        public void setDegreResumeRecordon(double degre) { Options.degreResumeRecordon = degre; }
        public void setDegreResumeGlobal(double degre) { Options.degreResumeGlobal = degre; }
        public void setTpsResumeRecordon(double tps) { Options.tpsResumeRecordon = tps; }
        public void setTpsResumeGlobal(double tps) { Options.tpsResumeGlobal = tps; }
        public void setDateResumeRecordon(DateTime date) { Options.dateResumeRecordon = date; }
        public void setDateResumeGlobal(DateTime date) { Options.dateResumeGlobal = date; }
        #endregion

        #region Conversions d'unités
        /// <summary>Nombre de jours dans une unité de temps choisie.</summary>
        internal static double coeffTemps()
        {
            // Any time unit not matched below, jours included, falls to the default branch and
            // gets the jours coefficient, so every unit gets a result.
            switch (Options.uniteTemps)
            {
                // A duration is divided by this coefficient and a speed is multiplied by it. With
                // a coefficient of 7, 14 days become 2 units, and 1 m/day becomes 7 m per unit.
                case Options.unite_temps.semaines: return Options.coeff_unite_temps.semaines;
                case Options.unite_temps.mois: return Options.coeff_unite_temps.mois;
                case Options.unite_temps.annees: return Options.coeff_unite_temps.annees;
                default: return Options.coeff_unite_temps.jours;
            }
        }

        /// <summary>Nombre d'unités de déplacement choisies dans un mètre.</summary>
        internal static double coeffDeplacement()
        {
            // The factor is how many chosen units make one metre: 1 for m and for any unmatched
            // value, 100 for cm, 1000 for mm. Example: 0.25 m times 100 gives 25 cm.
            switch (Options.uniteDeplacement)
            {
                // ConversionDeplacementInMetre divides by the same factor, so 25 cm goes back to
                // 0.25 m. A speed is multiplied by this factor and by the time coefficient; an
                // inverse speed is divided by both. Example: 0.002 m/day in mm gives 0.002 × 1000
                // = 2, before the time coefficient is applied.
                case Options.unite_deplacement.cm: return 100;
                case Options.unite_deplacement.mm: return 1000;
                default: return 1;
            }
        }

        /// <summary>Temps en jours vers l'unité de temps choisie.</summary>
        public static double ConversionTempsInUnit(double jours) { return jours / coeffTemps(); }
        /// <summary>Déplacement en mètres vers l'unité de déplacement choisie.</summary>
        public static double ConversionDeplacementInUnit(double metres) { return metres * coeffDeplacement(); }
        /// <summary>Déplacement saisi dans l'unité choisie vers les mètres.</summary>
        public static double ConversionDeplacementInMetre(double deplacement) { return deplacement / coeffDeplacement(); }
        /// <summary>Vitesse en m/jour vers l'unité de déplacement par unité de temps choisies.</summary>
        public static double ConversionVitesseInUnit(double vitesse) { return vitesse * coeffDeplacement() * coeffTemps(); }
        /// <summary>Temps / déplacement en jour/m vers l'unité de temps par unité de déplacement choisies.</summary>
        public static double ConversionInvVitesseInUnit(double invVitesse) { return invVitesse / coeffTemps() / coeffDeplacement(); }

        /// <summary>
        /// Short time-unit labels used in the bracketed strings. Its default branch gives j, the
        /// same fallback as coeffTemps, so a label agrees with the coefficient that was used.
        /// </summary>
        private static string abrevTemps()
        {
            switch (Options.uniteTemps)
            {
                case Options.unite_temps.semaines: return "sem";
                case Options.unite_temps.mois: return "mois";
                case Options.unite_temps.annees: return "an";
                default: return "j";
            }
        }

        /// <summary>
        /// Labels wrap the unit in square brackets; time uses the abbreviation, while displacement
        /// prints the enum name directly.
        /// </summary>
        public static string UnitTempsstr() { return "[" + abrevTemps() + "]"; }
        public static string UnitDeplacementstr() { return "[" + Options.uniteDeplacement + "]"; }
        /// <summary>
        /// Speed is displacement over time and inverse speed the reverse, for example [mm/sem] and
        /// [sem/mm] when millimetres and weeks are chosen. This matches the order of the factors in
        /// ConversionVitesseInUnit and ConversionInvVitesseInUnit.
        /// </summary>
        public static string UnitVitessestr() { return "[" + Options.uniteDeplacement + "/" + abrevTemps() + "]"; }
        public static string UnitInvVitessestr() { return "[" + abrevTemps() + "/" + Options.uniteDeplacement + "]"; }
        #endregion
    }
}
