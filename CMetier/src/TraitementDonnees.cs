/*
 * Connects the windows to the project data. It adds, moves, deletes and enables measurements of
 * named points, checks and sorts their times, and manages the remblai point and its grid. It
 * exchanges layer thickness and print options through DataTables, fills the cartouche, and opens
 * and saves the project. Lookups go through pt, which reads the point set of the current Donnees;
 * nouveauProjet and ouvrirProjet replace that Donnees and clear the Recordon cache. Times are kept
 * in days and displacements in metres, and coeffTemps() and coeffDeplacement() convert to and from
 * the units shown.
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
    /// Lien entre les fenêtres et les données : points, valeurs, remblai, tableaux d'options, cartouche et fichier projet.
    /// Les calculs (Asaoka, Recordon, ValleLix, alpha) et les résumés sont dans TraitementDonnees.Analyses.cs.
    /// </summary>
    public partial class TraitementDonnees
    {
        // Noms des colonnes des tableaux échangés avec les fenêtres
        public const string nomColonneNomPoint = "Repere";
        public const string nomColonneTemps = "Temps";
        public const string nomColonneValeurActiveCouche = "Lignes considérées";
        public const string nomColonneNomPointCouche = "Point de repère";
        public const string nomColonneEpaisseurCouche = "Epaisseur couche compressible\n[m]";
        public const string nomColonneNomPointImpression = "Point de repère";
        public const string nomColonneAsaokaImpression = "Asaoka";
        public const string nomColonneRecordonImpression = "Recordon";
        public const string nomColonneValleLixImpression = "ValleLix";
        public const string nomColonneAlphaImpression = "Alpha";
        public const string nomColonneValeurActiveRemblai = "Lignes considérées";
        public const string nomColonneDateRemblai = "Date";
        public const string nomColonneTempsRemblai = "Temps";
        public const string nomColonneValeurRemblai = "Hauteur de remblai [m]";

        /// <summary>
        /// Name given to the point created by creerRemblai; the remblai is found later by its flag,
        /// not by this name.
        /// </summary>
        private const string nomRemblai = "Remblai";

        private Donnees donnees;
        /// <summary>
        /// Logo path kept across projects: nouveauProjet and ouvrirProjet give it to each new
        /// cartouche.
        /// </summary>
        private string cheminLogoParDefaut = "";
        /// <summary>
        /// Error flags and positions accumulate over successive checks and are cleared only through
        /// their setters.
        /// </summary>
        private bool tempsNegatif, tempsDejaExistant, tempsAnterieur;
        private string positionErreur = "";

        public Donnees Donnees
        {
            get { return donnees; }
        }

        public TraitementDonnees()
        {
            // Field initializers have already run, so the first project gets the empty default
            // logo path.
            nouveauProjet();
        }

        #region Unités et arrondis

        private static bool parDate()
        {
            return Options.typeTemps == Options.type_temps.ParDate;
        }

        private static double arrondi(double valeur)
        {
            return Math.Round(valeur, Options.nbDecimales);
        }

        /// <summary>Texte d'une valeur : notation scientifique si elle est trop petite pour le nombre de décimales</summary>
        private static string formate(double valeur)
        {
            // With 3 decimals, 0.0004 is below 0.001 and would print as 0.000 in fixed notation,
            // so E notation with 3 decimals is used instead. Zero stays in fixed notation.
            bool petite = valeur != 0 && Math.Abs(valeur) < Math.Pow(0.1, Options.nbDecimales);
            return valeur.ToString((petite ? "E" : "F") + Options.nbDecimales);
        }

        public static double RoundUp(double valeur, int nbDecimales)
        {
            double puissance = Math.Pow(10, nbDecimales);
            // Example: 1.231 with 2 decimals gives ceil(123.1)/100 = 1.24, and RoundDown gives
            // 1.23.
            return Math.Ceiling(valeur * puissance) / puissance;
        }

        public static double RoundDown(double valeur, int nbDecimales)
        {
            double puissance = Math.Pow(10, nbDecimales);
            return Math.Floor(valeur * puissance) / puissance;
        }

        public static string getStringValeurAxe(double valeur)
        {
            return formate(valeur);
        }

        public static string getStringDeplacement(double valeur)
        {
            return formate(valeur) + " " + Options.uniteDeplacement;
        }

        public static string getStringVitesse(double valeur)
        {
            return formate(valeur) + " " + Options.uniteDeplacement + "/" + Options.uniteTemps;
        }

        public static string getStringHauteurRemblai(double valeur)
        {
            return formate(valeur) + " m";
        }

        /// <summary>
        /// Arrondit un intervalle d'axe à 1, 2 ou 5 fois une puissance de dix : la plus proche,
        /// ou la plus petite qui ne soit pas inférieure à la valeur si superieur est vrai.
        /// </summary>
        public double ArrondirPourGraph(double valeur, bool superieur = false)
        {
            // Zero, negative, NaN and infinite inputs all give 1.
            if (!(valeur > 0) || double.IsInfinity(valeur))
            {
                return 1;
            }
            // The mantissa lies in [1, 10). Example: 0.27 gives power 0.1 and mantissa 2.7, so the
            // nearest step is 2 (0.2) and the upper step 5 (0.5). A mantissa of 7.6 rounds to 10,
            // the next power.
            double puissance = Math.Pow(10, Math.Floor(Math.Log10(valeur)));
            double mantisse = valeur / puissance;
            double[] paliers = { 1, 2, 5, 10 };
            // The 1e-9 tolerance lets a mantissa just above a step through floating error, such as
            // 2.0000000001, keep that step. On equal distances the earlier, smaller step wins.
            double palier = superieur ? paliers.First(x => x >= mantisse - 1e-9) : paliers.OrderBy(x => Math.Abs(x - mantisse)).First();
            return palier * puissance;
        }

        #endregion

        #region Points et valeurs

        private Point pt(string nomPoint)
        {
            return donnees.Ensemble.Points[nomPoint];
        }

        /// <summary>Clé d'abscisse d'un temps en jours : la date en mode date, le temps dans l'unité choisie sinon</summary>
        private static object cle(Point p, double jours)
        {
            // The key type follows the current mode, DateTime or double, so keys built in
            // different modes must not share a dictionary.
            return parDate() ? (object)p.getDateMin().AddDays(jours) : jours / TraitementOptions.coeffTemps();
        }

        private static List<KeyValuePair<object, double>> serie(Point p, Func<string, double> valeur)
        {
            // Pairs follow the order of ValeursActives and may repeat a key.
            return p.ValeursActives.Select(v => new KeyValuePair<object, double>(cle(p, p.getTempsDays(v.Key)), valeur(v.Key))).ToList();
        }

        public List<string> recuperePointsExistants()
        {
            return donnees.Ensemble.getNomPoints();
        }

        /// <summary>Ajoute une mesure (déplacement saisi dans l'unité choisie) et retourne sa clé ; crée le point si besoin</summary>
        public string AjouterValeur(bool active, string nomPoint, DateTime date, double altitude, double deplacement)
        {
            if (!donnees.Ensemble.Points.ContainsKey(nomPoint))
            {
                donnees.Ensemble.addPoint(new Point(nomPoint));
            }
            Point p = pt(nomPoint);
            // The time counts days from the first stored measure, so the first measure gets 0 and
            // an earlier date gives a negative time, which verifieEtTrie reports. The entered
            // displacement is divided by coeffDeplacement() to store metres.
            double temps = p.nbValeurs > 0 ? (date - p.Valeurs.Values.First().Date).TotalDays : 0;
            return p.AddValeur(active, date, temps, deplacement / TraitementOptions.coeffDeplacement(), altitude);
        }

        /// <summary>Déplace la valeur de clé cle du point ancienNom vers le point nouveauNom</summary>
        public void ChangePointValeur(string nouveauNom, string ancienNom, string cle)
        {
            // Read before removal because SupprimeValeur may delete the old point once it is
            // empty; the same Valeur object then goes to the new point.
            Valeur valeur = pt(ancienNom).Valeurs[cle];
            SupprimeValeur(ancienNom, cle);
            if (!donnees.Ensemble.Points.ContainsKey(nouveauNom))
            {
                donnees.Ensemble.addPoint(new Point(nouveauNom));
            }
            pt(nouveauNom).AddValeur(valeur);
        }

        /// <summary>Supprime la valeur de clé cle, et le point s'il n'a plus de valeur</summary>
        public void SupprimeValeur(string nomPoint, string cle)
        {
            pt(nomPoint).Valeurs.Remove(cle);
            if (pt(nomPoint).nbValeurs == 0)
            {
                supprimePoint(nomPoint);
            }
        }

        public void supprimePoint(string nomPoint)
        {
            donnees.Ensemble.Points.Remove(nomPoint);
        }

        /// <summary>Les points sélectionnés deviennent les points actifs (le remblai n'en fait jamais partie)</summary>
        public void actualisePointsActifs(List<string> pointsSelectionnes)
        {
            foreach (Point p in donnees.Ensemble.Points.Values)
            {
                // majValeursActives runs after the flag changes so each point's active list
                // matches its new state.
                p.isActif = pointsSelectionnes.Contains(p.NomPoint) && !p.isRemblai();
                p.majValeursActives();
            }
        }

        /// <summary>Relève les erreurs de temps de chaque point dans l'ordre de saisie, puis trie ses valeurs</summary>
        public void triChronologique()
        {
            // Sorting can change the order and times the fit used, so the Recordon cache is
            // cleared.
            pointRecordon = null;
            foreach (Point p in donnees.Ensemble.Points.Values)
            {
                verifieEtTrie(p);
            }
        }

        private void verifieEtTrie(Point p)
        {
            List<Valeur> valeurs = p.Valeurs.Values.ToList();
            // In date mode times are days from the first value in stored order, which may not be
            // the earliest date, so an earlier date shows as negative.
            Func<Valeur, double> temps = v => parDate() ? (v.Date - valeurs[0].Date).TotalDays : v.Temps;
            for (int i = 0; i < valeurs.Count; i++)
            {
                double t = temps(valeurs[i]);
                // une position déjà relevée (saisie en plusieurs cellules) n'est donnée qu'une fois
                string position = "Point de repère " + p.NomPoint + " : " + (parDate() ? valeurs[i].Date.ToShortDateString() : (valeurs[i].Temps / TraitementOptions.coeffTemps()).ToString()) + "\r\n";
                if (positionErreur.Contains(position))
                {
                    position = "";
                }
                // The checks exclude each other, in this order: negative, equal to an earlier
                // entry, before the previous entry. Times 0, 10, 10 flag a repeat; 0, 10, 5 flag
                // an earlier time. Sorting comes afterwards, so the checks see the order of entry.
                if (t < 0)
                {
                    tempsNegatif = true;
                    positionErreur += position;
                }
                else if (valeurs.Take(i).Any(v => temps(v) == t))
                {
                    tempsDejaExistant = true;
                    positionErreur += position;
                }
                else if (i > 0 && t < temps(valeurs[i - 1]))
                {
                    tempsAnterieur = true;
                    positionErreur += position;
                }
            }
            trie(p);
        }

        private void trie(Point p)
        {
            if (parDate())
            {
                p.triChronologiqueValeursDate();
            }
            else
            {
                p.triChronologiqueValeursTemps();
            }
        }

        public bool isTempsNegatif() { return tempsNegatif; }
        public void setTempsNegatif(bool valeur) { tempsNegatif = valeur; }
        public bool isTempsDejaExistant() { return tempsDejaExistant; }
        public void setTempsDejaExistant(bool valeur) { tempsDejaExistant = valeur; }
        public bool isTempsAnterieur() { return tempsAnterieur; }
        public void setTempsAnterieur(bool valeur) { tempsAnterieur = valeur; }
        public string getPositionErreur() { return positionErreur; }
        public void setPositionErreur(string position) { positionErreur = position; }

        public bool isPointPertinent(string nomPoint)
        {
            // A point counts only with at least two active measures; an unknown name gives false
            // rather than an error.
            return donnees.Ensemble.Points.ContainsKey(nomPoint) && pt(nomPoint).ValeursActives.Count > 1;
        }

        public List<KeyValuePair<object, double>> getVitesse(string nomPoint)
        {
            Point p = pt(nomPoint);
            return serie(p, p.getVitesseDeplacementDays);
        }

        public List<KeyValuePair<object, double>> getDeplacement(string nomPoint)
        {
            Point p = pt(nomPoint);
            return serie(p, p.getDeplacement);
        }

        public List<KeyValuePair<object, double>> getAltitude(string nomPoint)
        {
            Point p = pt(nomPoint);
            return serie(p, k => p.Valeurs[k].Altitude);
        }

        public List<KeyValuePair<object, double>> getValeur(string nomPoint)
        {
            Point p = pt(nomPoint);
            return serie(p, k => p.Valeurs[k].getValeur());
        }

        public Dictionary<object, double> GetActivePoints(string nomPoint)
        {
            Dictionary<object, double> points = new Dictionary<object, double>();
            foreach (KeyValuePair<object, double> paire in getDeplacement(nomPoint))
            {
                // A repeated key keeps its last value.
                points[paire.Key] = paire.Value;
            }
            return points;
        }

        public int getNbValsActives(string nomPoint) { return pt(nomPoint).ValeursActives.Count; }
        public DateTime getDateMin(string nomPoint) { return pt(nomPoint).getDateMin(); }
        public DateTime getDateMax(string nomPoint) { return pt(nomPoint).getDateMax(); }
        public double getVitesseMin(string nomPoint) { return pt(nomPoint).getVitesseMin(); }
        public double getVitesseMax(string nomPoint) { return pt(nomPoint).getVitesseMax(); }
        public double getDeplAbsMax(string nomPoint) { return pt(nomPoint).getDeplAbsMax(); }

        public void getAltMinMax(string nomPoint, out double min, out double max)
        {
            min = pt(nomPoint).getAltitudeMin();
            max = pt(nomPoint).getAltitudeMax();
        }

        /// <summary>Temps (dans l'unité choisie) de la première valeur active</summary>
        public double getTempsMin(string nomPoint)
        {
            Point p = pt(nomPoint);
            // Needs at least one active measure, since Min on an empty sequence throws.
            return p.ValeursActives.Min(v => p.getTempsDays(v.Key)) / TraitementOptions.coeffTemps();
        }

        private double getTempsMax(string nomPoint)
        {
            Point p = pt(nomPoint);
            return p.ValeursActives.Max(v => p.getTempsDays(v.Key)) / TraitementOptions.coeffTemps();
        }

        public double getEchelleAdapteeTps(string nomPoint)
        {
            // Takes a tenth of the time span, rounded to 1, 2 or 5 × 10^n, and a zero span gives
            // 1. Example: times 0 to 37 give 3.7, hence a step of 5, and getTempsMaxArrondi gives
            // ceil(37/5) × 5 = 40.
            return ArrondirPourGraph((getTempsMax(nomPoint) - getTempsMin(nomPoint)) / 10);
        }

        public double getTempsMaxArrondi(string nomPoint)
        {
            double echelle = getEchelleAdapteeTps(nomPoint);
            return Math.Ceiling(getTempsMax(nomPoint) / echelle) * echelle;
        }

        #endregion

        #region Remblai

        private Point remblai()
        {
            return donnees.Ensemble.Points.Values.FirstOrDefault(p => p.isRemblai());
        }

        public bool isRemblai()
        {
            return remblai() != null;
        }

        /// <summary>Crée le remblai puis lui donne une mesure à chaque temps déjà saisi</summary>
        public void creerRemblai()
        {
            if (!isRemblai())
            {
                donnees.Ensemble.addPoint(new Point(nomRemblai, true));
            }
            completeRemblai();
        }

        /// <summary>
        /// Ajoute au remblai une mesure de hauteur nulle pour chaque temps des points qu'il n'a pas encore, à sa place
        /// dans l'ordre chronologique (ce n'est pas une saisie : elle n'est pas une erreur de temps)
        /// </summary>
        public void completeRemblai()
        {
            Point r = remblai();
            // Takes every value of the other points, active or not, and skips those
            // isValeurExistante finds already in the remblai. The remblai must exist, as
            // creerRemblai ensures.
            foreach (Valeur v in donnees.Ensemble.Points.Values.Where(p => !p.isRemblai()).SelectMany(p => p.Valeurs.Values).ToList())
            {
                if (!r.isValeurExistante(v))
                {
                    r.AddValeur(true, v.Date, v.Temps, 0, 0);
                }
            }
            trie(r);
        }

        private Valeur trouveValeur(Point p, double temps, DateTime date)
        {
            // temps arrives in the chosen unit and is converted to days. Dates must match exactly,
            // while times match within a relative tolerance: temps 2 with coeffTemps() 7 matches a
            // stored 14.000001 days. Returns the first match, or null.
            return p.Valeurs.Values.FirstOrDefault(v => parDate() ? v.Date == date : Math.Abs(v.Temps - temps * TraitementOptions.coeffTemps()) < 1e-6 * (1 + Math.Abs(v.Temps)));
        }

        public void changeEtatValeur(string nomPoint, DateTime date, double temps, bool active)
        {
            Valeur v = trouveValeur(pt(nomPoint), temps, date);
            if (v != null)
            {
                v.IsActive = active;
            }
        }

        public void supprimeValeur(string nomPoint, double temps, DateTime date)
        {
            Point p = pt(nomPoint);
            Valeur valeur = trouveValeur(p, temps, date);
            // References are compared. When no value was found, no entry matches and the default
            // null key skips the removal.
            string cle = p.Valeurs.FirstOrDefault(kv => kv.Value == valeur).Key;
            if (cle != null)
            {
                p.Valeurs.Remove(cle);
            }
        }

        /// <summary>Mesures du remblai : active, date, temps (unité choisie) et hauteur, en texte comme dans la grille</summary>
        public DataTable recupereDataTableRemblai()
        {
            DataTable table = new DataTable("Remblai");
            table.Columns.Add(nomColonneValeurActiveRemblai, typeof(bool));
            table.Columns.Add(nomColonneDateRemblai, typeof(DateTime));
            table.Columns.Add(nomColonneTempsRemblai, typeof(string));
            table.Columns.Add(nomColonneValeurRemblai, typeof(string));
            Point r = remblai();
            if (r != null)
            {
                // Checking here also sorts the remblai and can raise the time error flags.
                verifieEtTrie(r);
                foreach (KeyValuePair<string, Valeur> v in r.Valeurs)
                {
                    double temps = parDate() ? r.getTempsDays(v.Key) : v.Value.Temps;
                    // Time and height are sent as text formatted with the current culture.
                    table.Rows.Add(v.Value.IsActive, v.Value.Date, (temps / TraitementOptions.coeffTemps()).ToString(), v.Value.getValeur().ToString());
                }
            }
            return table;
        }

        /// <summary>
        /// Enregistre une ligne de la grille du remblai : ajout, ou modification de la valeur décrite par ancienneLigne.
        /// En mode date, un temps saisi (colonne 2) donne la date, sinon la date donne le temps.
        /// Retourne faux si une autre mesure a déjà ce temps (ou cette date).
        /// </summary>
        public bool sauvegardeValeurRemblai(bool ajout, DataRow ancienneLigne, int colonne, bool active, DateTime date, double temps, double hauteur)
        {
            Point r = remblai();
            Valeur premiere = r.Valeurs.Values.FirstOrDefault();
            double jours = temps * TraitementOptions.coeffTemps();
            // This applies only in date mode with an existing first measure. An edited time column
            // (index 2) sets the date from the first date, so 3 with coeffTemps() 7 gives first
            // date + 21 days; any other column sets the time from the date. In time mode the
            // entered time is kept, in days.
            if (parDate() && premiere != null)
            {
                if (colonne == 2)
                {
                    date = premiere.Date.AddDays(jours);
                }
                else
                {
                    jours = (date - premiere.Date).TotalDays;
                }
            }
            // The old row holds the time in the chosen unit and the date, which trouveValeur
            // matches; an unmatched row falls back to adding.
            Valeur ancienne = ajout ? null : trouveValeur(r, Convert.ToDouble(ancienneLigne[2]), Convert.ToDateTime(ancienneLigne[1]));
            Valeur nouvelle = new Valeur(active, date, jours, hauteur, 0);
            // The edited value is excluded, so saving it with an unchanged time is no conflict;
            // isSameTps compares exactly.
            if (r.Valeurs.Values.Any(v => v != ancienne && v.isSameTps(nouvelle)))
            {
                return false;
            }
            if (ancienne == null)
            {
                r.AddValeur(nouvelle);
            }
            else
            {
                // The existing object is changed in place, with the height going to the altitude
                // that getValeur reads.
                ancienne.IsActive = active;
                ancienne.Date = date;
                ancienne.Temps = jours;
                ancienne.Altitude = hauteur;
            }
            return true;
        }

        public List<KeyValuePair<double, double>> getHauteurRemblaiTps()
        {
            Point r = remblai();
            // Needs the remblai; gives the time in the chosen unit and the height through
            // getValeur.
            return r.ValeursActives.Select(v => new KeyValuePair<double, double>((parDate() ? r.getTempsDays(v.Key) : v.Value.Temps) / TraitementOptions.coeffTemps(), v.Value.getValeur())).ToList();
        }

        public double getHauteurMaxRemblai()
        {
            // Gives 0 when the remblai has no active measure, but the remblai must exist.
            return remblai().ValeursActives.Select(v => v.Value.getValeur()).DefaultIfEmpty(0).Max();
        }

        #endregion

        #region Couche compressible et options d'impression

        public bool isCoucheRenseignee()
        {
            return donnees.Ensemble.isCoucheRenseignee();
        }

        public bool isCoucheRenseignee(string nomPoint)
        {
            // A thickness of 0 means the layer is not given.
            return pt(nomPoint).EpCoucheCompressible != 0;
        }

        /// <summary>Une ligne par point de repère : couche considérée, nom, épaisseur en texte</summary>
        public DataTable recupereDataTableCouche()
        {
            DataTable table = new DataTable("Epaisseur couche compressible");
            table.Columns.Add(nomColonneValeurActiveCouche, typeof(bool));
            table.Columns.Add(nomColonneNomPointCouche, typeof(string));
            table.Columns.Add(nomColonneEpaisseurCouche, typeof(string));
            foreach (Point p in donnees.Ensemble.Points.Values.Where(p => !p.isRemblai()))
            {
                table.Rows.Add(p.EpCoucheCompressible != 0, p.NomPoint, p.EpCoucheCompressible.ToString());
            }
            return table;
        }

        public void majDonneesApresModifCouche(DataTable table)
        {
            // The Recordon cache is cleared so the next request refits.
            pointRecordon = null;
            foreach (DataRow ligne in table.Rows)
            {
                if (donnees.Ensemble.Points.ContainsKey(ligne[1].ToString()))
                {
                    // An unchecked row resets the thickness to 0, and rows naming points no longer
                    // in the set are skipped. The text is parsed with the current culture.
                    pt(ligne[1].ToString()).EpCoucheCompressible = Convert.ToBoolean(ligne[0]) ? Convert.ToDouble(ligne[2]) : 0;
                }
            }
        }

        /// <summary>Une ligne par point actif : nom et graphiques à imprimer</summary>
        public DataTable recupereDataTableImpression()
        {
            DataTable table = new DataTable("Options d'impression");
            table.Columns.Add(nomColonneNomPointImpression, typeof(string));
            table.Columns.Add(nomColonneAsaokaImpression, typeof(bool));
            table.Columns.Add(nomColonneRecordonImpression, typeof(bool));
            table.Columns.Add(nomColonneValleLixImpression, typeof(bool));
            table.Columns.Add(nomColonneAlphaImpression, typeof(bool));
            foreach (Point p in donnees.Ensemble.Points.Values.Where(p => p.isActif))
            {
                table.Rows.Add(p.NomPoint, p.ImprimeAsaoka, p.ImprimeRecordon, p.ImprimeValleLix, p.ImprimeAlpha);
            }
            return table;
        }

        public void majDonneesApresModifOptionsImpression(DataTable table)
        {
            foreach (DataRow ligne in table.Rows)
            {
                Point p = pt(ligne[nomColonneNomPointImpression].ToString());
                // The cells must hold booleans and each name must be a known point.
                p.ImprimeAsaoka = (bool)ligne[nomColonneAsaokaImpression];
                p.ImprimeRecordon = (bool)ligne[nomColonneRecordonImpression];
                p.ImprimeValleLix = (bool)ligne[nomColonneValleLixImpression];
                p.ImprimeAlpha = (bool)ligne[nomColonneAlphaImpression];
            }
        }

        #endregion

        #region Cartouche

        public string getTitreCartouche() { return donnees.Cartouche.getTitre(); }
        public string getReferenceCartouche() { return donnees.Cartouche.getReference(); }
        public string getSignatureCartouche() { return donnees.Cartouche.getSignature(); }
        public string getTypeFigureCartouche() { return donnees.Cartouche.getTypeFigure(); }
        public string getNumFigureCartouche() { return donnees.Cartouche.getNumFigure(); }
        public string getCheminLogoCartouche() { return donnees.Cartouche.getCheminLogo(); }

        /// <summary>Les trois lignes de commentaires (un fichier relu ne garde que "\n" entre elles)</summary>
        public List<string> getCommentairesCartouche()
        {
            // Both separators are accepted. Fewer than three lines are padded with empty strings,
            // and extra lines are kept.
            List<string> lignes = donnees.Cartouche.getCommentaires().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
            while (lignes.Count < 3)
            {
                lignes.Add("");
            }
            return lignes;
        }

        /// <summary>Logo par défaut, repris par le cartouche courant et par ceux des nouveaux projets</summary>
        public void setCheminLogoCartouche(string cheminLogo)
        {
            cheminLogoParDefaut = cheminLogo;
            // The current cartouche and later new projects both take this logo.
            donnees.setCartoucheLogo(cheminLogo);
        }

        public void remplirCartouche(string titre, string reference, string signature, string typeFigure, string numFigure, string commentaires, string cheminLogo)
        {
            donnees.Cartouche = new Cartouche(titre, reference, signature, typeFigure, numFigure, commentaires, cheminLogo);
        }

        #endregion

        #region Fichier projet

        public void nouveauProjet()
        {
            donnees = new Donnees();
            // Options is static and is not reset here.
            donnees.setCartoucheLogo(cheminLogoParDefaut);
            pointRecordon = null;
        }

        public string getFilename()
        {
            return donnees.getFilenameEnregistrement();
        }

        public void enregistrerProjet(string versionLogiciel)
        {
            OuvrirSauvegarderFichier.enregistrerProjet(donnees, donnees.getFilenameEnregistrement(), versionLogiciel);
        }

        public void enregistrerProjet(string filename, string versionLogiciel)
        {
            // The new name is stored first, so it is also used by later saves that give no name.
            donnees.setFilenameEnregistrement(filename);
            enregistrerProjet(versionLogiciel);
        }

        /// <summary>Remplace le projet par celui du fichier : points, cartouche et options (champs de même nom dans CDonnees.Options)</summary>
        public void ouvrirProjet(string filename, string versionLogiciel)
        {
            Ensemble ensemble;
            Dictionary<string, string> cartouche, options;
            // The file is read before the current project is replaced, so a read that throws
            // leaves that project in place.
            OuvrirSauvegarderFichier.ouvrirProjet(filename, versionLogiciel, out ensemble, out cartouche, out options);
            nouveauProjet();
            donnees.Ensemble = ensemble;
            donnees.setFilenameEnregistrement(filename);
            Func<string, string, string> lit = (cle, defaut) => cartouche.ContainsKey(cle) ? cartouche[cle] : defaut;
            string logo = lit("CheminLogo", "");
            // Missing entries take defaults, and an empty logo path falls back to the default
            // logo.
            remplirCartouche(lit("Titre", "Sans titre"), lit("Reference", ""), lit("Signature", ""), lit("TypeFigure", "FIGURE"), lit("NumFigure", ""),
                lit("Commentaires", "\r\n\r\n"), logo.Length > 0 ? logo : cheminLogoParDefaut);
            foreach (KeyValuePair<string, string> option in options)
            {
                // Keys are matched to public fields of Options by lowering the first letter, so
                // NbDecimales gives nbDecimales. Unknown keys are ignored, enums are parsed by
                // name, and other types are converted with the current culture.
                System.Reflection.FieldInfo champ = typeof(Options).GetField(char.ToLower(option.Key[0]) + option.Key.Substring(1));
                if (champ != null)
                {
                    champ.SetValue(null, champ.FieldType.IsEnum ? Enum.Parse(champ.FieldType, option.Value) : Convert.ChangeType(option.Value, champ.FieldType));
                }
            }
            foreach (Point p in ensemble.Points.Values)
            {
                // Active lists are rebuilt from the loaded flags.
                p.majValeursActives();
            }
        }

        #endregion
    }
}
