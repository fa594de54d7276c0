/*
 * Sets up the program's window for analysing repeated levelling results and resets it for a new
 * layer. The constructor builds the controls and hooks the preview toolbars' Print button. It then
 * creates the static traitement object that holds the data and hands it a default logo path kept
 * in the user's application data. nouveau renews the point lists and resets the options, check
 * list box, grid and spin boxes. It then either runs the title-block and data-format dialogs or
 * only retitles the window from the project file name. RemplirDonneesList refills the data grid
 * with the selected points' values after traitement sorts them chronologically, writing a time
 * back into each value as it goes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Linq;
using CDonnees;
using System.Drawing.Printing;
using System.IO;

namespace CVue
{    
    /// <summary>
    /// Programme d'analyse des résultats de nivellements répétés
    /// </summary>
    [Guid("F0C61928-6AD4-4C4A-AE14-CE3FD711CF6C")]
    public partial class GeoDepl : Form
    {        
        /// <summary>
        /// Traitement des données
        /// </summary>
        public static CMetier.TraitementDonnees traitement;

        /// <summary>
        /// Dossier et fichier où le chemin du logo par défaut du cartouche est gardé d'un lancement
        /// à l'autre (le dossier finit par un séparateur : les deux sont concaténés tels quels)
        /// </summary>
        public static readonly string cheminEnregistrement = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GeoDepl") + Path.DirectorySeparatorChar;
        /// <summary>
        /// Read only in the constructor. The file's whole text, with any trailing CR and LF
        /// removed, is passed to traitement as the logo path, so a path saved with a final newline
        /// still works.
        /// </summary>
        public static readonly string nomFichier = "logoParDefaut.txt";

        /// <summary>
        /// Couleurs des graphiques : point en surbrillance, courbe alpha, mesures de ValleLix
        /// </summary>
        public static readonly Color colorSelecPoints = Color.Red;
        public static readonly Color colorLigneAlpha = Color.Teal;
        public static readonly Color colorPointsValleLix = Color.DarkOrange;

        /// <summary>
        /// Titre de l'axe des ordonnées des graphiques alpha (voir CalculAlpha)
        /// </summary>
        public static readonly string equationAlpha = "α = S / (H × log(Ti / T0))";

        /// <summary>
        /// Dates min et max pour les graphiques
        /// </summary>
        CMetier.TraitementOptions options = new CMetier.TraitementOptions();
        private GestionPrintPage gestionPrintPage;

        private List<string> pointsDisponibles;
        private List<string> pointsSelectionnes;

        private System.Data.DataTable sauvegardeTable;

        private bool premierEnregistrement = true;
        private bool exit = false;
        private bool keyCtrlActive = false;
        private bool keyMajActive = false;
        private System.Windows.Forms.DataGridViewRow ligneAsupprimer;
        private bool remplissageDgv;
        private bool remplissageData;
        private bool asaokaClick = false;
        private bool asaokaZoomClick = false;
        private bool valleLixClick = false;
        private string pOldNom = "";
        /// <summary>
        /// Lowered by reinitialiseListBox while it unchecks the items itself, and raised again once
        /// it is done.
        /// </summary>
        private bool gereEvenementCheckedListBox = true;
        private decimal exValNudTps = (decimal)1;
        private bool majGraphiquesEnCours = false;
        private bool changementChoixPointEnCours = false;
        private Dictionary<double, double> dXYptsDegreRecordon = new Dictionary<double, double>();
        private int numPage = 1;
        private int numPageDep = 1;
        private int numPoint = 1;
        private int nbPoints = 1;
        private int numPointImpression = 1;
        private int coeffZoomAsaoka = 1;
        private double ZoomAsaokaIntervalX;
        private double ZoomAsaokaIntervalY;
        private Point pClickAsaoka;
        private Point pLastAsaoka;
        private Point pClickValleLix;
        private Point pLastValleLix;
        private Point p1Zoom;
        private Point p2Zoom;
        private Point pClickZoomAsaoka;
        private List<Chart> chartsDeplTps = new List<Chart>();
        private List<Chart> chartsVitesse = new List<Chart>();
        private List<Chart> chartsAsaoka = new List<Chart>();
        private List<Chart> chartsValleLix = new List<Chart>();
        private List<Chart> charts2ValleLix = new List<Chart>();
        private List<Chart> chartsRecordon = new List<Chart>();
        private List<Chart> chartsAlpha = new List<Chart>();
        private List<Chart> chartsAlphaTous = new List<Chart>();
        private List<Dictionary<double, double>> degresRecordonTous = new List<Dictionary<double, double>>();
        private List<double> tpsFiabiliteTous = new List<double>();
        private List<object> tFinRecordonTous = new List<object>();
        private List<double> valInterAsaokaTous = new List<double>();
        private List<System.Data.DataTable> tablesRecordon = new List<System.Data.DataTable>();
        private double tpsFiabilite = 0;
        private DateTime dateMinPoint;
        private string DateFin = "";
        private object tFinRecordon;
        private double valInterAsaoka;
        private double fValleLix;
        private bool coucheCompressibleRenseignee = false;
        private System.Windows.Forms.DataVisualization.Charting.Series exSerieSelectAlphaTous;
        private decimal maxNbValAsaokaDeb;
        private int apercu;
        int iPrint;

        private System.Data.DataTable tableRecordon;
        private System.Data.DataTable tableGlobal;

        private const string ColumnNameActive = "Active";
        private const string ColumnNameRepere = "Repere";
        private const string ColumnNameDate = "Date";
        private const string ColumnNameTemps = "Temps";
        private const string ColumnNameAltitude = "Altitude";
        private const string ColumnNameDeplacement = "Deplacement";
        private const string ColumnNameVitesse = "Vitesse";

        private ProtectionHLname.TYPE_LICENCE Type;
        private string filenameOpen;
        private bool isInterneModif;
        private bool automaticModifications;
        private string keyID = "";

        /// <summary>
        /// Constructeur
        /// </summary>
        public GeoDepl(string filename)
        {
            // Must come first: it creates preview and the other controls that the next lines and
            // the other methods use.
            InitializeComponent();
            // Le bouton Imprimer de l'aperçu de Mono (sa barre ToolBar) n'imprime rien : il imprime ici le document, comme sous .NET
            foreach (ToolBar barre in preview.Controls.OfType<ToolBar>())
                barre.ButtonClick += (s, ev) => { if (ev.Button.ToolTipText == "Print") preview.Document.Print(); };
            filenameOpen = filename;
            // traitement is static, so each new GeoDepl replaces the processing object for all
            // code that reads GeoDepl.traitement. It must exist before the logo path below is
            // handed to it.
            traitement = new CMetier.TraitementDonnees();

            // Charge le logo cartouche par défaut s'il existe
            try
            {
                // A missing file or folder throws FileNotFoundException or
                // DirectoryNotFoundException, both IOException, so a first run just has no default
                // logo. Other exceptions, such as denied access, are not caught here and leave the
                // constructor. Example: the text "logo.png\r\n" gives the path "logo.png".
                string cheminLogoFichier = System.IO.File.ReadAllText(cheminEnregistrement + nomFichier).TrimEnd('\r', '\n');
                traitement.setCheminLogoCartouche(cheminLogoFichier);
            }
            catch (System.IO.IOException ex)
            {
                Console.WriteLine("Exception normale si première sauvegarde du logo par défaut, déjà signalée à l'utilisateur :\n" + ex);
            }
        }

        /// <summary>
        /// Réinitialise les données pour une nouvelle couche
        /// </summary>
        /// <param name="avecFenetres">Vrai pour la création d'une couche par l'utilisateur</param>
        private void nouveau(bool avecFenetres)
        {
            // Fresh lists are made before reinitialiseListBox clears pointsSelectionnes, so that
            // call never finds it null, even the first time nouveau runs.
            pointsDisponibles = new List<string>();
            pointsSelectionnes = new List<string>();

            tabEnsemble.SelectedTab = tabDonnees;
            options.setDateMin(DateTime.Now);
            options.setDateMax(DateTime.Now);
            options.checkToutes();
            reinitialiseOptions();
            reinitialiseListBox();
            remplirListBox();
            RemplirDataGridView();

            nudPasTemps.Value = 1;
            // The order is Minimum, then Maximum, then Value. A NumericUpDown throws when Value is
            // set outside its range, and lowering Maximum below the current Value pulls Value down
            // with it. So this order reaches 1 from any earlier range without an exception.
            nudNbPtsAsaoka.Minimum = 1;
            nudNbPtsAsaoka.Maximum = 1;
            nudNbPtsAsaoka.Value = 1;

            // True when the user creates a layer: the title-block and data-format dialogs run and
            // then retitle the window. False skips those dialogs and only retitles the window from
            // the file name traitement holds.
            if (avecFenetres)
            {
                fenetresNouveau();
            }
            else
            {
                // The title takes the text after the last backslash and before its first dot. A
                // path ending in \Digue.v2.geo gives "GeoDepl - Digue - " followed by the
                // title-block title. A name with no backslash is taken whole.
                string[] t = traitement.getFilename().Split('\\');
                string[] s = t[t.Length - 1].Split('.');
                this.Text = "GeoDepl - " + s[0] + " - " + traitement.getTitreCartouche();
            }
        }

        /// <summary>
        /// Réinitialise la fenêtre en créant une nouvelle fenêtre cartouche et la fenêtre d'option de format des données
        /// </summary>
        private void fenetresNouveau()
        {
            FormCartouche cartouche = new FormCartouche();
            // ShowDialog blocks until the title-block window closes, so the window title built
            // next reads the title-block title as that window left it.
            cartouche.ShowDialog();
            string[] t = traitement.getFilename().Split('\\');
            string[] s = t[t.Length - 1].Split('.');
            this.Text = "GeoDepl - " + s[0] + " - " + traitement.getTitreCartouche();
            OptionsDonnees optionsDonnees = new OptionsDonnees();
            // The data-format dialog is disposed as soon as it closes. The grid, the unit labels
            // and the Recordon time-unit label are set up only after it has returned, so they read
            // the options it left.
            optionsDonnees.ShowDialog();
            optionsDonnees.Dispose();
            InitialiserDonneesGrid();
            InitialiserLabelUnit();
            lblUniteTempsRecordon.Text = options.getUniteTemps();
        }

        /// <summary>
        /// Réinitialiser toutes les valeurs des options à leurs valeurs par défaut
        /// </summary>
        private void reinitialiseOptions()
        {
            // The Recordon and Global summaries get the same defaults: check boxes off, degree 99,
            // time 0 and the date set to now.
            options.setCheckDateTpsResumeRecordon(false);
            options.setCheckDateTpsResumeGlobal(false);
            options.setCheckDegreResumeRecordon(false);
            options.setCheckDegreResumeGlobal(false);
            options.setDegreResumeRecordon(99);
            options.setDegreResumeGlobal(99);
            options.setTpsResumeRecordon(0);
            options.setTpsResumeGlobal(0);
            options.setDateResumeRecordon(DateTime.Now);
            options.setDateResumeGlobal(DateTime.Now);
        }
        
        /// <summary>
        /// Réinitialise les listes de points de la check list box
        /// </summary>
        private void reinitialiseListBox()
        {
            // Réinitialisation du tableau des points sélectionnés
            pointsSelectionnes.Clear();

            // Désactive les évènements de la check list box le temps de forcer la mise à jour
            // Ne cherche pas à mettre à jour les points sélectionnés
            gereEvenementCheckedListBox = false;

            // Réinitialisation de la liste des points à cocher
            foreach (int i in chkPointsDisponibles.CheckedIndices.Cast<int>().ToList())
            {
                // The indices are copied with ToList before any item is unchecked, since each
                // unchecking removes an index from the live CheckedIndices collection.
                chkPointsDisponibles.SetItemCheckState(i, CheckState.Unchecked);
            }

            // Active à nouveau la gestion des évènements de la check list box
            gereEvenementCheckedListBox = true;
        }

        /// <summary>
        /// Remplit la check list box avec les points existants, triés
        /// </summary>
        private void remplirListBox()
        {
            try
            {
                // If recuperePointsExistants throws, pointsDisponibles stays this empty list,
                // UpdateListChecked is skipped and the user sees a warning instead. Any exception
                // type is caught.
                pointsDisponibles = new List<string>();
                pointsDisponibles = traitement.recuperePointsExistants();
                UpdateListChecked();
            }
            catch (Exception ex)
            {
                Console.WriteLine("What : " + ex);
                MessageBox.Show("Les points existants n'ont pas pu être lus :\n" + ex.Message, "Erreur de lecture", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Met à jour les menus et le bouton du remblai selon son existence
        /// </summary>
        private void majRemblai()
        {
            // With an embankment, creation is disabled and display/modify and delete are enabled.
            // Without one it is the reverse, and the button text switches between the two actions.
            if (traitement.isRemblai())
            {
                mnuOptionsRemblaiCreer.Enabled = false;
                mnuOptionsRemblaiAfficherModifier.Enabled = true;
                mnuOptionsRemblaiSupprimer.Enabled = true;
                btnRemblai.Text = "Affichier/modifier le remblai";
            }
            else
            {
                mnuOptionsRemblaiCreer.Enabled = true;
                mnuOptionsRemblaiAfficherModifier.Enabled = false;
                mnuOptionsRemblaiSupprimer.Enabled = false;
                btnRemblai.Text = "Créer un remblai";
            }
        }

        /// <summary>
        /// Gère l'ajout de lignes dans le gridview
        /// </summary>
        private void RemplirDonneesList()
        {
            remplissageData = true;
            dgdvwDonnees.Rows.Clear();
            
            // Sorting comes first, so rows are added in the order the sort leaves the values in.
            traitement.triChronologique();

            foreach (KeyValuePair<string, CFormatDonnees.Point> point in traitement.Donnees.Ensemble.Points)
            {
                // Points not in pointsSelectionnes add no rows, so an empty selection leaves the
                // grid empty.
                if (pointsSelectionnes.Contains(point.Key))
                {                    
                    foreach (KeyValuePair<string, CFormatDonnees.Valeur> valeur in point.Value.Valeurs)
                    {
                        // Time, displacement and speed are read for this value's key and passed
                        // through the options' unit conversions before being shown.
                        double temps = CMetier.TraitementOptions.ConversionTempsInUnit(point.Value.getTempsDays(valeur.Key));
                        double deplacement = CMetier.TraitementOptions.ConversionDeplacementInUnit(point.Value.getDeplacement(valeur.Key));
                        double vitesse = CMetier.TraitementOptions.ConversionVitesseInUnit(point.Value.getVitesseDeplacementDays(valeur.Key));
                        int ligne = dgdvwDonnees.Rows.Add();
                        // The row's Tag keeps the value's key, which ties the grid row back to its
                        // entry in point.Value.Valeurs.
                        dgdvwDonnees.Rows[ligne].Tag = valeur.Key;
                        dgdvwDonnees.Rows[ligne].Cells[0].Value = valeur.Value.IsActive;
                        dgdvwDonnees.Rows[ligne].Cells[1].Value = point.Value.NomPoint;
                        dgdvwDonnees.Rows[ligne].Cells[2].Value = valeur.Value.Date;
                        ActivateLigne(valeur.Value.IsActive, ligne, valeur.Value.Altitude, deplacement, vitesse, temps);
                        dgdvwDonnees.Rows[ligne].Cells[4].Value = valeur.Value.Altitude;

                        // Factor for the chosen time unit. If the unit matches none of the four
                        // cases it stays 1, and Temps is then just the converted time.
                        double tpsInJours = 1;
                        switch (CDonnees.Options.uniteTemps)
                        {
                            case CDonnees.Options.unite_temps.jours:
                                tpsInJours = CDonnees.Options.coeff_unite_temps.jours;
                                break;
                            case CDonnees.Options.unite_temps.semaines:
                                tpsInJours = CDonnees.Options.coeff_unite_temps.semaines;
                                break;
                            case CDonnees.Options.unite_temps.mois:
                                tpsInJours = CDonnees.Options.coeff_unite_temps.mois;
                                break;
                            case CDonnees.Options.unite_temps.annees:
                                tpsInJours = CDonnees.Options.coeff_unite_temps.annees;
                                break;
                        }
                        // This writes into the stored data while the grid is filled: Temps becomes
                        // the displayed time times the unit's factor. For example, 3 with weeks
                        // chosen gives 3 × coeff_unite_temps.semaines.
                        valeur.Value.Temps = temps * tpsInJours;
                    }
                }
            }
            remplissageData = false;
        }
    }
}
