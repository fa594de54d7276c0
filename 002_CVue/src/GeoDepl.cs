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

        private IContainer components;
        private DataGridView dgdvwDonnees;
        private ToolStripMenuItem mnuFichier;
        private ToolStripMenuItem mnuFichierNouveau;
        private ToolStripMenuItem mnuFichierOuvrir;
        private ToolStripMenuItem mnuFichierImporter;
        private ToolStripMenuItem mnuFichierEnregistrer;
        private ToolStripMenuItem mnuFichierEnregistrerSous;
        private ToolStripMenuItem mnuFichierImprimer;
        private ToolStripMenuItem mnuFichierQuitter;
        private ToolStripMenuItem mnuOptions;
        private ToolStripMenuItem mnuOptionsFormatDonnees;
        private GroupBox grpFiltre;
        private Panel pnlFiltreDate;
        private Label lblFiltreDate;
        private Label lblFiltrePoints;
        private CheckedListBox chkPointsDisponibles;
        private Label lblEtLe;
        private RadioButton btnToutes;
        private RadioButton btnEntre;
        private RadioButton btnApres;
        private RadioButton btnAvant;
        private DateTimePicker dtpEntreFin;
        private DateTimePicker dtpEntreDebut;
        private DateTimePicker dtpApres;
        private DateTimePicker dtpAvant;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem fichierToolStripMenuItem;
        private ToolStripMenuItem nouveauToolStripMenuItem;
        private ToolStripMenuItem ouvrirToolStripMenuItem;
        private ToolStripMenuItem importerDepuisExcelToolStripMenuItem;
        private ToolStripMenuItem enregistrerToolStripMenuItem;
        private ToolStripMenuItem enregistrerSousToolStripMenuItem;
        private ToolStripMenuItem imprimerToolStripMenuItem;
        private ToolStripMenuItem quitterToolStripMenuItem;
        private ToolStripMenuItem optionToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ficherToolStripMenuItem;
        private ToolStripMenuItem nouveauToolStripMenuItem1;
        private ToolStripMenuItem ouvrirToolStripMenuItem1;
        private ToolStripMenuItem importerDepuisExcelToolStripMenuItem1;
        private ToolStripMenuItem enregistrerToolStripMenuItem1;
        private ToolStripMenuItem enregirstrerSousToolStripMenuItem;
        private ToolStripMenuItem imprimerToolStripMenuItem1;
        private ToolStripMenuItem quitterToolStripMenuItem1;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem formatDesDonnéesToolStripMenuItem;
        private ToolStripMenuItem traitementDesRésultatsToolStripMenuItem;
        private TabControl tabEnsemble;
        private TabPage tabDonnees;
        private TabPage tabDeplacement;
        private Label lblPageDonnees;
        private Chart graVitesseTps;
        private ToolStripMenuItem mnuFichierImporterNouveau;
        private ToolStripMenuItem mnuFichierImporterAjouter;
        private Chart graDeplTps;
        private ToolStripMenuItem mnuCartouche;
        private ToolStripMenuItem mnuCartoucheModifer;
        private ToolStrip btnRenseignerCouche;
        private ToolStripButton btnNouveau;
        private ToolStripButton btnOuvrir;
        private ToolStripButton btnImporter;
        private ToolStripButton btnEnregistrer;
        private ToolStripButton btnImprimer;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnActualiser;
        private TabPage tabAsaoka;
        private TabPage tabRecordon;
        private TabPage tabAlpha;
        private TabPage tabResumeRecordon;
        private GroupBox grpOptionsEtudeRecordon;
        private GroupBox grpDeplEstimeRecordon;
        private GroupBox grpConsolidationRecordon;
        private Label lblUniteTempsRecordon;
        private NumericUpDown nudTpsDeplRecordon;
        private Label lblTempsRecordon;
        private Label lblDateRecordon;
        private DateTimePicker dtpDateDeplacementRecordon;
        private CheckBox chkDeplEstimeRecordon;
        private Label lblPourcentRecordon;
        private NumericUpDown nudConsolidationRecordon;
        private CheckBox chkConsolidationRecordon;
        private Chart graVitessefTps;
        private Chart graAltfTpsEtDeplfTps;
        private Label lblChoixPointDepl;
        private ComboBox cmbChoixPointDepl;
        private PrintPreviewDialog preview;
        private Chart graAsaoka;
        private Button btnToutDeselectionner;
        private Button btnToutSelectionner;
        private ToolStripMenuItem mnuOptionsRemblai;
        private ToolStripMenuItem mnuOptionsRemblaiCreer;
        private ToolStripMenuItem mnuOptionsRemblaiAfficherModifier;
        private ToolStripMenuItem mnuOptionsRemblaiSupprimer;
        private ToolStripButton btnRemblai;
        private ToolStripSeparator toolStripSeparator2;
        private Chart graZoomAsaoka;
        private PictureBox pctbxLoupe;
        private NumericUpDown nudNbPtsAsaoka;
        private Label lblNbPtsAsaoka;
        private NumericUpDown nudPasTemps;
        private Label lblPasTemps;
        private TextBox txtValCalculeeAsaoka;
        private Label lblValCalculeeAsaoka;
        private TextBox txtInfosZoom;
        private ToolStrip tlbZoom;
        private ToolStripButton btnZoomIn;
        private ToolStripButton btnZoomOut;
        private ToolStripButton btnStopZoom;
        private Button btnMaxNbPtsAsaoka;
        private TextBox txtInterDroites;
        private Label lblInterDroites;
        private Chart graRecordon;
        private Chart graAlpha;
        private Chart graAlphaTous;
        private ToolStripMenuItem mnuOptionsCouche;
        private ToolStripMenuItem mnuOptionsCoucheModifier;
        private Panel panEpaisseurInconnue;
        private Button btnRenseignerEpCouche;
        private Label lblTitrePanCoucheInconnue;
        private TabPage tabResumeGlobal;
        private Label lblPointConsidere;
        private Label lblDeplEstime;
        private Label lblTitreDeplEstime;
        private Panel panDeplEstimeRecordon;
        private Panel panTpsDeplEstimeRecordon;
        private Panel panDateDeplEstimeRecordon;
        private DataGridView dgdvwResumeRecordon;
        private GroupBox grpTitreOptionsEtudeRecordon;
        private GroupBox grpInfos;
        private TextBox txtInfos;
        private DataGridView dgdvwResumeGlobal;
        private GroupBox grpOptionsEtudeGlobal;
        private GroupBox grpDeplEstimeGlobal;
        private Panel panTpsDeplEstimeGlobal;
        private Label lblTempsGlobal;
        private Label lblUniteTempsGlobal;
        private NumericUpDown nudTpsDeplGlobal;
        private Panel panDateDeplEstimeGlobal;
        private DateTimePicker dtpDateDeplacementGlobal;
        private Label lblDateGlobal;
        private CheckBox chkDeplEstimeGlobal;
        private GroupBox grpConsolidationGlobal;
        private Label lblPourcentGlobal;
        private NumericUpDown nudConsolidationGlobal;
        private CheckBox chkConsolidationGlobal;
        private PrintDocument printDoc;
        private PrintDialog print;
        private Panel panChoixPointDepl;
        private Panel panChoixPointAsaoka;
        private Label lblChoixPointAsaoka;
        private ComboBox cmbChoixPointAsaoka;
        private Panel panChoixPointRecordon;
        private Label lblChoixPointRecordon;
        private ComboBox cmbChoixPointRecordon;
        private Panel panChoixPointAlpha;
        private Label lblChoixPointAlpha;
        private ComboBox cmbChoixPointAlpha;
        private ToolStripMenuItem mnuOptionsImpression;
        private Panel panGraphNAAsaoka;
        private Label lblGaphNAAsaoka;
        private Button btnOptionsImpressionAsaoka;
        private Panel panGraphNARecordon;
        private Button btnOptionsImpressionRecordon;
        private Label lblGraphNARecordon;
        private Panel panGraphNAAlpha;
        private Button btnOptionsImpressionAlpha;
        private Label lblGraphNAAlpha;
        private Panel panGraphNAResumeRecordon;
        private Button btnOptionsImpressionResumeRecordon;
        private Label lblGraphNAResumeRecordon;
        private Panel panOptionsAsaoka;
        private TabPage tabValleLix;
        private Panel panChoixPointValleLix;
        private Label lblChoixPointValleLix;
        private ComboBox cmbChoixPointValleLix;
        private Chart graValleLix;
        private NumericUpDown nudT0ValleLix;
        private Label lblT0ValleLix;
        private Panel panResultatsValleLix;
        private TextBox txtSValleLix;
        private TextBox txtPValleLix;
        private TextBox txtFValleLix;
        private TextBox txtRCarreValleLix;
        private TextBox txtBValleLix;
        private TextBox txtAValleLix;
        private Label lblPValleLix;
        private Label lblSValleLix;
        private Label lblFValleLix;
        private Label lblRCarreValleLix;
        private Label lblBValleLix;
        private Label lblAValleLix;
        private Label lblPropTassPrim;
        private NumericUpDown nudPropTassPrim;
        private Chart gra2ValleLix;
        private Button btnAnnuleSelecValleLix;
        private Panel panOptionsValleLix;
        private Panel panGraphNAValleLix;
        private Button btnOptionsImpressionValleLix;
        private Label lblGaphNAValleLix;
        private Panel panDescriptionZoomAsaoka;
        private Panel panResultatsAsaoka;
        private Button btnAppliquerT0Tous;
        private ToolStripMenuItem mnuCartoucheChoixLogo;
        private TextBox txtt0;
        private Label lblt0;
        private DateTimePicker dtDatet0;
        private CheckBox chkAffichAsaoka;
        private CheckBox chkAffichValleLix;
        private CheckBox chkAffichRecordonSecondaireMC;
        private CheckBox chkAffichRecordonPrimSeconMC;
        private CheckBox chkAffichRecordonMC;
        private CheckBox chkAffichRecordonCOZ;
        private Label lblNonSecondaireNon;
        private DateTimePicker dateMaxX;
        private DateTimePicker dateMinX;
        private Label label2;
        private Label label1;
        private CheckBox chkImposerAbscisses;
        private TextBox txtMaxVal;
        private TextBox txtMinVal;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem aProposDeToolStripMenuItem;
        private Label lblNonSecondaireNonResume;
        private DateTimePicker dtDatet0Resume;
        private Label lblt0RecordonResume;
        private Label lblNonSecondaireNonResumeD;
        private TextBox txtDResume;
        private Label lblDRecordonResume;
        private TextBox txtt0Resume;
        private CheckBox chkAffichFinRecordon;
        private ToolStripMenuItem verifierMiseJourToolStripMenuItem;
        private Label lblInterDroitesUnit;
        private Label lblValCalculeeAsaokaUnit;
        private Label lblBValleLixUnit;
        private Label lblAValleLixUnit;
        private Label lblSValleLixUnit;
        private Label lblPValleLixUnit;
        private Label lblFValleLixUnit;

        /// <summary>
        /// Constructeur
        /// </summary>
        public GeoDepl(string filename)
        {
            InitializeComponent();
            filenameOpen = filename;
            traitement = new CMetier.TraitementDonnees();

            // Charge le logo cartouche par défaut s'il existe
            try
            {
                string cheminLogoFichier = System.IO.File.ReadAllText(cheminEnregistrement + nomFichier);
                traitement.setCheminLogoCartouche(cheminLogoFichier);
            }
            catch (System.IO.DirectoryNotFoundException ex)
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
            nudNbPtsAsaoka.Minimum = 1;
            nudNbPtsAsaoka.Maximum = 1;
            nudNbPtsAsaoka.Value = 1;

            if (avecFenetres)
            {
                fenetresNouveau();
            }
            else
            {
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
            cartouche.ShowDialog();
            string[] t = traitement.getFilename().Split('\\');
            string[] s = t[t.Length - 1].Split('.');
            this.Text = "GeoDepl - " + s[0] + " - " + traitement.getTitreCartouche();
            OptionsDonnees optionsDonnees = new OptionsDonnees();
            optionsDonnees.ShowDialog();
            InitialiserDonneesGrid();
            InitialiserLabelUnit();
            lblUniteTempsRecordon.Text = options.getUniteTemps();
        }

        /// <summary>
        /// Réinitialiser toutes les valeurs des options à leurs valeurs par défaut
        /// </summary>
        private void reinitialiseOptions()
        {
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
            foreach (int i in chkPointsDisponibles.CheckedIndices)
            {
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
                pointsDisponibles = new List<string>();
                pointsDisponibles = traitement.recuperePointsExistants();
                pointsDisponibles.Sort();
                string[] points = pointsDisponibles.Select(x => x.ToString()).ToArray();
                chkPointsDisponibles.Items.AddRange(points);
            }
            catch (Exception ex)
            {
                Console.WriteLine("What : " + ex);
            }
        }

        /// <summary>
        /// Met à jour les menus et le bouton du remblai selon son existence
        /// </summary>
        private void majRemblai()
        {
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
            
            traitement.triChronologique();

            foreach (KeyValuePair<string, CFormatDonnees.Point> point in traitement.Donnees.Ensemble.Points)
            {
                if (pointsSelectionnes.Contains(point.Key))
                {                    
                    foreach (KeyValuePair<string, CFormatDonnees.Valeur> valeur in point.Value.Valeurs)
                    {
                        double temps = CMetier.TraitementOptions.ConversionTempsInUnit(point.Value.getTempsDays(valeur.Key));
                        double deplacement = CMetier.TraitementOptions.ConversionDeplacementInUnit(point.Value.getDeplacement(valeur.Key));
                        double vitesse = CMetier.TraitementOptions.ConversionVitesseInUnit(point.Value.getVitesseDeplacementDays(valeur.Key));
                        int ligne = dgdvwDonnees.Rows.Add();
                        dgdvwDonnees.Rows[ligne].Tag = valeur.Key;
                        dgdvwDonnees.Rows[ligne].Cells[0].Value = valeur.Value.IsActive;
                        dgdvwDonnees.Rows[ligne].Cells[1].Value = point.Value.NomPoint;
                        dgdvwDonnees.Rows[ligne].Cells[2].Value = valeur.Value.Date;
                        ActivateLigne(valeur.Value.IsActive, ligne, valeur.Value.Altitude, deplacement, vitesse, temps);
                        dgdvwDonnees.Rows[ligne].Cells[4].Value = valeur.Value.Altitude;

                        double tpsInJours = 1;
                        switch (CDonnees.Options.uniteTemps)
                        {
                            case CDonnees.Options.unite_temps.jours:
                                tpsInJours = 1;
                                break;
                            case CDonnees.Options.unite_temps.semaines:
                                tpsInJours = 7;
                                break;
                            case CDonnees.Options.unite_temps.mois:
                                tpsInJours = 30.5;
                                break;
                            case CDonnees.Options.unite_temps.annees:
                                tpsInJours = 365.25;
                                break;
                        }
                        valeur.Value.Temps = temps * tpsInJours;
                    }
                }
            }
            remplissageData = false;
        }
    }
}
