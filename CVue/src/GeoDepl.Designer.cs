namespace CVue
{
    public partial class GeoDepl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend9 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea10 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend10 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea11 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend11 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea12 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend12 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea13 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend13 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea14 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend14 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea15 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend15 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(36526D, 0.1D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(36687D, 0.105D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(47847D, 0.3D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea16 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend16 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea17 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend17 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoDepl));
            this.dgdvwDonnees = new System.Windows.Forms.DataGridView();
            this.mnuFichier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierNouveau = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierOuvrir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierImporter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierImporterNouveau = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierImporterAjouter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierEnregistrer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierEnregistrerSous = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierImprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFichierQuitter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsFormatDonnees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsRemblai = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsRemblaiCreer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsRemblaiAfficherModifier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsRemblaiSupprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsCouche = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsCoucheModifier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionsImpression = new System.Windows.Forms.ToolStripMenuItem();
            this.grpFiltre = new System.Windows.Forms.GroupBox();
            this.btnToutDeselectionner = new System.Windows.Forms.Button();
            this.btnToutSelectionner = new System.Windows.Forms.Button();
            this.pnlFiltreDate = new System.Windows.Forms.Panel();
            this.dtpEntreFin = new System.Windows.Forms.DateTimePicker();
            this.dtpEntreDebut = new System.Windows.Forms.DateTimePicker();
            this.dtpApres = new System.Windows.Forms.DateTimePicker();
            this.dtpAvant = new System.Windows.Forms.DateTimePicker();
            this.lblEtLe = new System.Windows.Forms.Label();
            this.btnToutes = new System.Windows.Forms.RadioButton();
            this.btnEntre = new System.Windows.Forms.RadioButton();
            this.btnApres = new System.Windows.Forms.RadioButton();
            this.btnAvant = new System.Windows.Forms.RadioButton();
            this.lblFiltreDate = new System.Windows.Forms.Label();
            this.lblFiltrePoints = new System.Windows.Forms.Label();
            this.chkPointsDisponibles = new System.Windows.Forms.CheckedListBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nouveauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ouvrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importerDepuisExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerSousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuCartouche = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCartoucheModifier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCartoucheChoixLogo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifierMiseJourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ficherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nouveauToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ouvrirToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importerDepuisExcelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enregirstrerSousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.quitterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.formatDesDonnéesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traitementDesRésultatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabEnsemble = new System.Windows.Forms.TabControl();
            this.tabDonnees = new System.Windows.Forms.TabPage();
            this.graDeplTps = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.graVitesseTps = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblPageDonnees = new System.Windows.Forms.Label();
            this.tabDeplacement = new System.Windows.Forms.TabPage();
            this.panChoixPointDepl = new System.Windows.Forms.Panel();
            this.lblChoixPointDepl = new System.Windows.Forms.Label();
            this.cmbChoixPointDepl = new System.Windows.Forms.ComboBox();
            this.graVitessefTps = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.graAltfTpsEtDeplfTps = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabAsaoka = new System.Windows.Forms.TabPage();
            this.panDescriptionZoomAsaoka = new System.Windows.Forms.Panel();
            this.txtInfosZoom = new System.Windows.Forms.TextBox();
            this.pctbxLoupe = new System.Windows.Forms.PictureBox();
            this.panResultatsAsaoka = new System.Windows.Forms.Panel();
            this.lblInterDroitesUnit = new System.Windows.Forms.Label();
            this.lblValCalculeeAsaokaUnit = new System.Windows.Forms.Label();
            this.txtInterDroites = new System.Windows.Forms.TextBox();
            this.lblInterDroites = new System.Windows.Forms.Label();
            this.txtValCalculeeAsaoka = new System.Windows.Forms.TextBox();
            this.lblValCalculeeAsaoka = new System.Windows.Forms.Label();
            this.panOptionsAsaoka = new System.Windows.Forms.Panel();
            this.lblNbPtsAsaoka = new System.Windows.Forms.Label();
            this.lblPasTemps = new System.Windows.Forms.Label();
            this.nudNbPtsAsaoka = new System.Windows.Forms.NumericUpDown();
            this.nudPasTemps = new System.Windows.Forms.NumericUpDown();
            this.btnMaxNbPtsAsaoka = new System.Windows.Forms.Button();
            this.panGraphNAAsaoka = new System.Windows.Forms.Panel();
            this.btnOptionsImpressionAsaoka = new System.Windows.Forms.Button();
            this.lblGraphNAAsaoka = new System.Windows.Forms.Label();
            this.panChoixPointAsaoka = new System.Windows.Forms.Panel();
            this.lblChoixPointAsaoka = new System.Windows.Forms.Label();
            this.cmbChoixPointAsaoka = new System.Windows.Forms.ComboBox();
            this.tlbZoom = new System.Windows.Forms.ToolStrip();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnStopZoom = new System.Windows.Forms.ToolStripButton();
            this.graZoomAsaoka = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.graAsaoka = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabValleLix = new System.Windows.Forms.TabPage();
            this.panResultatsValleLix = new System.Windows.Forms.Panel();
            this.lblSValleLixUnit = new System.Windows.Forms.Label();
            this.lblBValleLixUnit = new System.Windows.Forms.Label();
            this.lblPValleLixUnit = new System.Windows.Forms.Label();
            this.lblAValleLixUnit = new System.Windows.Forms.Label();
            this.lblFValleLixUnit = new System.Windows.Forms.Label();
            this.txtSValleLix = new System.Windows.Forms.TextBox();
            this.txtPValleLix = new System.Windows.Forms.TextBox();
            this.txtFValleLix = new System.Windows.Forms.TextBox();
            this.txtRCarreValleLix = new System.Windows.Forms.TextBox();
            this.txtBValleLix = new System.Windows.Forms.TextBox();
            this.txtAValleLix = new System.Windows.Forms.TextBox();
            this.lblPValleLix = new System.Windows.Forms.Label();
            this.lblSValleLix = new System.Windows.Forms.Label();
            this.lblFValleLix = new System.Windows.Forms.Label();
            this.lblRCarreValleLix = new System.Windows.Forms.Label();
            this.lblBValleLix = new System.Windows.Forms.Label();
            this.lblAValleLix = new System.Windows.Forms.Label();
            this.panOptionsValleLix = new System.Windows.Forms.Panel();
            this.btnAppliquerT0Tous = new System.Windows.Forms.Button();
            this.nudPropTassPrim = new System.Windows.Forms.NumericUpDown();
            this.lblPropTassPrim = new System.Windows.Forms.Label();
            this.nudT0ValleLix = new System.Windows.Forms.NumericUpDown();
            this.lblT0ValleLix = new System.Windows.Forms.Label();
            this.panGraphNAValleLix = new System.Windows.Forms.Panel();
            this.btnOptionsImpressionValleLix = new System.Windows.Forms.Button();
            this.lblGraphNAValleLix = new System.Windows.Forms.Label();
            this.btnAnnuleSelecValleLix = new System.Windows.Forms.Button();
            this.gra2ValleLix = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panChoixPointValleLix = new System.Windows.Forms.Panel();
            this.lblChoixPointValleLix = new System.Windows.Forms.Label();
            this.cmbChoixPointValleLix = new System.Windows.Forms.ComboBox();
            this.graValleLix = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabRecordon = new System.Windows.Forms.TabPage();
            this.chkAffichFinRecordon = new System.Windows.Forms.CheckBox();
            this.chkImposerAbscisses = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateMaxX = new System.Windows.Forms.DateTimePicker();
            this.dateMinX = new System.Windows.Forms.DateTimePicker();
            this.lblNonSecondaireNon = new System.Windows.Forms.Label();
            this.chkAffichAsaoka = new System.Windows.Forms.CheckBox();
            this.chkAffichValleLix = new System.Windows.Forms.CheckBox();
            this.chkAffichRecordonSecondaireMC = new System.Windows.Forms.CheckBox();
            this.chkAffichRecordonPrimSeconMC = new System.Windows.Forms.CheckBox();
            this.chkAffichRecordonMC = new System.Windows.Forms.CheckBox();
            this.chkAffichRecordonCOZ = new System.Windows.Forms.CheckBox();
            this.dtDatet0 = new System.Windows.Forms.DateTimePicker();
            this.txtt0 = new System.Windows.Forms.TextBox();
            this.lblt0 = new System.Windows.Forms.Label();
            this.panGraphNARecordon = new System.Windows.Forms.Panel();
            this.btnOptionsImpressionRecordon = new System.Windows.Forms.Button();
            this.lblGraphNARecordon = new System.Windows.Forms.Label();
            this.panChoixPointRecordon = new System.Windows.Forms.Panel();
            this.lblChoixPointRecordon = new System.Windows.Forms.Label();
            this.cmbChoixPointRecordon = new System.Windows.Forms.ComboBox();
            this.graRecordon = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtMaxVal = new System.Windows.Forms.TextBox();
            this.txtMinVal = new System.Windows.Forms.TextBox();
            this.tabAlpha = new System.Windows.Forms.TabPage();
            this.panGraphNAAlpha = new System.Windows.Forms.Panel();
            this.btnOptionsImpressionAlpha = new System.Windows.Forms.Button();
            this.lblGraphNAAlpha = new System.Windows.Forms.Label();
            this.panChoixPointAlpha = new System.Windows.Forms.Panel();
            this.lblChoixPointAlpha = new System.Windows.Forms.Label();
            this.cmbChoixPointAlpha = new System.Windows.Forms.ComboBox();
            this.panEpaisseurInconnue = new System.Windows.Forms.Panel();
            this.btnRenseignerEpCouche = new System.Windows.Forms.Button();
            this.lblTitrePanCoucheInconnue = new System.Windows.Forms.Label();
            this.graAlpha = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.graAlphaTous = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabResumeRecordon = new System.Windows.Forms.TabPage();
            this.lblNonSecondaireNonResumeD = new System.Windows.Forms.Label();
            this.txtDResume = new System.Windows.Forms.TextBox();
            this.lblDRecordonResume = new System.Windows.Forms.Label();
            this.txtt0Resume = new System.Windows.Forms.TextBox();
            this.lblNonSecondaireNonResume = new System.Windows.Forms.Label();
            this.dtDatet0Resume = new System.Windows.Forms.DateTimePicker();
            this.lblt0RecordonResume = new System.Windows.Forms.Label();
            this.panGraphNAResumeRecordon = new System.Windows.Forms.Panel();
            this.btnOptionsImpressionResumeRecordon = new System.Windows.Forms.Button();
            this.lblGraphNAResumeRecordon = new System.Windows.Forms.Label();
            this.dgdvwResumeRecordon = new System.Windows.Forms.DataGridView();
            this.panDeplEstimeRecordon = new System.Windows.Forms.Panel();
            this.lblTitreDeplEstime = new System.Windows.Forms.Label();
            this.lblDeplEstime = new System.Windows.Forms.Label();
            this.grpOptionsEtudeRecordon = new System.Windows.Forms.GroupBox();
            this.grpTitreOptionsEtudeRecordon = new System.Windows.Forms.GroupBox();
            this.lblPointConsidere = new System.Windows.Forms.Label();
            this.grpDeplEstimeRecordon = new System.Windows.Forms.GroupBox();
            this.panDateDeplEstimeRecordon = new System.Windows.Forms.Panel();
            this.dtpDateDeplacementRecordon = new System.Windows.Forms.DateTimePicker();
            this.lblDateRecordon = new System.Windows.Forms.Label();
            this.panTpsDeplEstimeRecordon = new System.Windows.Forms.Panel();
            this.lblTempsRecordon = new System.Windows.Forms.Label();
            this.lblUniteTempsRecordon = new System.Windows.Forms.Label();
            this.nudTpsDeplRecordon = new System.Windows.Forms.NumericUpDown();
            this.chkDeplEstimeRecordon = new System.Windows.Forms.CheckBox();
            this.grpConsolidationRecordon = new System.Windows.Forms.GroupBox();
            this.lblPourcentRecordon = new System.Windows.Forms.Label();
            this.nudConsolidationRecordon = new System.Windows.Forms.NumericUpDown();
            this.chkConsolidationRecordon = new System.Windows.Forms.CheckBox();
            this.tabResumeGlobal = new System.Windows.Forms.TabPage();
            this.grpOptionsEtudeGlobal = new System.Windows.Forms.GroupBox();
            this.grpDeplEstimeGlobal = new System.Windows.Forms.GroupBox();
            this.panTpsDeplEstimeGlobal = new System.Windows.Forms.Panel();
            this.lblTempsGlobal = new System.Windows.Forms.Label();
            this.lblUniteTempsGlobal = new System.Windows.Forms.Label();
            this.nudTpsDeplGlobal = new System.Windows.Forms.NumericUpDown();
            this.panDateDeplEstimeGlobal = new System.Windows.Forms.Panel();
            this.dtpDateDeplacementGlobal = new System.Windows.Forms.DateTimePicker();
            this.lblDateGlobal = new System.Windows.Forms.Label();
            this.chkDeplEstimeGlobal = new System.Windows.Forms.CheckBox();
            this.grpConsolidationGlobal = new System.Windows.Forms.GroupBox();
            this.lblPourcentGlobal = new System.Windows.Forms.Label();
            this.nudConsolidationGlobal = new System.Windows.Forms.NumericUpDown();
            this.chkConsolidationGlobal = new System.Windows.Forms.CheckBox();
            this.dgdvwResumeGlobal = new System.Windows.Forms.DataGridView();
            this.grpInfos = new System.Windows.Forms.GroupBox();
            this.txtInfos = new System.Windows.Forms.TextBox();
            this.btnRenseignerCouche = new System.Windows.Forms.ToolStrip();
            this.btnNouveau = new System.Windows.Forms.ToolStripButton();
            this.btnOuvrir = new System.Windows.Forms.ToolStripButton();
            this.btnImporter = new System.Windows.Forms.ToolStripButton();
            this.btnEnregistrer = new System.Windows.Forms.ToolStripButton();
            this.btnImprimer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemblai = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnActualiser = new System.Windows.Forms.ToolStripButton();
            this.preview = new System.Windows.Forms.PrintPreviewDialog();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.print = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwDonnees)).BeginInit();
            this.grpFiltre.SuspendLayout();
            this.pnlFiltreDate.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabEnsemble.SuspendLayout();
            this.tabDonnees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graDeplTps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graVitesseTps)).BeginInit();
            this.tabDeplacement.SuspendLayout();
            this.panChoixPointDepl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graVitessefTps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graAltfTpsEtDeplfTps)).BeginInit();
            this.tabAsaoka.SuspendLayout();
            this.panDescriptionZoomAsaoka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbxLoupe)).BeginInit();
            this.panResultatsAsaoka.SuspendLayout();
            this.panOptionsAsaoka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNbPtsAsaoka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPasTemps)).BeginInit();
            this.panGraphNAAsaoka.SuspendLayout();
            this.panChoixPointAsaoka.SuspendLayout();
            this.tlbZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graZoomAsaoka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graAsaoka)).BeginInit();
            this.tabValleLix.SuspendLayout();
            this.panResultatsValleLix.SuspendLayout();
            this.panOptionsValleLix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropTassPrim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudT0ValleLix)).BeginInit();
            this.panGraphNAValleLix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gra2ValleLix)).BeginInit();
            this.panChoixPointValleLix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graValleLix)).BeginInit();
            this.tabRecordon.SuspendLayout();
            this.panGraphNARecordon.SuspendLayout();
            this.panChoixPointRecordon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graRecordon)).BeginInit();
            this.tabAlpha.SuspendLayout();
            this.panGraphNAAlpha.SuspendLayout();
            this.panChoixPointAlpha.SuspendLayout();
            this.panEpaisseurInconnue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.graAlphaTous)).BeginInit();
            this.tabResumeRecordon.SuspendLayout();
            this.panGraphNAResumeRecordon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwResumeRecordon)).BeginInit();
            this.panDeplEstimeRecordon.SuspendLayout();
            this.grpOptionsEtudeRecordon.SuspendLayout();
            this.grpTitreOptionsEtudeRecordon.SuspendLayout();
            this.grpDeplEstimeRecordon.SuspendLayout();
            this.panDateDeplEstimeRecordon.SuspendLayout();
            this.panTpsDeplEstimeRecordon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTpsDeplRecordon)).BeginInit();
            this.grpConsolidationRecordon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConsolidationRecordon)).BeginInit();
            this.tabResumeGlobal.SuspendLayout();
            this.grpOptionsEtudeGlobal.SuspendLayout();
            this.grpDeplEstimeGlobal.SuspendLayout();
            this.panTpsDeplEstimeGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTpsDeplGlobal)).BeginInit();
            this.panDateDeplEstimeGlobal.SuspendLayout();
            this.grpConsolidationGlobal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConsolidationGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwResumeGlobal)).BeginInit();
            this.grpInfos.SuspendLayout();
            this.btnRenseignerCouche.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgdvwDonnees
            // 
            this.dgdvwDonnees.AllowUserToResizeRows = false;
            this.dgdvwDonnees.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdvwDonnees.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdvwDonnees.Location = new System.Drawing.Point(6, 38);
            this.dgdvwDonnees.Name = "dgdvwDonnees";
            this.dgdvwDonnees.Size = new System.Drawing.Size(743, 413);
            this.dgdvwDonnees.TabIndex = 3;
            this.dgdvwDonnees.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgdvwDonnees_CellBeginEdit);
            this.dgdvwDonnees.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_CellEndEdit);
            this.dgdvwDonnees.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_CellValidated);
            this.dgdvwDonnees.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_CellValueChanged);
            this.dgdvwDonnees.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgdvwDonnees_DataError);
            this.dgdvwDonnees.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgdvwDonnees_DefaultValuesNeeded);
            this.dgdvwDonnees.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwDonnees_RowEnter);
            this.dgdvwDonnees.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgdvwDonnees_UserAddedRow);
            this.dgdvwDonnees.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgdvwDonnees_UserDeletedRow);
            this.dgdvwDonnees.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgdvwDonnees_UserDeletingRow);
            this.dgdvwDonnees.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdvwDonnees_KeyDown);
            this.dgdvwDonnees.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgdvwDonnees_MouseDown);
            // 
            // mnuFichier
            // 
            this.mnuFichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichierNouveau,
            this.mnuFichierOuvrir,
            this.mnuFichierImporter,
            this.mnuFichierEnregistrer,
            this.mnuFichierEnregistrerSous,
            this.mnuFichierImprimer,
            this.mnuFichierQuitter});
            this.mnuFichier.Name = "mnuFichier";
            this.mnuFichier.Size = new System.Drawing.Size(54, 20);
            this.mnuFichier.Text = "Fichier";
            // 
            // mnuFichierNouveau
            // 
            this.mnuFichierNouveau.Name = "mnuFichierNouveau";
            this.mnuFichierNouveau.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuFichierNouveau.Size = new System.Drawing.Size(234, 22);
            this.mnuFichierNouveau.Text = "Nouveau";
            this.mnuFichierNouveau.Click += new System.EventHandler(this.mnuFichierNouveau_Click);
            // 
            // mnuFichierOuvrir
            // 
            this.mnuFichierOuvrir.Name = "mnuFichierOuvrir";
            this.mnuFichierOuvrir.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuFichierOuvrir.Size = new System.Drawing.Size(234, 22);
            this.mnuFichierOuvrir.Text = "Ouvrir";
            this.mnuFichierOuvrir.Click += new System.EventHandler(this.mnuFichierOuvrir_Click);
            // 
            // mnuFichierImporter
            // 
            this.mnuFichierImporter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichierImporterNouveau,
            this.mnuFichierImporterAjouter});
            this.mnuFichierImporter.Name = "mnuFichierImporter";
            this.mnuFichierImporter.Size = new System.Drawing.Size(234, 22);
            this.mnuFichierImporter.Text = "Importer depuis Excel";
            // 
            // mnuFichierImporterNouveau
            // 
            this.mnuFichierImporterNouveau.Name = "mnuFichierImporterNouveau";
            this.mnuFichierImporterNouveau.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
            this.mnuFichierImporterNouveau.Size = new System.Drawing.Size(187, 22);
            this.mnuFichierImporterNouveau.Text = "Nouveau";
            this.mnuFichierImporterNouveau.Click += new System.EventHandler(this.mnuFichierImporterNouveau_Click);
            // 
            // mnuFichierImporterAjouter
            // 
            this.mnuFichierImporterAjouter.Name = "mnuFichierImporterAjouter";
            this.mnuFichierImporterAjouter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.mnuFichierImporterAjouter.Size = new System.Drawing.Size(187, 22);
            this.mnuFichierImporterAjouter.Text = "Ajouter";
            this.mnuFichierImporterAjouter.Click += new System.EventHandler(this.mnuFichierImporterAjouter_Click);
            // 
            // mnuFichierEnregistrer
            // 
            this.mnuFichierEnregistrer.Name = "mnuFichierEnregistrer";
            this.mnuFichierEnregistrer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuFichierEnregistrer.Size = new System.Drawing.Size(234, 22);
            this.mnuFichierEnregistrer.Text = "Enregistrer";
            this.mnuFichierEnregistrer.Click += new System.EventHandler(this.mnuFichierEnregistrer_Click);
            // 
            // mnuFichierEnregistrerSous
            // 
            this.mnuFichierEnregistrerSous.Name = "mnuFichierEnregistrerSous";
            this.mnuFichierEnregistrerSous.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.mnuFichierEnregistrerSous.Size = new System.Drawing.Size(234, 22);
            this.mnuFichierEnregistrerSous.Text = "Enregistrer sous...";
            this.mnuFichierEnregistrerSous.Click += new System.EventHandler(this.mnuFichierEnregistrerSous_Click);
            // 
            // mnuFichierImprimer
            // 
            this.mnuFichierImprimer.Name = "mnuFichierImprimer";
            this.mnuFichierImprimer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuFichierImprimer.Size = new System.Drawing.Size(234, 22);
            this.mnuFichierImprimer.Text = "Imprimer";
            this.mnuFichierImprimer.Click += new System.EventHandler(this.mnuFichierImprimer_Click);
            // 
            // mnuFichierQuitter
            // 
            this.mnuFichierQuitter.Name = "mnuFichierQuitter";
            this.mnuFichierQuitter.Size = new System.Drawing.Size(234, 22);
            this.mnuFichierQuitter.Text = "Quitter";
            this.mnuFichierQuitter.Click += new System.EventHandler(this.mnuFichierQuitter_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptionsFormatDonnees,
            this.mnuOptionsRemblai,
            this.mnuOptionsCouche,
            this.mnuOptionsImpression});
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Size = new System.Drawing.Size(61, 20);
            this.mnuOptions.Text = "Options";
            // 
            // mnuOptionsFormatDonnees
            // 
            this.mnuOptionsFormatDonnees.Name = "mnuOptionsFormatDonnees";
            this.mnuOptionsFormatDonnees.Size = new System.Drawing.Size(187, 22);
            this.mnuOptionsFormatDonnees.Text = "Format des données";
            this.mnuOptionsFormatDonnees.Click += new System.EventHandler(this.mnuOptionsFormatDonnees_Click);
            // 
            // mnuOptionsRemblai
            // 
            this.mnuOptionsRemblai.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptionsRemblaiCreer,
            this.mnuOptionsRemblaiAfficherModifier,
            this.mnuOptionsRemblaiSupprimer});
            this.mnuOptionsRemblai.Name = "mnuOptionsRemblai";
            this.mnuOptionsRemblai.Size = new System.Drawing.Size(187, 22);
            this.mnuOptionsRemblai.Text = "Remblai";
            // 
            // mnuOptionsRemblaiCreer
            // 
            this.mnuOptionsRemblaiCreer.Name = "mnuOptionsRemblaiCreer";
            this.mnuOptionsRemblaiCreer.Size = new System.Drawing.Size(166, 22);
            this.mnuOptionsRemblaiCreer.Text = "Créer";
            this.mnuOptionsRemblaiCreer.Click += new System.EventHandler(this.mnuOptionsRemblaiCreer_Click);
            // 
            // mnuOptionsRemblaiAfficherModifier
            // 
            this.mnuOptionsRemblaiAfficherModifier.Enabled = false;
            this.mnuOptionsRemblaiAfficherModifier.Name = "mnuOptionsRemblaiAfficherModifier";
            this.mnuOptionsRemblaiAfficherModifier.Size = new System.Drawing.Size(166, 22);
            this.mnuOptionsRemblaiAfficherModifier.Text = "Afficher/modifier";
            this.mnuOptionsRemblaiAfficherModifier.Click += new System.EventHandler(this.mnuOptionsRemblaiAfficherModifier_Click);
            // 
            // mnuOptionsRemblaiSupprimer
            // 
            this.mnuOptionsRemblaiSupprimer.Enabled = false;
            this.mnuOptionsRemblaiSupprimer.Name = "mnuOptionsRemblaiSupprimer";
            this.mnuOptionsRemblaiSupprimer.Size = new System.Drawing.Size(166, 22);
            this.mnuOptionsRemblaiSupprimer.Text = "Supprimer";
            this.mnuOptionsRemblaiSupprimer.Click += new System.EventHandler(this.mnuOptionsRemblaiSupprimer_Click);
            // 
            // mnuOptionsCouche
            // 
            this.mnuOptionsCouche.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptionsCoucheModifier});
            this.mnuOptionsCouche.Name = "mnuOptionsCouche";
            this.mnuOptionsCouche.Size = new System.Drawing.Size(187, 22);
            this.mnuOptionsCouche.Text = "Epaisseur couche compressible";
            // 
            // mnuOptionsCoucheModifier
            // 
            this.mnuOptionsCoucheModifier.Name = "mnuOptionsCoucheModifier";
            this.mnuOptionsCoucheModifier.Size = new System.Drawing.Size(119, 22);
            this.mnuOptionsCoucheModifier.Text = "Modifier";
            this.mnuOptionsCoucheModifier.Click += new System.EventHandler(this.mnuOptionsCoucheModifier_Click);
            // 
            // mnuOptionsImpression
            // 
            this.mnuOptionsImpression.Name = "mnuOptionsImpression";
            this.mnuOptionsImpression.Size = new System.Drawing.Size(187, 22);
            this.mnuOptionsImpression.Text = "Options d\'impression";
            this.mnuOptionsImpression.Click += new System.EventHandler(this.mnuOptionsImpression_Click);
            // 
            // grpFiltre
            // 
            this.grpFiltre.Controls.Add(this.btnToutDeselectionner);
            this.grpFiltre.Controls.Add(this.btnToutSelectionner);
            this.grpFiltre.Controls.Add(this.pnlFiltreDate);
            this.grpFiltre.Controls.Add(this.lblFiltrePoints);
            this.grpFiltre.Controls.Add(this.chkPointsDisponibles);
            this.grpFiltre.Location = new System.Drawing.Point(6, 473);
            this.grpFiltre.Name = "grpFiltre";
            this.grpFiltre.Size = new System.Drawing.Size(743, 153);
            this.grpFiltre.TabIndex = 6;
            this.grpFiltre.TabStop = false;
            this.grpFiltre.Text = "Filtrer les données";
            // 
            // btnToutDeselectionner
            // 
            this.btnToutDeselectionner.Location = new System.Drawing.Point(235, 84);
            this.btnToutDeselectionner.Name = "btnToutDeselectionner";
            this.btnToutDeselectionner.Size = new System.Drawing.Size(115, 23);
            this.btnToutDeselectionner.TabIndex = 10;
            this.btnToutDeselectionner.Text = "Tout désélectionner";
            this.btnToutDeselectionner.UseVisualStyleBackColor = true;
            this.btnToutDeselectionner.Click += new System.EventHandler(this.btnToutDeselectionner_Click);
            // 
            // btnToutSelectionner
            // 
            this.btnToutSelectionner.Location = new System.Drawing.Point(235, 55);
            this.btnToutSelectionner.Name = "btnToutSelectionner";
            this.btnToutSelectionner.Size = new System.Drawing.Size(115, 23);
            this.btnToutSelectionner.TabIndex = 9;
            this.btnToutSelectionner.Text = "Tout sélectionner";
            this.btnToutSelectionner.UseVisualStyleBackColor = true;
            this.btnToutSelectionner.Click += new System.EventHandler(this.btnToutSelectionner_Click);
            // 
            // pnlFiltreDate
            // 
            this.pnlFiltreDate.Controls.Add(this.dtpEntreFin);
            this.pnlFiltreDate.Controls.Add(this.dtpEntreDebut);
            this.pnlFiltreDate.Controls.Add(this.dtpApres);
            this.pnlFiltreDate.Controls.Add(this.dtpAvant);
            this.pnlFiltreDate.Controls.Add(this.lblEtLe);
            this.pnlFiltreDate.Controls.Add(this.btnToutes);
            this.pnlFiltreDate.Controls.Add(this.btnEntre);
            this.pnlFiltreDate.Controls.Add(this.btnApres);
            this.pnlFiltreDate.Controls.Add(this.btnAvant);
            this.pnlFiltreDate.Controls.Add(this.lblFiltreDate);
            this.pnlFiltreDate.Location = new System.Drawing.Point(390, 19);
            this.pnlFiltreDate.Name = "pnlFiltreDate";
            this.pnlFiltreDate.Size = new System.Drawing.Size(347, 126);
            this.pnlFiltreDate.TabIndex = 7;
            // 
            // dtpEntreFin
            // 
            this.dtpEntreFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEntreFin.Location = new System.Drawing.Point(225, 69);
            this.dtpEntreFin.Name = "dtpEntreFin";
            this.dtpEntreFin.Size = new System.Drawing.Size(95, 20);
            this.dtpEntreFin.TabIndex = 15;
            this.dtpEntreFin.ValueChanged += new System.EventHandler(this.dtpEntreFin_ValueChanged);
            // 
            // dtpEntreDebut
            // 
            this.dtpEntreDebut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEntreDebut.Location = new System.Drawing.Point(86, 70);
            this.dtpEntreDebut.Name = "dtpEntreDebut";
            this.dtpEntreDebut.Size = new System.Drawing.Size(95, 20);
            this.dtpEntreDebut.TabIndex = 14;
            this.dtpEntreDebut.ValueChanged += new System.EventHandler(this.dtpEntreDebut_ValueChanged);
            // 
            // dtpApres
            // 
            this.dtpApres.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpApres.Location = new System.Drawing.Point(86, 47);
            this.dtpApres.Name = "dtpApres";
            this.dtpApres.Size = new System.Drawing.Size(95, 20);
            this.dtpApres.TabIndex = 13;
            this.dtpApres.ValueChanged += new System.EventHandler(this.dtpApres_ValueChanged);
            // 
            // dtpAvant
            // 
            this.dtpAvant.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAvant.Location = new System.Drawing.Point(86, 24);
            this.dtpAvant.Name = "dtpAvant";
            this.dtpAvant.Size = new System.Drawing.Size(95, 20);
            this.dtpAvant.TabIndex = 12;
            this.dtpAvant.ValueChanged += new System.EventHandler(this.dtpAvant_ValueChanged);
            // 
            // lblEtLe
            // 
            this.lblEtLe.AutoSize = true;
            this.lblEtLe.Location = new System.Drawing.Point(192, 75);
            this.lblEtLe.Name = "lblEtLe";
            this.lblEtLe.Size = new System.Drawing.Size(27, 13);
            this.lblEtLe.TabIndex = 11;
            this.lblEtLe.Text = "et le";
            // 
            // btnToutes
            // 
            this.btnToutes.AutoSize = true;
            this.btnToutes.Checked = true;
            this.btnToutes.Location = new System.Drawing.Point(15, 106);
            this.btnToutes.Name = "btnToutes";
            this.btnToutes.Size = new System.Drawing.Size(103, 17);
            this.btnToutes.TabIndex = 10;
            this.btnToutes.TabStop = true;
            this.btnToutes.Text = "Toutes les dates";
            this.btnToutes.UseVisualStyleBackColor = true;
            this.btnToutes.CheckedChanged += new System.EventHandler(this.btnToutes_CheckedChanged);
            // 
            // btnEntre
            // 
            this.btnEntre.AutoSize = true;
            this.btnEntre.Location = new System.Drawing.Point(15, 73);
            this.btnEntre.Name = "btnEntre";
            this.btnEntre.Size = new System.Drawing.Size(61, 17);
            this.btnEntre.TabIndex = 9;
            this.btnEntre.Text = "Entre le";
            this.btnEntre.UseVisualStyleBackColor = true;
            this.btnEntre.CheckedChanged += new System.EventHandler(this.btnEntre_CheckedChanged);
            // 
            // btnApres
            // 
            this.btnApres.AutoSize = true;
            this.btnApres.Location = new System.Drawing.Point(16, 50);
            this.btnApres.Name = "btnApres";
            this.btnApres.Size = new System.Drawing.Size(63, 17);
            this.btnApres.TabIndex = 8;
            this.btnApres.Text = "Après le";
            this.btnApres.UseVisualStyleBackColor = true;
            this.btnApres.CheckedChanged += new System.EventHandler(this.btnApres_CheckedChanged);
            // 
            // btnAvant
            // 
            this.btnAvant.AutoSize = true;
            this.btnAvant.Location = new System.Drawing.Point(16, 27);
            this.btnAvant.Name = "btnAvant";
            this.btnAvant.Size = new System.Drawing.Size(64, 17);
            this.btnAvant.TabIndex = 7;
            this.btnAvant.Text = "Avant le";
            this.btnAvant.UseVisualStyleBackColor = true;
            this.btnAvant.CheckedChanged += new System.EventHandler(this.btnAvant_CheckedChanged);
            // 
            // lblFiltreDate
            // 
            this.lblFiltreDate.AutoSize = true;
            this.lblFiltreDate.Location = new System.Drawing.Point(3, 0);
            this.lblFiltreDate.Name = "lblFiltreDate";
            this.lblFiltreDate.Size = new System.Drawing.Size(47, 13);
            this.lblFiltreDate.TabIndex = 6;
            this.lblFiltreDate.Text = "Par date";
            // 
            // lblFiltrePoints
            // 
            this.lblFiltrePoints.AutoSize = true;
            this.lblFiltrePoints.Location = new System.Drawing.Point(34, 19);
            this.lblFiltrePoints.Name = "lblFiltrePoints";
            this.lblFiltrePoints.Size = new System.Drawing.Size(54, 13);
            this.lblFiltrePoints.TabIndex = 5;
            this.lblFiltrePoints.Text = "Par points";
            // 
            // chkPointsDisponibles
            // 
            this.chkPointsDisponibles.CheckOnClick = true;
            this.chkPointsDisponibles.FormattingEnabled = true;
            this.chkPointsDisponibles.Location = new System.Drawing.Point(50, 35);
            this.chkPointsDisponibles.Name = "chkPointsDisponibles";
            this.chkPointsDisponibles.Size = new System.Drawing.Size(179, 94);
            this.chkPointsDisponibles.TabIndex = 6;
            this.chkPointsDisponibles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkPointsDisponibles_ItemCheck);
            this.chkPointsDisponibles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkPointsDisponibles_KeyDown);
            this.chkPointsDisponibles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkPointsDisponibles_MouseDown);
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.fichierToolStripMenuItem.Text = "Fichier";
            // 
            // nouveauToolStripMenuItem
            // 
            this.nouveauToolStripMenuItem.Name = "nouveauToolStripMenuItem";
            this.nouveauToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.nouveauToolStripMenuItem.Text = "Nouveau";
            // 
            // ouvrirToolStripMenuItem
            // 
            this.ouvrirToolStripMenuItem.Name = "ouvrirToolStripMenuItem";
            this.ouvrirToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.ouvrirToolStripMenuItem.Text = "Ouvrir";
            // 
            // importerDepuisExcelToolStripMenuItem
            // 
            this.importerDepuisExcelToolStripMenuItem.Name = "importerDepuisExcelToolStripMenuItem";
            this.importerDepuisExcelToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.importerDepuisExcelToolStripMenuItem.Text = "Importer depuis Excel";
            // 
            // enregistrerToolStripMenuItem
            // 
            this.enregistrerToolStripMenuItem.Name = "enregistrerToolStripMenuItem";
            this.enregistrerToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.enregistrerToolStripMenuItem.Text = "Enregistrer";
            // 
            // enregistrerSousToolStripMenuItem
            // 
            this.enregistrerSousToolStripMenuItem.Name = "enregistrerSousToolStripMenuItem";
            this.enregistrerSousToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.enregistrerSousToolStripMenuItem.Text = "Enregistrer sous...";
            // 
            // imprimerToolStripMenuItem
            // 
            this.imprimerToolStripMenuItem.Name = "imprimerToolStripMenuItem";
            this.imprimerToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.imprimerToolStripMenuItem.Text = "Imprimer";
            // 
            // quitterToolStripMenuItem
            // 
            this.quitterToolStripMenuItem.Name = "quitterToolStripMenuItem";
            this.quitterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.quitterToolStripMenuItem.Text = "Quitter";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionToolStripMenuItem.Text = "Option";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFichier,
            this.mnuOptions,
            this.mnuCartouche,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1327, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuCartouche
            // 
            this.mnuCartouche.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCartoucheModifier,
            this.mnuCartoucheChoixLogo});
            this.mnuCartouche.Name = "mnuCartouche";
            this.mnuCartouche.Size = new System.Drawing.Size(74, 20);
            this.mnuCartouche.Text = "Cartouche";
            // 
            // mnuCartoucheModifier
            // 
            this.mnuCartoucheModifier.Name = "mnuCartoucheModifier";
            this.mnuCartoucheModifier.Size = new System.Drawing.Size(207, 22);
            this.mnuCartoucheModifier.Text = "Modifier le cartouche";
            this.mnuCartoucheModifier.Click += new System.EventHandler(this.mnuCartoucheModifier_Click);
            // 
            // mnuCartoucheChoixLogo
            // 
            this.mnuCartoucheChoixLogo.Name = "mnuCartoucheChoixLogo";
            this.mnuCartoucheChoixLogo.Size = new System.Drawing.Size(207, 22);
            this.mnuCartoucheChoixLogo.Text = "Choisir le logo par défaut";
            this.mnuCartoucheChoixLogo.Click += new System.EventHandler(this.mnuCartoucheChoixLogo_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aProposDeToolStripMenuItem,
            this.verifierMiseJourToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "?";
            // 
            // aProposDeToolStripMenuItem
            // 
            this.aProposDeToolStripMenuItem.Name = "aProposDeToolStripMenuItem";
            this.aProposDeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.aProposDeToolStripMenuItem.Text = "A propos de ...";
            this.aProposDeToolStripMenuItem.Click += new System.EventHandler(this.aProposDeToolStripMenuItem_Click);
            // 
            // verifierMiseJourToolStripMenuItem
            // 
            this.verifierMiseJourToolStripMenuItem.Name = "verifierMiseJourToolStripMenuItem";
            this.verifierMiseJourToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.verifierMiseJourToolStripMenuItem.Text = "Vérifier les mises à jour ...";
            this.verifierMiseJourToolStripMenuItem.Click += new System.EventHandler(this.verifierMiseJourToolStripMenuItem_Click);
            // 
            // ficherToolStripMenuItem
            // 
            this.ficherToolStripMenuItem.Name = "ficherToolStripMenuItem";
            this.ficherToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.ficherToolStripMenuItem.Text = "Ficher";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // nouveauToolStripMenuItem1
            // 
            this.nouveauToolStripMenuItem1.Name = "nouveauToolStripMenuItem1";
            this.nouveauToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.nouveauToolStripMenuItem1.Text = "Nouveau";
            // 
            // ouvrirToolStripMenuItem1
            // 
            this.ouvrirToolStripMenuItem1.Name = "ouvrirToolStripMenuItem1";
            this.ouvrirToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.ouvrirToolStripMenuItem1.Text = "Ouvrir";
            // 
            // importerDepuisExcelToolStripMenuItem1
            // 
            this.importerDepuisExcelToolStripMenuItem1.Name = "importerDepuisExcelToolStripMenuItem1";
            this.importerDepuisExcelToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.importerDepuisExcelToolStripMenuItem1.Text = "Importer depuis Excel";
            // 
            // enregistrerToolStripMenuItem1
            // 
            this.enregistrerToolStripMenuItem1.Name = "enregistrerToolStripMenuItem1";
            this.enregistrerToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.enregistrerToolStripMenuItem1.Text = "Enregistrer";
            // 
            // enregirstrerSousToolStripMenuItem
            // 
            this.enregirstrerSousToolStripMenuItem.Name = "enregirstrerSousToolStripMenuItem";
            this.enregirstrerSousToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.enregirstrerSousToolStripMenuItem.Text = "Enregirstrer sous...";
            // 
            // imprimerToolStripMenuItem1
            // 
            this.imprimerToolStripMenuItem1.Name = "imprimerToolStripMenuItem1";
            this.imprimerToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.imprimerToolStripMenuItem1.Text = "Imprimer";
            // 
            // quitterToolStripMenuItem1
            // 
            this.quitterToolStripMenuItem1.Name = "quitterToolStripMenuItem1";
            this.quitterToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.quitterToolStripMenuItem1.Text = "Quitter";
            // 
            // formatDesDonnéesToolStripMenuItem
            // 
            this.formatDesDonnéesToolStripMenuItem.Name = "formatDesDonnéesToolStripMenuItem";
            this.formatDesDonnéesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.formatDesDonnéesToolStripMenuItem.Text = "Format des données";
            // 
            // traitementDesRésultatsToolStripMenuItem
            // 
            this.traitementDesRésultatsToolStripMenuItem.Name = "traitementDesRésultatsToolStripMenuItem";
            this.traitementDesRésultatsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.traitementDesRésultatsToolStripMenuItem.Text = "Traitement des résultats";
            // 
            // tabEnsemble
            // 
            this.tabEnsemble.Controls.Add(this.tabDonnees);
            this.tabEnsemble.Controls.Add(this.tabDeplacement);
            this.tabEnsemble.Controls.Add(this.tabAsaoka);
            this.tabEnsemble.Controls.Add(this.tabValleLix);
            this.tabEnsemble.Controls.Add(this.tabRecordon);
            this.tabEnsemble.Controls.Add(this.tabAlpha);
            this.tabEnsemble.Controls.Add(this.tabResumeRecordon);
            this.tabEnsemble.Controls.Add(this.tabResumeGlobal);
            this.tabEnsemble.Location = new System.Drawing.Point(12, 52);
            this.tabEnsemble.Name = "tabEnsemble";
            this.tabEnsemble.SelectedIndex = 0;
            this.tabEnsemble.Size = new System.Drawing.Size(1303, 664);
            this.tabEnsemble.TabIndex = 9;
            this.tabEnsemble.SelectedIndexChanged += new System.EventHandler(this.tabEnsemble_SelectedIndexChanged);
            // 
            // tabDonnees
            // 
            this.tabDonnees.BackColor = System.Drawing.SystemColors.Control;
            this.tabDonnees.Controls.Add(this.graDeplTps);
            this.tabDonnees.Controls.Add(this.graVitesseTps);
            this.tabDonnees.Controls.Add(this.lblPageDonnees);
            this.tabDonnees.Controls.Add(this.dgdvwDonnees);
            this.tabDonnees.Controls.Add(this.grpFiltre);
            this.tabDonnees.Location = new System.Drawing.Point(4, 22);
            this.tabDonnees.Name = "tabDonnees";
            this.tabDonnees.Padding = new System.Windows.Forms.Padding(3);
            this.tabDonnees.Size = new System.Drawing.Size(1295, 638);
            this.tabDonnees.TabIndex = 0;
            this.tabDonnees.Text = "Données";
            // 
            // graDeplTps
            // 
            chartArea7.Name = "ChartArea1";
            this.graDeplTps.ChartAreas.Add(chartArea7);
            legend7.Name = "Legend1";
            this.graDeplTps.Legends.Add(legend7);
            this.graDeplTps.Location = new System.Drawing.Point(755, 319);
            this.graDeplTps.Name = "graDeplTps";
            series7.ChartArea = "ChartArea1";
            series7.Legend = "Legend1";
            series7.Name = "Series1";
            this.graDeplTps.Series.Add(series7);
            this.graDeplTps.Size = new System.Drawing.Size(534, 307);
            this.graDeplTps.TabIndex = 5;
            this.graDeplTps.Text = "Déplacement";
            title1.Name = "Title1";
            title1.Text = "Déplacement en fonction du temps";
            this.graDeplTps.Titles.Add(title1);
            this.graDeplTps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graDeplTps_MouseDown);
            this.graDeplTps.MouseLeave += new System.EventHandler(this.graDeplTps_MouseLeave);
            this.graDeplTps.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graDeplTps_MouseMove);
            // 
            // graVitesseTps
            // 
            chartArea8.Name = "ChartArea1";
            this.graVitesseTps.ChartAreas.Add(chartArea8);
            legend8.Name = "Legend1";
            this.graVitesseTps.Legends.Add(legend8);
            this.graVitesseTps.Location = new System.Drawing.Point(755, 6);
            this.graVitesseTps.Name = "graVitesseTps";
            series8.ChartArea = "ChartArea1";
            series8.Legend = "Legend1";
            series8.Name = "Series1";
            this.graVitesseTps.Series.Add(series8);
            this.graVitesseTps.Size = new System.Drawing.Size(534, 307);
            this.graVitesseTps.TabIndex = 4;
            this.graVitesseTps.Text = "Vitesse de déplacement";
            title2.Name = "Title1";
            title2.Text = "Vitesse de déplacement en fonction du temps";
            this.graVitesseTps.Titles.Add(title2);
            this.graVitesseTps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graVitesseTps_MouseDown);
            this.graVitesseTps.MouseLeave += new System.EventHandler(this.graVitesseTps_MouseLeave);
            this.graVitesseTps.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graVitesseTps_MouseMove);
            // 
            // lblPageDonnees
            // 
            this.lblPageDonnees.AutoSize = true;
            this.lblPageDonnees.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblPageDonnees.Location = new System.Drawing.Point(139, 6);
            this.lblPageDonnees.Name = "lblPageDonnees";
            this.lblPageDonnees.Size = new System.Drawing.Size(476, 20);
            this.lblPageDonnees.TabIndex = 8;
            this.lblPageDonnees.Text = "Entrez vos données dans le tableau suivant ou importez-les (Ctrl-I)";
            // 
            // tabDeplacement
            // 
            this.tabDeplacement.BackColor = System.Drawing.SystemColors.Control;
            this.tabDeplacement.Controls.Add(this.panChoixPointDepl);
            this.tabDeplacement.Controls.Add(this.graVitessefTps);
            this.tabDeplacement.Controls.Add(this.graAltfTpsEtDeplfTps);
            this.tabDeplacement.Location = new System.Drawing.Point(4, 22);
            this.tabDeplacement.Name = "tabDeplacement";
            this.tabDeplacement.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeplacement.Size = new System.Drawing.Size(1295, 638);
            this.tabDeplacement.TabIndex = 1;
            this.tabDeplacement.Text = "Déplacement";
            // 
            // panChoixPointDepl
            // 
            this.panChoixPointDepl.Controls.Add(this.lblChoixPointDepl);
            this.panChoixPointDepl.Controls.Add(this.cmbChoixPointDepl);
            this.panChoixPointDepl.Location = new System.Drawing.Point(9, 6);
            this.panChoixPointDepl.Name = "panChoixPointDepl";
            this.panChoixPointDepl.Size = new System.Drawing.Size(276, 33);
            this.panChoixPointDepl.TabIndex = 4;
            // 
            // lblChoixPointDepl
            // 
            this.lblChoixPointDepl.AutoSize = true;
            this.lblChoixPointDepl.Location = new System.Drawing.Point(3, 8);
            this.lblChoixPointDepl.Name = "lblChoixPointDepl";
            this.lblChoixPointDepl.Size = new System.Drawing.Size(133, 13);
            this.lblChoixPointDepl.TabIndex = 1;
            this.lblChoixPointDepl.Text = "Point de mesure à étudier :";
            // 
            // cmbChoixPointDepl
            // 
            this.cmbChoixPointDepl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoixPointDepl.FormattingEnabled = true;
            this.cmbChoixPointDepl.Location = new System.Drawing.Point(153, 5);
            this.cmbChoixPointDepl.Name = "cmbChoixPointDepl";
            this.cmbChoixPointDepl.Size = new System.Drawing.Size(105, 21);
            this.cmbChoixPointDepl.TabIndex = 1;
            this.cmbChoixPointDepl.SelectedValueChanged += new System.EventHandler(this.cmbChoixPointDepl_SelectedValueChanged);
            // 
            // graVitessefTps
            // 
            chartArea9.Name = "ChartArea1";
            this.graVitessefTps.ChartAreas.Add(chartArea9);
            legend9.Name = "Legend1";
            this.graVitessefTps.Legends.Add(legend9);
            this.graVitessefTps.Location = new System.Drawing.Point(670, 54);
            this.graVitessefTps.Name = "graVitessefTps";
            series9.ChartArea = "ChartArea1";
            series9.Legend = "Legend1";
            series9.Name = "Series1";
            this.graVitessefTps.Series.Add(series9);
            this.graVitessefTps.Size = new System.Drawing.Size(619, 578);
            this.graVitessefTps.TabIndex = 3;
            // 
            // graAltfTpsEtDeplfTps
            // 
            chartArea10.Name = "ChartArea1";
            this.graAltfTpsEtDeplfTps.ChartAreas.Add(chartArea10);
            legend10.Name = "Legend1";
            this.graAltfTpsEtDeplfTps.Legends.Add(legend10);
            this.graAltfTpsEtDeplfTps.Location = new System.Drawing.Point(9, 54);
            this.graAltfTpsEtDeplfTps.Name = "graAltfTpsEtDeplfTps";
            series10.ChartArea = "ChartArea1";
            series10.Legend = "Legend1";
            series10.Name = "Series1";
            this.graAltfTpsEtDeplfTps.Series.Add(series10);
            this.graAltfTpsEtDeplfTps.Size = new System.Drawing.Size(655, 578);
            this.graAltfTpsEtDeplfTps.TabIndex = 2;
            // 
            // tabAsaoka
            // 
            this.tabAsaoka.BackColor = System.Drawing.SystemColors.Control;
            this.tabAsaoka.Controls.Add(this.panDescriptionZoomAsaoka);
            this.tabAsaoka.Controls.Add(this.panResultatsAsaoka);
            this.tabAsaoka.Controls.Add(this.panOptionsAsaoka);
            this.tabAsaoka.Controls.Add(this.panGraphNAAsaoka);
            this.tabAsaoka.Controls.Add(this.panChoixPointAsaoka);
            this.tabAsaoka.Controls.Add(this.tlbZoom);
            this.tabAsaoka.Controls.Add(this.graZoomAsaoka);
            this.tabAsaoka.Controls.Add(this.graAsaoka);
            this.tabAsaoka.Location = new System.Drawing.Point(4, 22);
            this.tabAsaoka.Name = "tabAsaoka";
            this.tabAsaoka.Padding = new System.Windows.Forms.Padding(3);
            this.tabAsaoka.Size = new System.Drawing.Size(1295, 638);
            this.tabAsaoka.TabIndex = 2;
            this.tabAsaoka.Text = "Asaoka";
            // 
            // panDescriptionZoomAsaoka
            // 
            this.panDescriptionZoomAsaoka.Controls.Add(this.txtInfosZoom);
            this.panDescriptionZoomAsaoka.Controls.Add(this.pctbxLoupe);
            this.panDescriptionZoomAsaoka.Location = new System.Drawing.Point(949, 518);
            this.panDescriptionZoomAsaoka.Name = "panDescriptionZoomAsaoka";
            this.panDescriptionZoomAsaoka.Size = new System.Drawing.Size(334, 108);
            this.panDescriptionZoomAsaoka.TabIndex = 15;
            // 
            // txtInfosZoom
            // 
            this.txtInfosZoom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfosZoom.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtInfosZoom.Enabled = false;
            this.txtInfosZoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtInfosZoom.Location = new System.Drawing.Point(13, 15);
            this.txtInfosZoom.Multiline = true;
            this.txtInfosZoom.Name = "txtInfosZoom";
            this.txtInfosZoom.ReadOnly = true;
            this.txtInfosZoom.Size = new System.Drawing.Size(184, 56);
            this.txtInfosZoom.TabIndex = 9;
            this.txtInfosZoom.Text = "Pour zoomer, sélectionner sur le graphique d\'ensemble la zone que vous voulez voir" +
    " en grand.";
            this.txtInfosZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pctbxLoupe
            // 
            this.pctbxLoupe.Image = global::CVue.Properties.Resources.Loupe;
            this.pctbxLoupe.Location = new System.Drawing.Point(213, 0);
            this.pctbxLoupe.Name = "pctbxLoupe";
            this.pctbxLoupe.Size = new System.Drawing.Size(107, 99);
            this.pctbxLoupe.TabIndex = 2;
            this.pctbxLoupe.TabStop = false;
            // 
            // panResultatsAsaoka
            // 
            this.panResultatsAsaoka.Controls.Add(this.lblInterDroitesUnit);
            this.panResultatsAsaoka.Controls.Add(this.lblValCalculeeAsaokaUnit);
            this.panResultatsAsaoka.Controls.Add(this.txtInterDroites);
            this.panResultatsAsaoka.Controls.Add(this.lblInterDroites);
            this.panResultatsAsaoka.Controls.Add(this.txtValCalculeeAsaoka);
            this.panResultatsAsaoka.Controls.Add(this.lblValCalculeeAsaoka);
            this.panResultatsAsaoka.Location = new System.Drawing.Point(6, 584);
            this.panResultatsAsaoka.Name = "panResultatsAsaoka";
            this.panResultatsAsaoka.Size = new System.Drawing.Size(847, 51);
            this.panResultatsAsaoka.TabIndex = 14;
            // 
            // lblInterDroitesUnit
            // 
            this.lblInterDroitesUnit.AutoSize = true;
            this.lblInterDroitesUnit.Location = new System.Drawing.Point(743, 29);
            this.lblInterDroitesUnit.Name = "lblInterDroitesUnit";
            this.lblInterDroitesUnit.Size = new System.Drawing.Size(32, 13);
            this.lblInterDroitesUnit.TabIndex = 16;
            this.lblInterDroitesUnit.Text = "[Unit]";
            // 
            // lblValCalculeeAsaokaUnit
            // 
            this.lblValCalculeeAsaokaUnit.AutoSize = true;
            this.lblValCalculeeAsaokaUnit.Location = new System.Drawing.Point(743, 4);
            this.lblValCalculeeAsaokaUnit.Name = "lblValCalculeeAsaokaUnit";
            this.lblValCalculeeAsaokaUnit.Size = new System.Drawing.Size(32, 13);
            this.lblValCalculeeAsaokaUnit.TabIndex = 11;
            this.lblValCalculeeAsaokaUnit.Text = "[Unit]";
            // 
            // txtInterDroites
            // 
            this.txtInterDroites.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtInterDroites.Location = new System.Drawing.Point(650, 26);
            this.txtInterDroites.Name = "txtInterDroites";
            this.txtInterDroites.ReadOnly = true;
            this.txtInterDroites.Size = new System.Drawing.Size(79, 20);
            this.txtInterDroites.TabIndex = 7;
            // 
            // lblInterDroites
            // 
            this.lblInterDroites.AutoSize = true;
            this.lblInterDroites.Location = new System.Drawing.Point(0, 29);
            this.lblInterDroites.Name = "lblInterDroites";
            this.lblInterDroites.Size = new System.Drawing.Size(637, 13);
            this.lblInterDroites.TabIndex = 10;
            this.lblInterDroites.Text = "Valeur de déplacement final représenté par l\'intersection de la droite d\'Asaoka et" +
    " de la première bissectrice sur le graphique ci-dessus :";
            // 
            // txtValCalculeeAsaoka
            // 
            this.txtValCalculeeAsaoka.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtValCalculeeAsaoka.Location = new System.Drawing.Point(650, 0);
            this.txtValCalculeeAsaoka.Name = "txtValCalculeeAsaoka";
            this.txtValCalculeeAsaoka.ReadOnly = true;
            this.txtValCalculeeAsaoka.Size = new System.Drawing.Size(79, 20);
            this.txtValCalculeeAsaoka.TabIndex = 6;
            // 
            // lblValCalculeeAsaoka
            // 
            this.lblValCalculeeAsaoka.AutoSize = true;
            this.lblValCalculeeAsaoka.Location = new System.Drawing.Point(0, 4);
            this.lblValCalculeeAsaoka.Name = "lblValCalculeeAsaoka";
            this.lblValCalculeeAsaoka.Size = new System.Drawing.Size(644, 13);
            this.lblValCalculeeAsaoka.TabIndex = 7;
            this.lblValCalculeeAsaoka.Text = "Valeur de déplacement final calculée à partir de la dérivée de l\'équation ax²+bx+" +
    "c représentant les déplacements en fonction du temps :";
            // 
            // panOptionsAsaoka
            // 
            this.panOptionsAsaoka.Controls.Add(this.lblNbPtsAsaoka);
            this.panOptionsAsaoka.Controls.Add(this.lblPasTemps);
            this.panOptionsAsaoka.Controls.Add(this.nudNbPtsAsaoka);
            this.panOptionsAsaoka.Controls.Add(this.nudPasTemps);
            this.panOptionsAsaoka.Controls.Add(this.btnMaxNbPtsAsaoka);
            this.panOptionsAsaoka.Location = new System.Drawing.Point(859, 0);
            this.panOptionsAsaoka.Name = "panOptionsAsaoka";
            this.panOptionsAsaoka.Size = new System.Drawing.Size(430, 94);
            this.panOptionsAsaoka.TabIndex = 13;
            // 
            // lblNbPtsAsaoka
            // 
            this.lblNbPtsAsaoka.AutoSize = true;
            this.lblNbPtsAsaoka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblNbPtsAsaoka.Location = new System.Drawing.Point(3, 17);
            this.lblNbPtsAsaoka.Name = "lblNbPtsAsaoka";
            this.lblNbPtsAsaoka.Size = new System.Drawing.Size(313, 15);
            this.lblNbPtsAsaoka.TabIndex = 3;
            this.lblNbPtsAsaoka.Text = "Nombre de points à considérer pour construire Asaoka : ";
            // 
            // lblPasTemps
            // 
            this.lblPasTemps.AutoSize = true;
            this.lblPasTemps.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblPasTemps.Location = new System.Drawing.Point(3, 62);
            this.lblPasTemps.Name = "lblPasTemps";
            this.lblPasTemps.Size = new System.Drawing.Size(88, 15);
            this.lblPasTemps.TabIndex = 4;
            this.lblPasTemps.Text = "Pas de temps :";
            // 
            // nudNbPtsAsaoka
            // 
            this.nudNbPtsAsaoka.Location = new System.Drawing.Point(323, 17);
            this.nudNbPtsAsaoka.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudNbPtsAsaoka.Name = "nudNbPtsAsaoka";
            this.nudNbPtsAsaoka.Size = new System.Drawing.Size(46, 20);
            this.nudNbPtsAsaoka.TabIndex = 1;
            this.nudNbPtsAsaoka.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudNbPtsAsaoka.ValueChanged += new System.EventHandler(this.nudNbPtsAsaoka_ValueChanged);
            // 
            // nudPasTemps
            // 
            this.nudPasTemps.DecimalPlaces = 1;
            this.nudPasTemps.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudPasTemps.Location = new System.Drawing.Point(323, 62);
            this.nudPasTemps.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPasTemps.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudPasTemps.Name = "nudPasTemps";
            this.nudPasTemps.Size = new System.Drawing.Size(46, 20);
            this.nudPasTemps.TabIndex = 3;
            this.nudPasTemps.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPasTemps.ValueChanged += new System.EventHandler(this.nudPasTemps_ValueChanged);
            this.nudPasTemps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPasTemps_KeyDown);
            // 
            // btnMaxNbPtsAsaoka
            // 
            this.btnMaxNbPtsAsaoka.Location = new System.Drawing.Point(375, 15);
            this.btnMaxNbPtsAsaoka.Name = "btnMaxNbPtsAsaoka";
            this.btnMaxNbPtsAsaoka.Size = new System.Drawing.Size(38, 20);
            this.btnMaxNbPtsAsaoka.TabIndex = 2;
            this.btnMaxNbPtsAsaoka.Text = "Max.";
            this.btnMaxNbPtsAsaoka.UseVisualStyleBackColor = true;
            this.btnMaxNbPtsAsaoka.Click += new System.EventHandler(this.btnMaxNbPtsAsaoka_Click);
            // 
            // panGraphNAAsaoka
            // 
            this.panGraphNAAsaoka.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panGraphNAAsaoka.Controls.Add(this.btnOptionsImpressionAsaoka);
            this.panGraphNAAsaoka.Controls.Add(this.lblGraphNAAsaoka);
            this.panGraphNAAsaoka.Location = new System.Drawing.Point(405, 225);
            this.panGraphNAAsaoka.Name = "panGraphNAAsaoka";
            this.panGraphNAAsaoka.Size = new System.Drawing.Size(524, 164);
            this.panGraphNAAsaoka.TabIndex = 12;
            this.panGraphNAAsaoka.Visible = false;
            // 
            // btnOptionsImpressionAsaoka
            // 
            this.btnOptionsImpressionAsaoka.Location = new System.Drawing.Point(204, 85);
            this.btnOptionsImpressionAsaoka.Name = "btnOptionsImpressionAsaoka";
            this.btnOptionsImpressionAsaoka.Size = new System.Drawing.Size(125, 39);
            this.btnOptionsImpressionAsaoka.TabIndex = 1;
            this.btnOptionsImpressionAsaoka.Text = "Modifier les options d\'impression";
            this.btnOptionsImpressionAsaoka.UseVisualStyleBackColor = true;
            this.btnOptionsImpressionAsaoka.Click += new System.EventHandler(this.btnOptionsImpressionAsaoka_Click);
            // 
            // lblGraphNAAsaoka
            // 
            this.lblGraphNAAsaoka.AutoSize = true;
            this.lblGraphNAAsaoka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGraphNAAsaoka.Location = new System.Drawing.Point(85, 25);
            this.lblGraphNAAsaoka.Name = "lblGraphNAAsaoka";
            this.lblGraphNAAsaoka.Size = new System.Drawing.Size(362, 15);
            this.lblGraphNAAsaoka.TabIndex = 0;
            this.lblGraphNAAsaoka.Text = "Ces graphiques ont été désactivés dans les options d\'impression.";
            // 
            // panChoixPointAsaoka
            // 
            this.panChoixPointAsaoka.Controls.Add(this.lblChoixPointAsaoka);
            this.panChoixPointAsaoka.Controls.Add(this.cmbChoixPointAsaoka);
            this.panChoixPointAsaoka.Location = new System.Drawing.Point(9, 6);
            this.panChoixPointAsaoka.Name = "panChoixPointAsaoka";
            this.panChoixPointAsaoka.Size = new System.Drawing.Size(276, 33);
            this.panChoixPointAsaoka.TabIndex = 11;
            // 
            // lblChoixPointAsaoka
            // 
            this.lblChoixPointAsaoka.AutoSize = true;
            this.lblChoixPointAsaoka.Location = new System.Drawing.Point(3, 8);
            this.lblChoixPointAsaoka.Name = "lblChoixPointAsaoka";
            this.lblChoixPointAsaoka.Size = new System.Drawing.Size(133, 13);
            this.lblChoixPointAsaoka.TabIndex = 1;
            this.lblChoixPointAsaoka.Text = "Point de mesure à étudier :";
            // 
            // cmbChoixPointAsaoka
            // 
            this.cmbChoixPointAsaoka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoixPointAsaoka.FormattingEnabled = true;
            this.cmbChoixPointAsaoka.Location = new System.Drawing.Point(153, 5);
            this.cmbChoixPointAsaoka.Name = "cmbChoixPointAsaoka";
            this.cmbChoixPointAsaoka.Size = new System.Drawing.Size(105, 21);
            this.cmbChoixPointAsaoka.TabIndex = 1;
            this.cmbChoixPointAsaoka.SelectedValueChanged += new System.EventHandler(this.cmbChoixPointAsaoka_SelectedValueChanged);
            // 
            // tlbZoom
            // 
            this.tlbZoom.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tlbZoom.Dock = System.Windows.Forms.DockStyle.None;
            this.tlbZoom.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.tlbZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnStopZoom});
            this.tlbZoom.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tlbZoom.Location = new System.Drawing.Point(1265, 116);
            this.tlbZoom.Name = "tlbZoom";
            this.tlbZoom.Size = new System.Drawing.Size(24, 86);
            this.tlbZoom.TabIndex = 5;
            this.tlbZoom.Text = "Gestion du zoom";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = global::CVue.Properties.Resources.zoomIn;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(22, 22);
            this.btnZoomIn.Text = "Zoom +";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = global::CVue.Properties.Resources.zoomOut;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(22, 22);
            this.btnZoomOut.Text = "Zoom -";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnStopZoom
            // 
            this.btnStopZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStopZoom.Image = global::CVue.Properties.Resources.stopZoom;
            this.btnStopZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStopZoom.Name = "btnStopZoom";
            this.btnStopZoom.Size = new System.Drawing.Size(22, 22);
            this.btnStopZoom.Text = "Annuler le zoom";
            this.btnStopZoom.Click += new System.EventHandler(this.btnStopZoom_Click);
            // 
            // graZoomAsaoka
            // 
            chartArea11.Name = "ChartArea1";
            this.graZoomAsaoka.ChartAreas.Add(chartArea11);
            this.graZoomAsaoka.Cursor = System.Windows.Forms.Cursors.Hand;
            legend11.Name = "Legend1";
            this.graZoomAsaoka.Legends.Add(legend11);
            this.graZoomAsaoka.Location = new System.Drawing.Point(859, 103);
            this.graZoomAsaoka.Name = "graZoomAsaoka";
            series11.ChartArea = "ChartArea1";
            series11.Legend = "Legend1";
            series11.Name = "Series1";
            this.graZoomAsaoka.Series.Add(series11);
            this.graZoomAsaoka.Size = new System.Drawing.Size(403, 399);
            this.graZoomAsaoka.TabIndex = 4;
            this.graZoomAsaoka.Text = "chart1";
            title3.Name = "Title1";
            title3.Text = "Zoom sur l\'intersection des droites";
            this.graZoomAsaoka.Titles.Add(title3);
            this.graZoomAsaoka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graZoomAsaoka_MouseDown);
            this.graZoomAsaoka.MouseLeave += new System.EventHandler(this.graZoomAsaoka_MouseLeave);
            this.graZoomAsaoka.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graZoomAsaoka_MouseMove);
            this.graZoomAsaoka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.graZoomAsaoka_MouseUp);
            // 
            // graAsaoka
            // 
            chartArea12.Name = "ChartArea1";
            this.graAsaoka.ChartAreas.Add(chartArea12);
            this.graAsaoka.Cursor = System.Windows.Forms.Cursors.Cross;
            legend12.Name = "Legend1";
            this.graAsaoka.Legends.Add(legend12);
            this.graAsaoka.Location = new System.Drawing.Point(6, 45);
            this.graAsaoka.Name = "graAsaoka";
            series12.ChartArea = "ChartArea1";
            series12.Legend = "Legend1";
            series12.Name = "Series1";
            this.graAsaoka.Series.Add(series12);
            this.graAsaoka.Size = new System.Drawing.Size(847, 525);
            this.graAsaoka.TabIndex = 0;
            title4.Name = "Title1";
            title4.Text = "Graphique d\'Asaoka";
            this.graAsaoka.Titles.Add(title4);
            this.graAsaoka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graAsaoka_MouseDown);
            this.graAsaoka.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graAsaoka_MouseMove);
            this.graAsaoka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.graAsaoka_MouseUp);
            // 
            // tabValleLix
            // 
            this.tabValleLix.BackColor = System.Drawing.SystemColors.Control;
            this.tabValleLix.Controls.Add(this.panResultatsValleLix);
            this.tabValleLix.Controls.Add(this.panOptionsValleLix);
            this.tabValleLix.Controls.Add(this.panGraphNAValleLix);
            this.tabValleLix.Controls.Add(this.btnAnnuleSelecValleLix);
            this.tabValleLix.Controls.Add(this.gra2ValleLix);
            this.tabValleLix.Controls.Add(this.panChoixPointValleLix);
            this.tabValleLix.Controls.Add(this.graValleLix);
            this.tabValleLix.Location = new System.Drawing.Point(4, 22);
            this.tabValleLix.Name = "tabValleLix";
            this.tabValleLix.Padding = new System.Windows.Forms.Padding(3);
            this.tabValleLix.Size = new System.Drawing.Size(1295, 638);
            this.tabValleLix.TabIndex = 7;
            this.tabValleLix.Text = "ValleLix";
            // 
            // panResultatsValleLix
            // 
            this.panResultatsValleLix.Controls.Add(this.lblSValleLixUnit);
            this.panResultatsValleLix.Controls.Add(this.lblBValleLixUnit);
            this.panResultatsValleLix.Controls.Add(this.lblPValleLixUnit);
            this.panResultatsValleLix.Controls.Add(this.lblAValleLixUnit);
            this.panResultatsValleLix.Controls.Add(this.lblFValleLixUnit);
            this.panResultatsValleLix.Controls.Add(this.txtSValleLix);
            this.panResultatsValleLix.Controls.Add(this.txtPValleLix);
            this.panResultatsValleLix.Controls.Add(this.txtFValleLix);
            this.panResultatsValleLix.Controls.Add(this.txtRCarreValleLix);
            this.panResultatsValleLix.Controls.Add(this.txtBValleLix);
            this.panResultatsValleLix.Controls.Add(this.txtAValleLix);
            this.panResultatsValleLix.Controls.Add(this.lblPValleLix);
            this.panResultatsValleLix.Controls.Add(this.lblSValleLix);
            this.panResultatsValleLix.Controls.Add(this.lblFValleLix);
            this.panResultatsValleLix.Controls.Add(this.lblRCarreValleLix);
            this.panResultatsValleLix.Controls.Add(this.lblBValleLix);
            this.panResultatsValleLix.Controls.Add(this.lblAValleLix);
            this.panResultatsValleLix.Location = new System.Drawing.Point(789, 4);
            this.panResultatsValleLix.Name = "panResultatsValleLix";
            this.panResultatsValleLix.Size = new System.Drawing.Size(500, 105);
            this.panResultatsValleLix.TabIndex = 19;
            // 
            // lblSValleLixUnit
            // 
            this.lblSValleLixUnit.AutoSize = true;
            this.lblSValleLixUnit.Location = new System.Drawing.Point(447, 73);
            this.lblSValleLixUnit.Name = "lblSValleLixUnit";
            this.lblSValleLixUnit.Size = new System.Drawing.Size(32, 13);
            this.lblSValleLixUnit.TabIndex = 36;
            this.lblSValleLixUnit.Text = "[Unit]";
            // 
            // lblBValleLixUnit
            // 
            this.lblBValleLixUnit.AutoSize = true;
            this.lblBValleLixUnit.Location = new System.Drawing.Point(162, 46);
            this.lblBValleLixUnit.Name = "lblBValleLixUnit";
            this.lblBValleLixUnit.Size = new System.Drawing.Size(32, 13);
            this.lblBValleLixUnit.TabIndex = 32;
            this.lblBValleLixUnit.Text = "[Unit]";
            // 
            // lblPValleLixUnit
            // 
            this.lblPValleLixUnit.AutoSize = true;
            this.lblPValleLixUnit.Location = new System.Drawing.Point(447, 46);
            this.lblPValleLixUnit.Name = "lblPValleLixUnit";
            this.lblPValleLixUnit.Size = new System.Drawing.Size(32, 13);
            this.lblPValleLixUnit.TabIndex = 35;
            this.lblPValleLixUnit.Text = "[Unit]";
            // 
            // lblAValleLixUnit
            // 
            this.lblAValleLixUnit.AutoSize = true;
            this.lblAValleLixUnit.Location = new System.Drawing.Point(162, 16);
            this.lblAValleLixUnit.Name = "lblAValleLixUnit";
            this.lblAValleLixUnit.Size = new System.Drawing.Size(32, 13);
            this.lblAValleLixUnit.TabIndex = 31;
            this.lblAValleLixUnit.Text = "[Unit]";
            // 
            // lblFValleLixUnit
            // 
            this.lblFValleLixUnit.AutoSize = true;
            this.lblFValleLixUnit.Location = new System.Drawing.Point(447, 16);
            this.lblFValleLixUnit.Name = "lblFValleLixUnit";
            this.lblFValleLixUnit.Size = new System.Drawing.Size(32, 13);
            this.lblFValleLixUnit.TabIndex = 34;
            this.lblFValleLixUnit.Text = "[Unit]";
            // 
            // txtSValleLix
            // 
            this.txtSValleLix.Location = new System.Drawing.Point(329, 73);
            this.txtSValleLix.Name = "txtSValleLix";
            this.txtSValleLix.ReadOnly = true;
            this.txtSValleLix.Size = new System.Drawing.Size(100, 20);
            this.txtSValleLix.TabIndex = 30;
            // 
            // txtPValleLix
            // 
            this.txtPValleLix.Location = new System.Drawing.Point(329, 43);
            this.txtPValleLix.Name = "txtPValleLix";
            this.txtPValleLix.ReadOnly = true;
            this.txtPValleLix.Size = new System.Drawing.Size(100, 20);
            this.txtPValleLix.TabIndex = 29;
            // 
            // txtFValleLix
            // 
            this.txtFValleLix.Location = new System.Drawing.Point(329, 13);
            this.txtFValleLix.Name = "txtFValleLix";
            this.txtFValleLix.ReadOnly = true;
            this.txtFValleLix.Size = new System.Drawing.Size(100, 20);
            this.txtFValleLix.TabIndex = 28;
            // 
            // txtRCarreValleLix
            // 
            this.txtRCarreValleLix.Location = new System.Drawing.Point(67, 73);
            this.txtRCarreValleLix.Name = "txtRCarreValleLix";
            this.txtRCarreValleLix.ReadOnly = true;
            this.txtRCarreValleLix.Size = new System.Drawing.Size(82, 20);
            this.txtRCarreValleLix.TabIndex = 27;
            // 
            // txtBValleLix
            // 
            this.txtBValleLix.Location = new System.Drawing.Point(67, 43);
            this.txtBValleLix.Name = "txtBValleLix";
            this.txtBValleLix.ReadOnly = true;
            this.txtBValleLix.Size = new System.Drawing.Size(82, 20);
            this.txtBValleLix.TabIndex = 26;
            // 
            // txtAValleLix
            // 
            this.txtAValleLix.Location = new System.Drawing.Point(67, 13);
            this.txtAValleLix.Name = "txtAValleLix";
            this.txtAValleLix.ReadOnly = true;
            this.txtAValleLix.Size = new System.Drawing.Size(82, 20);
            this.txtAValleLix.TabIndex = 25;
            // 
            // lblPValleLix
            // 
            this.lblPValleLix.AutoSize = true;
            this.lblPValleLix.Location = new System.Drawing.Point(293, 46);
            this.lblPValleLix.Name = "lblPValleLix";
            this.lblPValleLix.Size = new System.Drawing.Size(25, 13);
            this.lblPValleLix.TabIndex = 24;
            this.lblPValleLix.Text = "δp :";
            // 
            // lblSValleLix
            // 
            this.lblSValleLix.AutoSize = true;
            this.lblSValleLix.Location = new System.Drawing.Point(293, 76);
            this.lblSValleLix.Name = "lblSValleLix";
            this.lblSValleLix.Size = new System.Drawing.Size(24, 13);
            this.lblSValleLix.TabIndex = 23;
            this.lblSValleLix.Text = "δs :";
            // 
            // lblFValleLix
            // 
            this.lblFValleLix.AutoSize = true;
            this.lblFValleLix.Location = new System.Drawing.Point(293, 16);
            this.lblFValleLix.Name = "lblFValleLix";
            this.lblFValleLix.Size = new System.Drawing.Size(22, 13);
            this.lblFValleLix.TabIndex = 22;
            this.lblFValleLix.Text = "δf :";
            // 
            // lblRCarreValleLix
            // 
            this.lblRCarreValleLix.AutoSize = true;
            this.lblRCarreValleLix.Location = new System.Drawing.Point(31, 76);
            this.lblRCarreValleLix.Name = "lblRCarreValleLix";
            this.lblRCarreValleLix.Size = new System.Drawing.Size(24, 13);
            this.lblRCarreValleLix.TabIndex = 21;
            this.lblRCarreValleLix.Text = "R² :";
            // 
            // lblBValleLix
            // 
            this.lblBValleLix.AutoSize = true;
            this.lblBValleLix.Location = new System.Drawing.Point(31, 46);
            this.lblBValleLix.Name = "lblBValleLix";
            this.lblBValleLix.Size = new System.Drawing.Size(20, 13);
            this.lblBValleLix.TabIndex = 20;
            this.lblBValleLix.Text = "B :";
            // 
            // lblAValleLix
            // 
            this.lblAValleLix.AutoSize = true;
            this.lblAValleLix.Location = new System.Drawing.Point(31, 16);
            this.lblAValleLix.Name = "lblAValleLix";
            this.lblAValleLix.Size = new System.Drawing.Size(20, 13);
            this.lblAValleLix.TabIndex = 19;
            this.lblAValleLix.Text = "A :";
            // 
            // panOptionsValleLix
            // 
            this.panOptionsValleLix.Controls.Add(this.btnAppliquerT0Tous);
            this.panOptionsValleLix.Controls.Add(this.nudPropTassPrim);
            this.panOptionsValleLix.Controls.Add(this.lblPropTassPrim);
            this.panOptionsValleLix.Controls.Add(this.nudT0ValleLix);
            this.panOptionsValleLix.Controls.Add(this.lblT0ValleLix);
            this.panOptionsValleLix.Location = new System.Drawing.Point(339, 11);
            this.panOptionsValleLix.Name = "panOptionsValleLix";
            this.panOptionsValleLix.Size = new System.Drawing.Size(428, 86);
            this.panOptionsValleLix.TabIndex = 27;
            // 
            // btnAppliquerT0Tous
            // 
            this.btnAppliquerT0Tous.Location = new System.Drawing.Point(295, 8);
            this.btnAppliquerT0Tous.Name = "btnAppliquerT0Tous";
            this.btnAppliquerT0Tous.Size = new System.Drawing.Size(117, 27);
            this.btnAppliquerT0Tous.TabIndex = 28;
            this.btnAppliquerT0Tous.Text = "Appliquer à tous";
            this.btnAppliquerT0Tous.UseVisualStyleBackColor = true;
            this.btnAppliquerT0Tous.Click += new System.EventHandler(this.btnAppliquerT0Tous_Click);
            // 
            // nudPropTassPrim
            // 
            this.nudPropTassPrim.DecimalPlaces = 3;
            this.nudPropTassPrim.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.nudPropTassPrim.Location = new System.Drawing.Point(218, 56);
            this.nudPropTassPrim.Maximum = new decimal(new int[] {
            864,
            0,
            0,
            196608});
            this.nudPropTassPrim.Minimum = new decimal(new int[] {
            784,
            0,
            0,
            196608});
            this.nudPropTassPrim.Name = "nudPropTassPrim";
            this.nudPropTassPrim.Size = new System.Drawing.Size(71, 20);
            this.nudPropTassPrim.TabIndex = 23;
            this.nudPropTassPrim.Value = new decimal(new int[] {
            824,
            0,
            0,
            196608});
            this.nudPropTassPrim.ValueChanged += new System.EventHandler(this.nudPropTassPrim_ValueChanged);
            this.nudPropTassPrim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudPropTassPrim_KeyDown);
            // 
            // lblPropTassPrim
            // 
            this.lblPropTassPrim.AutoSize = true;
            this.lblPropTassPrim.Location = new System.Drawing.Point(41, 58);
            this.lblPropTassPrim.Name = "lblPropTassPrim";
            this.lblPropTassPrim.Size = new System.Drawing.Size(166, 13);
            this.lblPropTassPrim.TabIndex = 22;
            this.lblPropTassPrim.Text = "Proportion du tassement primaire :";
            // 
            // nudT0ValleLix
            // 
            this.nudT0ValleLix.Location = new System.Drawing.Point(218, 13);
            this.nudT0ValleLix.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudT0ValleLix.Name = "nudT0ValleLix";
            this.nudT0ValleLix.Size = new System.Drawing.Size(71, 20);
            this.nudT0ValleLix.TabIndex = 21;
            this.nudT0ValleLix.ValueChanged += new System.EventHandler(this.nudT0ValleLix_ValueChanged);
            // 
            // lblT0ValleLix
            // 
            this.lblT0ValleLix.AutoSize = true;
            this.lblT0ValleLix.Location = new System.Drawing.Point(41, 15);
            this.lblT0ValleLix.Name = "lblT0ValleLix";
            this.lblT0ValleLix.Size = new System.Drawing.Size(22, 13);
            this.lblT0ValleLix.TabIndex = 20;
            this.lblT0ValleLix.Text = "t0 :";
            // 
            // panGraphNAValleLix
            // 
            this.panGraphNAValleLix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panGraphNAValleLix.Controls.Add(this.btnOptionsImpressionValleLix);
            this.panGraphNAValleLix.Controls.Add(this.lblGraphNAValleLix);
            this.panGraphNAValleLix.Location = new System.Drawing.Point(405, 225);
            this.panGraphNAValleLix.Name = "panGraphNAValleLix";
            this.panGraphNAValleLix.Size = new System.Drawing.Size(524, 164);
            this.panGraphNAValleLix.TabIndex = 26;
            this.panGraphNAValleLix.Visible = false;
            // 
            // btnOptionsImpressionValleLix
            // 
            this.btnOptionsImpressionValleLix.Location = new System.Drawing.Point(204, 85);
            this.btnOptionsImpressionValleLix.Name = "btnOptionsImpressionValleLix";
            this.btnOptionsImpressionValleLix.Size = new System.Drawing.Size(125, 39);
            this.btnOptionsImpressionValleLix.TabIndex = 1;
            this.btnOptionsImpressionValleLix.Text = "Modifier les options d\'impression";
            this.btnOptionsImpressionValleLix.UseVisualStyleBackColor = true;
            this.btnOptionsImpressionValleLix.Click += new System.EventHandler(this.btnOptionsImpressionValleLix_Click);
            // 
            // lblGraphNAValleLix
            // 
            this.lblGraphNAValleLix.AutoSize = true;
            this.lblGraphNAValleLix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGraphNAValleLix.Location = new System.Drawing.Point(85, 25);
            this.lblGraphNAValleLix.Name = "lblGraphNAValleLix";
            this.lblGraphNAValleLix.Size = new System.Drawing.Size(362, 15);
            this.lblGraphNAValleLix.TabIndex = 0;
            this.lblGraphNAValleLix.Text = "Ces graphiques ont été désactivés dans les options d\'impression.";
            // 
            // btnAnnuleSelecValleLix
            // 
            this.btnAnnuleSelecValleLix.Location = new System.Drawing.Point(99, 76);
            this.btnAnnuleSelecValleLix.Name = "btnAnnuleSelecValleLix";
            this.btnAnnuleSelecValleLix.Size = new System.Drawing.Size(117, 27);
            this.btnAnnuleSelecValleLix.TabIndex = 25;
            this.btnAnnuleSelecValleLix.Text = "Annuler la sélection";
            this.btnAnnuleSelecValleLix.UseVisualStyleBackColor = true;
            this.btnAnnuleSelecValleLix.Click += new System.EventHandler(this.btnAnnuleSelecValleLix_Click);
            // 
            // gra2ValleLix
            // 
            chartArea13.Name = "ChartArea1";
            this.gra2ValleLix.ChartAreas.Add(chartArea13);
            legend13.Name = "Legend1";
            this.gra2ValleLix.Legends.Add(legend13);
            this.gra2ValleLix.Location = new System.Drawing.Point(714, 115);
            this.gra2ValleLix.Name = "gra2ValleLix";
            series13.ChartArea = "ChartArea1";
            series13.Legend = "Legend1";
            series13.Name = "Series1";
            this.gra2ValleLix.Series.Add(series13);
            this.gra2ValleLix.Size = new System.Drawing.Size(575, 517);
            this.gra2ValleLix.TabIndex = 24;
            // 
            // panChoixPointValleLix
            // 
            this.panChoixPointValleLix.Controls.Add(this.lblChoixPointValleLix);
            this.panChoixPointValleLix.Controls.Add(this.cmbChoixPointValleLix);
            this.panChoixPointValleLix.Location = new System.Drawing.Point(6, 6);
            this.panChoixPointValleLix.Name = "panChoixPointValleLix";
            this.panChoixPointValleLix.Size = new System.Drawing.Size(276, 33);
            this.panChoixPointValleLix.TabIndex = 6;
            // 
            // lblChoixPointValleLix
            // 
            this.lblChoixPointValleLix.AutoSize = true;
            this.lblChoixPointValleLix.Location = new System.Drawing.Point(3, 8);
            this.lblChoixPointValleLix.Name = "lblChoixPointValleLix";
            this.lblChoixPointValleLix.Size = new System.Drawing.Size(133, 13);
            this.lblChoixPointValleLix.TabIndex = 1;
            this.lblChoixPointValleLix.Text = "Point de mesure à étudier :";
            // 
            // cmbChoixPointValleLix
            // 
            this.cmbChoixPointValleLix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoixPointValleLix.FormattingEnabled = true;
            this.cmbChoixPointValleLix.Location = new System.Drawing.Point(153, 5);
            this.cmbChoixPointValleLix.Name = "cmbChoixPointValleLix";
            this.cmbChoixPointValleLix.Size = new System.Drawing.Size(105, 21);
            this.cmbChoixPointValleLix.TabIndex = 1;
            this.cmbChoixPointValleLix.SelectedIndexChanged += new System.EventHandler(this.cmbChoixPointValleLix_SelectedIndexChanged);
            // 
            // graValleLix
            // 
            chartArea14.Name = "ChartArea1";
            this.graValleLix.ChartAreas.Add(chartArea14);
            this.graValleLix.Cursor = System.Windows.Forms.Cursors.Cross;
            legend14.Name = "Legend1";
            this.graValleLix.Legends.Add(legend14);
            this.graValleLix.Location = new System.Drawing.Point(6, 115);
            this.graValleLix.Name = "graValleLix";
            series14.ChartArea = "ChartArea1";
            series14.Legend = "Legend1";
            series14.Name = "Series1";
            this.graValleLix.Series.Add(series14);
            this.graValleLix.Size = new System.Drawing.Size(702, 517);
            this.graValleLix.TabIndex = 0;
            this.graValleLix.Text = "chart1";
            this.graValleLix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.graValleLix_MouseDown);
            this.graValleLix.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graValleLix_MouseMove);
            this.graValleLix.MouseUp += new System.Windows.Forms.MouseEventHandler(this.graValleLix_MouseUp);
            // 
            // tabRecordon
            // 
            this.tabRecordon.BackColor = System.Drawing.SystemColors.Control;
            this.tabRecordon.Controls.Add(this.chkAffichFinRecordon);
            this.tabRecordon.Controls.Add(this.chkImposerAbscisses);
            this.tabRecordon.Controls.Add(this.label2);
            this.tabRecordon.Controls.Add(this.label1);
            this.tabRecordon.Controls.Add(this.dateMaxX);
            this.tabRecordon.Controls.Add(this.dateMinX);
            this.tabRecordon.Controls.Add(this.lblNonSecondaireNon);
            this.tabRecordon.Controls.Add(this.chkAffichAsaoka);
            this.tabRecordon.Controls.Add(this.chkAffichValleLix);
            this.tabRecordon.Controls.Add(this.chkAffichRecordonSecondaireMC);
            this.tabRecordon.Controls.Add(this.chkAffichRecordonPrimSeconMC);
            this.tabRecordon.Controls.Add(this.chkAffichRecordonMC);
            this.tabRecordon.Controls.Add(this.chkAffichRecordonCOZ);
            this.tabRecordon.Controls.Add(this.dtDatet0);
            this.tabRecordon.Controls.Add(this.txtt0);
            this.tabRecordon.Controls.Add(this.lblt0);
            this.tabRecordon.Controls.Add(this.panGraphNARecordon);
            this.tabRecordon.Controls.Add(this.panChoixPointRecordon);
            this.tabRecordon.Controls.Add(this.graRecordon);
            this.tabRecordon.Controls.Add(this.txtMaxVal);
            this.tabRecordon.Controls.Add(this.txtMinVal);
            this.tabRecordon.Location = new System.Drawing.Point(4, 22);
            this.tabRecordon.Name = "tabRecordon";
            this.tabRecordon.Padding = new System.Windows.Forms.Padding(3);
            this.tabRecordon.Size = new System.Drawing.Size(1295, 638);
            this.tabRecordon.TabIndex = 3;
            this.tabRecordon.Text = "Recordon";
            // 
            // chkAffichFinRecordon
            // 
            this.chkAffichFinRecordon.AutoSize = true;
            this.chkAffichFinRecordon.Checked = true;
            this.chkAffichFinRecordon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAffichFinRecordon.Location = new System.Drawing.Point(12, 277);
            this.chkAffichFinRecordon.Name = "chkAffichFinRecordon";
            this.chkAffichFinRecordon.Size = new System.Drawing.Size(185, 17);
            this.chkAffichFinRecordon.TabIndex = 36;
            this.chkAffichFinRecordon.Text = "Afficher tassement final Recordon";
            this.chkAffichFinRecordon.UseVisualStyleBackColor = true;
            this.chkAffichFinRecordon.CheckedChanged += new System.EventHandler(this.chkAffichFinRecordon_CheckedChanged);
            // 
            // chkImposerAbscisses
            // 
            this.chkImposerAbscisses.AutoSize = true;
            this.chkImposerAbscisses.Location = new System.Drawing.Point(12, 345);
            this.chkImposerAbscisses.Name = "chkImposerAbscisses";
            this.chkImposerAbscisses.Size = new System.Drawing.Size(283, 17);
            this.chkImposerAbscisses.TabIndex = 33;
            this.chkImposerAbscisses.Text = "Imposer les valeurs min. et max. de l\'axe des abscisses";
            this.chkImposerAbscisses.UseVisualStyleBackColor = true;
            this.chkImposerAbscisses.CheckedChanged += new System.EventHandler(this.chkImposerAbscisses_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 374);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Valeur minimum de l\'axe des abscisses";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Valeur maximum de l\'axe des abscisses";
            // 
            // dateMaxX
            // 
            this.dateMaxX.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateMaxX.Location = new System.Drawing.Point(197, 396);
            this.dateMaxX.Name = "dateMaxX";
            this.dateMaxX.Size = new System.Drawing.Size(104, 20);
            this.dateMaxX.TabIndex = 30;
            this.dateMaxX.ValueChanged += new System.EventHandler(this.dateMaxX_ValueChanged);
            // 
            // dateMinX
            // 
            this.dateMinX.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateMinX.Location = new System.Drawing.Point(197, 370);
            this.dateMinX.Name = "dateMinX";
            this.dateMinX.Size = new System.Drawing.Size(104, 20);
            this.dateMinX.TabIndex = 29;
            this.dateMinX.ValueChanged += new System.EventHandler(this.dateMinX_ValueChanged);
            // 
            // lblNonSecondaireNon
            // 
            this.lblNonSecondaireNon.AutoSize = true;
            this.lblNonSecondaireNon.ForeColor = System.Drawing.Color.Red;
            this.lblNonSecondaireNon.Location = new System.Drawing.Point(195, 311);
            this.lblNonSecondaireNon.Name = "lblNonSecondaireNon";
            this.lblNonSecondaireNon.Size = new System.Drawing.Size(71, 13);
            this.lblNonSecondaireNon.TabIndex = 28;
            this.lblNonSecondaireNon.Text = "Non Calculée";
            // 
            // chkAffichAsaoka
            // 
            this.chkAffichAsaoka.AutoSize = true;
            this.chkAffichAsaoka.Checked = true;
            this.chkAffichAsaoka.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAffichAsaoka.Location = new System.Drawing.Point(12, 243);
            this.chkAffichAsaoka.Name = "chkAffichAsaoka";
            this.chkAffichAsaoka.Size = new System.Drawing.Size(174, 17);
            this.chkAffichAsaoka.TabIndex = 27;
            this.chkAffichAsaoka.Text = "Afficher tassement final Asaoka";
            this.chkAffichAsaoka.UseVisualStyleBackColor = true;
            this.chkAffichAsaoka.CheckedChanged += new System.EventHandler(this.chkAffichAsaoka_CheckedChanged);
            // 
            // chkAffichValleLix
            // 
            this.chkAffichValleLix.AutoSize = true;
            this.chkAffichValleLix.Checked = true;
            this.chkAffichValleLix.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAffichValleLix.Location = new System.Drawing.Point(12, 209);
            this.chkAffichValleLix.Name = "chkAffichValleLix";
            this.chkAffichValleLix.Size = new System.Drawing.Size(157, 17);
            this.chkAffichValleLix.TabIndex = 26;
            this.chkAffichValleLix.Text = "Afficher courbe ValleLix";
            this.chkAffichValleLix.UseVisualStyleBackColor = true;
            this.chkAffichValleLix.CheckedChanged += new System.EventHandler(this.chkAffichValleLix_CheckedChanged);
            // 
            // chkAffichRecordonSecondaireMC
            // 
            this.chkAffichRecordonSecondaireMC.AutoSize = true;
            this.chkAffichRecordonSecondaireMC.Checked = true;
            this.chkAffichRecordonSecondaireMC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAffichRecordonSecondaireMC.Location = new System.Drawing.Point(12, 175);
            this.chkAffichRecordonSecondaireMC.Name = "chkAffichRecordonSecondaireMC";
            this.chkAffichRecordonSecondaireMC.Size = new System.Drawing.Size(214, 17);
            this.chkAffichRecordonSecondaireMC.TabIndex = 25;
            this.chkAffichRecordonSecondaireMC.Text = "Afficher courbe secondaire uniquement ";
            this.chkAffichRecordonSecondaireMC.UseVisualStyleBackColor = true;
            this.chkAffichRecordonSecondaireMC.CheckedChanged += new System.EventHandler(this.chkAffichRecordonSecondaireMC_CheckedChanged);
            // 
            // chkAffichRecordonPrimSeconMC
            // 
            this.chkAffichRecordonPrimSeconMC.AutoSize = true;
            this.chkAffichRecordonPrimSeconMC.Checked = true;
            this.chkAffichRecordonPrimSeconMC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAffichRecordonPrimSeconMC.Location = new System.Drawing.Point(12, 141);
            this.chkAffichRecordonPrimSeconMC.Name = "chkAffichRecordonPrimSeconMC";
            this.chkAffichRecordonPrimSeconMC.Size = new System.Drawing.Size(254, 17);
            this.chkAffichRecordonPrimSeconMC.TabIndex = 24;
            this.chkAffichRecordonPrimSeconMC.Text = "Afficher courbe Recordon primaire et secondaire";
            this.chkAffichRecordonPrimSeconMC.UseVisualStyleBackColor = true;
            this.chkAffichRecordonPrimSeconMC.CheckedChanged += new System.EventHandler(this.chkAffichRecordonPrimSeconMC_CheckedChanged);
            // 
            // chkAffichRecordonMC
            // 
            this.chkAffichRecordonMC.AutoSize = true;
            this.chkAffichRecordonMC.Checked = true;
            this.chkAffichRecordonMC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAffichRecordonMC.Location = new System.Drawing.Point(12, 107);
            this.chkAffichRecordonMC.Name = "chkAffichRecordonMC";
            this.chkAffichRecordonMC.Size = new System.Drawing.Size(215, 17);
            this.chkAffichRecordonMC.TabIndex = 23;
            this.chkAffichRecordonMC.Text = "Afficher courbe Recordon moindre carré";
            this.chkAffichRecordonMC.UseVisualStyleBackColor = true;
            this.chkAffichRecordonMC.CheckedChanged += new System.EventHandler(this.chkAffichRecordonMC_CheckedChanged);
            // 
            // chkAffichRecordonCOZ
            // 
            this.chkAffichRecordonCOZ.AutoSize = true;
            this.chkAffichRecordonCOZ.Checked = true;
            this.chkAffichRecordonCOZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAffichRecordonCOZ.Location = new System.Drawing.Point(12, 73);
            this.chkAffichRecordonCOZ.Name = "chkAffichRecordonCOZ";
            this.chkAffichRecordonCOZ.Size = new System.Drawing.Size(202, 17);
            this.chkAffichRecordonCOZ.TabIndex = 22;
            this.chkAffichRecordonCOZ.Text = "Afficher courbe Recordon C constant";
            this.chkAffichRecordonCOZ.UseVisualStyleBackColor = true;
            this.chkAffichRecordonCOZ.CheckedChanged += new System.EventHandler(this.chkAffichRecordonCOZ_CheckedChanged);
            // 
            // dtDatet0
            // 
            this.dtDatet0.Enabled = false;
            this.dtDatet0.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatet0.Location = new System.Drawing.Point(196, 311);
            this.dtDatet0.Name = "dtDatet0";
            this.dtDatet0.Size = new System.Drawing.Size(104, 20);
            this.dtDatet0.TabIndex = 8;
            this.dtDatet0.Visible = false;
            // 
            // txtt0
            // 
            this.txtt0.Enabled = false;
            this.txtt0.Location = new System.Drawing.Point(196, 311);
            this.txtt0.Name = "txtt0";
            this.txtt0.Size = new System.Drawing.Size(104, 20);
            this.txtt0.TabIndex = 7;
            this.txtt0.Text = "0";
            // 
            // lblt0
            // 
            this.lblt0.AutoSize = true;
            this.lblt0.Location = new System.Drawing.Point(9, 311);
            this.lblt0.Name = "lblt0";
            this.lblt0.Size = new System.Drawing.Size(182, 13);
            this.lblt0.TabIndex = 21;
            this.lblt0.Text = "Début de la consolidation secondaire";
            // 
            // panGraphNARecordon
            // 
            this.panGraphNARecordon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panGraphNARecordon.Controls.Add(this.btnOptionsImpressionRecordon);
            this.panGraphNARecordon.Controls.Add(this.lblGraphNARecordon);
            this.panGraphNARecordon.Location = new System.Drawing.Point(405, 225);
            this.panGraphNARecordon.Name = "panGraphNARecordon";
            this.panGraphNARecordon.Size = new System.Drawing.Size(524, 164);
            this.panGraphNARecordon.TabIndex = 13;
            this.panGraphNARecordon.Visible = false;
            // 
            // btnOptionsImpressionRecordon
            // 
            this.btnOptionsImpressionRecordon.Location = new System.Drawing.Point(197, 85);
            this.btnOptionsImpressionRecordon.Name = "btnOptionsImpressionRecordon";
            this.btnOptionsImpressionRecordon.Size = new System.Drawing.Size(125, 39);
            this.btnOptionsImpressionRecordon.TabIndex = 11;
            this.btnOptionsImpressionRecordon.Text = "Modifier les options d\'impression";
            this.btnOptionsImpressionRecordon.UseVisualStyleBackColor = true;
            this.btnOptionsImpressionRecordon.Click += new System.EventHandler(this.btnOptionsImpressionRecordon_Click);
            // 
            // lblGraphNARecordon
            // 
            this.lblGraphNARecordon.AutoSize = true;
            this.lblGraphNARecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGraphNARecordon.Location = new System.Drawing.Point(85, 26);
            this.lblGraphNARecordon.Name = "lblGraphNARecordon";
            this.lblGraphNARecordon.Size = new System.Drawing.Size(334, 15);
            this.lblGraphNARecordon.TabIndex = 0;
            this.lblGraphNARecordon.Text = "Ce graphique a été désactivé dans les options d\'impression.";
            // 
            // panChoixPointRecordon
            // 
            this.panChoixPointRecordon.Controls.Add(this.lblChoixPointRecordon);
            this.panChoixPointRecordon.Controls.Add(this.cmbChoixPointRecordon);
            this.panChoixPointRecordon.Location = new System.Drawing.Point(6, 19);
            this.panChoixPointRecordon.Name = "panChoixPointRecordon";
            this.panChoixPointRecordon.Size = new System.Drawing.Size(303, 33);
            this.panChoixPointRecordon.TabIndex = 5;
            // 
            // lblChoixPointRecordon
            // 
            this.lblChoixPointRecordon.AutoSize = true;
            this.lblChoixPointRecordon.Location = new System.Drawing.Point(3, 8);
            this.lblChoixPointRecordon.Name = "lblChoixPointRecordon";
            this.lblChoixPointRecordon.Size = new System.Drawing.Size(133, 13);
            this.lblChoixPointRecordon.TabIndex = 1;
            this.lblChoixPointRecordon.Text = "Point de mesure à étudier :";
            // 
            // cmbChoixPointRecordon
            // 
            this.cmbChoixPointRecordon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoixPointRecordon.FormattingEnabled = true;
            this.cmbChoixPointRecordon.Location = new System.Drawing.Point(143, 5);
            this.cmbChoixPointRecordon.Name = "cmbChoixPointRecordon";
            this.cmbChoixPointRecordon.Size = new System.Drawing.Size(152, 21);
            this.cmbChoixPointRecordon.TabIndex = 1;
            this.cmbChoixPointRecordon.SelectedIndexChanged += new System.EventHandler(this.cmbChoixPointRecordon_SelectedIndexChanged);
            // 
            // graRecordon
            // 
            chartArea15.AxisX.IsStartedFromZero = false;
            chartArea15.AxisX.MaximumAutoSize = 100F;
            chartArea15.Name = "ChartArea1";
            this.graRecordon.ChartAreas.Add(chartArea15);
            legend15.Name = "Legend1";
            this.graRecordon.Legends.Add(legend15);
            this.graRecordon.Location = new System.Drawing.Point(315, 6);
            this.graRecordon.Name = "graRecordon";
            this.graRecordon.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            series15.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            series15.BorderWidth = 2;
            series15.ChartArea = "ChartArea1";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series15.Color = System.Drawing.Color.Red;
            series15.Legend = "Legend1";
            series15.Name = "Series1";
            series15.Points.Add(dataPoint1);
            series15.Points.Add(dataPoint2);
            series15.Points.Add(dataPoint3);
            series15.ShadowColor = System.Drawing.Color.Black;
            series15.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Date;
            this.graRecordon.Series.Add(series15);
            this.graRecordon.Size = new System.Drawing.Size(974, 626);
            this.graRecordon.TabIndex = 10;
            this.graRecordon.Paint += new System.Windows.Forms.PaintEventHandler(this.graRecordon_Paint);
            // 
            // txtMaxVal
            // 
            this.txtMaxVal.Location = new System.Drawing.Point(197, 396);
            this.txtMaxVal.Name = "txtMaxVal";
            this.txtMaxVal.Size = new System.Drawing.Size(100, 20);
            this.txtMaxVal.TabIndex = 35;
            this.txtMaxVal.TextChanged += new System.EventHandler(this.txtMaxVal_TextChanged);
            // 
            // txtMinVal
            // 
            this.txtMinVal.Location = new System.Drawing.Point(197, 370);
            this.txtMinVal.Name = "txtMinVal";
            this.txtMinVal.Size = new System.Drawing.Size(100, 20);
            this.txtMinVal.TabIndex = 34;
            this.txtMinVal.TextChanged += new System.EventHandler(this.txtMinVal_TextChanged);
            // 
            // tabAlpha
            // 
            this.tabAlpha.BackColor = System.Drawing.SystemColors.Control;
            this.tabAlpha.Controls.Add(this.panGraphNAAlpha);
            this.tabAlpha.Controls.Add(this.panChoixPointAlpha);
            this.tabAlpha.Controls.Add(this.panEpaisseurInconnue);
            this.tabAlpha.Controls.Add(this.graAlpha);
            this.tabAlpha.Controls.Add(this.graAlphaTous);
            this.tabAlpha.Location = new System.Drawing.Point(4, 22);
            this.tabAlpha.Name = "tabAlpha";
            this.tabAlpha.Padding = new System.Windows.Forms.Padding(3);
            this.tabAlpha.Size = new System.Drawing.Size(1295, 638);
            this.tabAlpha.TabIndex = 4;
            this.tabAlpha.Text = "Alpha";
            // 
            // panGraphNAAlpha
            // 
            this.panGraphNAAlpha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panGraphNAAlpha.Controls.Add(this.btnOptionsImpressionAlpha);
            this.panGraphNAAlpha.Controls.Add(this.lblGraphNAAlpha);
            this.panGraphNAAlpha.Location = new System.Drawing.Point(405, 225);
            this.panGraphNAAlpha.Name = "panGraphNAAlpha";
            this.panGraphNAAlpha.Size = new System.Drawing.Size(524, 164);
            this.panGraphNAAlpha.TabIndex = 14;
            this.panGraphNAAlpha.Visible = false;
            // 
            // btnOptionsImpressionAlpha
            // 
            this.btnOptionsImpressionAlpha.Location = new System.Drawing.Point(197, 85);
            this.btnOptionsImpressionAlpha.Name = "btnOptionsImpressionAlpha";
            this.btnOptionsImpressionAlpha.Size = new System.Drawing.Size(125, 39);
            this.btnOptionsImpressionAlpha.TabIndex = 1;
            this.btnOptionsImpressionAlpha.Text = "Modifier les options d\'impression";
            this.btnOptionsImpressionAlpha.UseVisualStyleBackColor = true;
            this.btnOptionsImpressionAlpha.Click += new System.EventHandler(this.btnOptionsImpressionAlpha_Click);
            // 
            // lblGraphNAAlpha
            // 
            this.lblGraphNAAlpha.AutoSize = true;
            this.lblGraphNAAlpha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGraphNAAlpha.Location = new System.Drawing.Point(80, 29);
            this.lblGraphNAAlpha.Name = "lblGraphNAAlpha";
            this.lblGraphNAAlpha.Size = new System.Drawing.Size(362, 15);
            this.lblGraphNAAlpha.TabIndex = 0;
            this.lblGraphNAAlpha.Text = "Ces graphiques ont été désactivés dans les options d\'impression.";
            // 
            // panChoixPointAlpha
            // 
            this.panChoixPointAlpha.Controls.Add(this.lblChoixPointAlpha);
            this.panChoixPointAlpha.Controls.Add(this.cmbChoixPointAlpha);
            this.panChoixPointAlpha.Location = new System.Drawing.Point(6, 6);
            this.panChoixPointAlpha.Name = "panChoixPointAlpha";
            this.panChoixPointAlpha.Size = new System.Drawing.Size(276, 33);
            this.panChoixPointAlpha.TabIndex = 8;
            // 
            // lblChoixPointAlpha
            // 
            this.lblChoixPointAlpha.AutoSize = true;
            this.lblChoixPointAlpha.Location = new System.Drawing.Point(3, 8);
            this.lblChoixPointAlpha.Name = "lblChoixPointAlpha";
            this.lblChoixPointAlpha.Size = new System.Drawing.Size(133, 13);
            this.lblChoixPointAlpha.TabIndex = 1;
            this.lblChoixPointAlpha.Text = "Point de mesure à étudier :";
            // 
            // cmbChoixPointAlpha
            // 
            this.cmbChoixPointAlpha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChoixPointAlpha.FormattingEnabled = true;
            this.cmbChoixPointAlpha.Location = new System.Drawing.Point(153, 5);
            this.cmbChoixPointAlpha.Name = "cmbChoixPointAlpha";
            this.cmbChoixPointAlpha.Size = new System.Drawing.Size(105, 21);
            this.cmbChoixPointAlpha.TabIndex = 1;
            this.cmbChoixPointAlpha.SelectedValueChanged += new System.EventHandler(this.cmbChoixPointAlpha_SelectedValueChanged);
            // 
            // panEpaisseurInconnue
            // 
            this.panEpaisseurInconnue.Controls.Add(this.btnRenseignerEpCouche);
            this.panEpaisseurInconnue.Controls.Add(this.lblTitrePanCoucheInconnue);
            this.panEpaisseurInconnue.Location = new System.Drawing.Point(250, 159);
            this.panEpaisseurInconnue.Name = "panEpaisseurInconnue";
            this.panEpaisseurInconnue.Size = new System.Drawing.Size(864, 205);
            this.panEpaisseurInconnue.TabIndex = 7;
            // 
            // btnRenseignerEpCouche
            // 
            this.btnRenseignerEpCouche.Location = new System.Drawing.Point(338, 108);
            this.btnRenseignerEpCouche.Name = "btnRenseignerEpCouche";
            this.btnRenseignerEpCouche.Size = new System.Drawing.Size(161, 40);
            this.btnRenseignerEpCouche.TabIndex = 7;
            this.btnRenseignerEpCouche.Text = "Renseigner l\'epaisseur de la couche compressible";
            this.btnRenseignerEpCouche.UseVisualStyleBackColor = true;
            this.btnRenseignerEpCouche.Click += new System.EventHandler(this.btnRenseignerEpCouche_Click);
            // 
            // lblTitrePanCoucheInconnue
            // 
            this.lblTitrePanCoucheInconnue.AutoSize = true;
            this.lblTitrePanCoucheInconnue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblTitrePanCoucheInconnue.Location = new System.Drawing.Point(162, 14);
            this.lblTitrePanCoucheInconnue.Name = "lblTitrePanCoucheInconnue";
            this.lblTitrePanCoucheInconnue.Size = new System.Drawing.Size(524, 18);
            this.lblTitrePanCoucheInconnue.TabIndex = 5;
            this.lblTitrePanCoucheInconnue.Text = "L\'epaisseur de la couche compressible n\'est pas renseignée pour le point de repèr" +
    "e sélectionné !";
            // 
            // graAlpha
            // 
            chartArea16.Name = "ChartArea1";
            this.graAlpha.ChartAreas.Add(chartArea16);
            legend16.Name = "Legend1";
            this.graAlpha.Legends.Add(legend16);
            this.graAlpha.Location = new System.Drawing.Point(6, 45);
            this.graAlpha.Name = "graAlpha";
            series16.ChartArea = "ChartArea1";
            series16.Legend = "Legend1";
            series16.Name = "Series1";
            this.graAlpha.Series.Add(series16);
            this.graAlpha.Size = new System.Drawing.Size(619, 587);
            this.graAlpha.TabIndex = 4;
            this.graAlpha.Visible = false;
            this.graAlpha.MouseLeave += new System.EventHandler(this.graAlpha_MouseLeave);
            this.graAlpha.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graAlpha_MouseMove);
            // 
            // graAlphaTous
            // 
            chartArea17.Name = "ChartArea1";
            this.graAlphaTous.ChartAreas.Add(chartArea17);
            legend17.Name = "Legend1";
            this.graAlphaTous.Legends.Add(legend17);
            this.graAlphaTous.Location = new System.Drawing.Point(634, 6);
            this.graAlphaTous.Name = "graAlphaTous";
            series17.ChartArea = "ChartArea1";
            series17.Legend = "Legend1";
            series17.Name = "Series1";
            this.graAlphaTous.Series.Add(series17);
            this.graAlphaTous.Size = new System.Drawing.Size(655, 626);
            this.graAlphaTous.TabIndex = 3;
            this.graAlphaTous.Visible = false;
            this.graAlphaTous.MouseLeave += new System.EventHandler(this.graAlphaTous_MouseLeave);
            this.graAlphaTous.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graAlphaTous_MouseMove);
            // 
            // tabResumeRecordon
            // 
            this.tabResumeRecordon.BackColor = System.Drawing.SystemColors.Control;
            this.tabResumeRecordon.Controls.Add(this.lblNonSecondaireNonResumeD);
            this.tabResumeRecordon.Controls.Add(this.txtDResume);
            this.tabResumeRecordon.Controls.Add(this.lblDRecordonResume);
            this.tabResumeRecordon.Controls.Add(this.txtt0Resume);
            this.tabResumeRecordon.Controls.Add(this.lblNonSecondaireNonResume);
            this.tabResumeRecordon.Controls.Add(this.dtDatet0Resume);
            this.tabResumeRecordon.Controls.Add(this.lblt0RecordonResume);
            this.tabResumeRecordon.Controls.Add(this.panGraphNAResumeRecordon);
            this.tabResumeRecordon.Controls.Add(this.dgdvwResumeRecordon);
            this.tabResumeRecordon.Controls.Add(this.panDeplEstimeRecordon);
            this.tabResumeRecordon.Controls.Add(this.grpOptionsEtudeRecordon);
            this.tabResumeRecordon.Location = new System.Drawing.Point(4, 22);
            this.tabResumeRecordon.Name = "tabResumeRecordon";
            this.tabResumeRecordon.Padding = new System.Windows.Forms.Padding(3);
            this.tabResumeRecordon.Size = new System.Drawing.Size(1295, 638);
            this.tabResumeRecordon.TabIndex = 5;
            this.tabResumeRecordon.Text = "Résumé de Recordon";
            // 
            // lblNonSecondaireNonResumeD
            // 
            this.lblNonSecondaireNonResumeD.AutoSize = true;
            this.lblNonSecondaireNonResumeD.ForeColor = System.Drawing.Color.Red;
            this.lblNonSecondaireNonResumeD.Location = new System.Drawing.Point(225, 583);
            this.lblNonSecondaireNonResumeD.Name = "lblNonSecondaireNonResumeD";
            this.lblNonSecondaireNonResumeD.Size = new System.Drawing.Size(71, 13);
            this.lblNonSecondaireNonResumeD.TabIndex = 35;
            this.lblNonSecondaireNonResumeD.Text = "Non Calculée";
            this.lblNonSecondaireNonResumeD.Visible = false;
            // 
            // txtDResume
            // 
            this.txtDResume.Enabled = false;
            this.txtDResume.Location = new System.Drawing.Point(225, 580);
            this.txtDResume.Name = "txtDResume";
            this.txtDResume.Size = new System.Drawing.Size(104, 20);
            this.txtDResume.TabIndex = 34;
            this.txtDResume.Text = "0";
            this.txtDResume.Visible = false;
            // 
            // lblDRecordonResume
            // 
            this.lblDRecordonResume.AutoSize = true;
            this.lblDRecordonResume.Location = new System.Drawing.Point(31, 582);
            this.lblDRecordonResume.Name = "lblDRecordonResume";
            this.lblDRecordonResume.Size = new System.Drawing.Size(141, 13);
            this.lblDRecordonResume.TabIndex = 33;
            this.lblDRecordonResume.Text = "Valeur D pour la  secondaire";
            // 
            // txtt0Resume
            // 
            this.txtt0Resume.Enabled = false;
            this.txtt0Resume.Location = new System.Drawing.Point(224, 548);
            this.txtt0Resume.Name = "txtt0Resume";
            this.txtt0Resume.Size = new System.Drawing.Size(104, 20);
            this.txtt0Resume.TabIndex = 32;
            this.txtt0Resume.Text = "0";
            this.txtt0Resume.Visible = false;
            // 
            // lblNonSecondaireNonResume
            // 
            this.lblNonSecondaireNonResume.AutoSize = true;
            this.lblNonSecondaireNonResume.ForeColor = System.Drawing.Color.Red;
            this.lblNonSecondaireNonResume.Location = new System.Drawing.Point(221, 551);
            this.lblNonSecondaireNonResume.Name = "lblNonSecondaireNonResume";
            this.lblNonSecondaireNonResume.Size = new System.Drawing.Size(71, 13);
            this.lblNonSecondaireNonResume.TabIndex = 31;
            this.lblNonSecondaireNonResume.Text = "Non Calculée";
            this.lblNonSecondaireNonResume.Visible = false;
            // 
            // dtDatet0Resume
            // 
            this.dtDatet0Resume.Enabled = false;
            this.dtDatet0Resume.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDatet0Resume.Location = new System.Drawing.Point(224, 548);
            this.dtDatet0Resume.Name = "dtDatet0Resume";
            this.dtDatet0Resume.Size = new System.Drawing.Size(104, 20);
            this.dtDatet0Resume.TabIndex = 29;
            this.dtDatet0Resume.Visible = false;
            // 
            // lblt0RecordonResume
            // 
            this.lblt0RecordonResume.AutoSize = true;
            this.lblt0RecordonResume.Location = new System.Drawing.Point(31, 551);
            this.lblt0RecordonResume.Name = "lblt0RecordonResume";
            this.lblt0RecordonResume.Size = new System.Drawing.Size(182, 13);
            this.lblt0RecordonResume.TabIndex = 30;
            this.lblt0RecordonResume.Text = "Début de la consolidation secondaire";
            // 
            // panGraphNAResumeRecordon
            // 
            this.panGraphNAResumeRecordon.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panGraphNAResumeRecordon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panGraphNAResumeRecordon.Controls.Add(this.btnOptionsImpressionResumeRecordon);
            this.panGraphNAResumeRecordon.Controls.Add(this.lblGraphNAResumeRecordon);
            this.panGraphNAResumeRecordon.Location = new System.Drawing.Point(580, 146);
            this.panGraphNAResumeRecordon.Name = "panGraphNAResumeRecordon";
            this.panGraphNAResumeRecordon.Size = new System.Drawing.Size(524, 164);
            this.panGraphNAResumeRecordon.TabIndex = 14;
            this.panGraphNAResumeRecordon.Visible = false;
            // 
            // btnOptionsImpressionResumeRecordon
            // 
            this.btnOptionsImpressionResumeRecordon.Location = new System.Drawing.Point(197, 85);
            this.btnOptionsImpressionResumeRecordon.Name = "btnOptionsImpressionResumeRecordon";
            this.btnOptionsImpressionResumeRecordon.Size = new System.Drawing.Size(125, 39);
            this.btnOptionsImpressionResumeRecordon.TabIndex = 1;
            this.btnOptionsImpressionResumeRecordon.Text = "Modifier les options d\'impression";
            this.btnOptionsImpressionResumeRecordon.UseVisualStyleBackColor = true;
            this.btnOptionsImpressionResumeRecordon.Click += new System.EventHandler(this.btnOptionsImpressionResumeRecordon_Click);
            // 
            // lblGraphNAResumeRecordon
            // 
            this.lblGraphNAResumeRecordon.AutoSize = true;
            this.lblGraphNAResumeRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblGraphNAResumeRecordon.Location = new System.Drawing.Point(63, 36);
            this.lblGraphNAResumeRecordon.Name = "lblGraphNAResumeRecordon";
            this.lblGraphNAResumeRecordon.Size = new System.Drawing.Size(407, 15);
            this.lblGraphNAResumeRecordon.TabIndex = 0;
            this.lblGraphNAResumeRecordon.Text = "Le graphique de Recordon a été désactivé dans les options d\'impression.";
            // 
            // dgdvwResumeRecordon
            // 
            this.dgdvwResumeRecordon.AllowUserToAddRows = false;
            this.dgdvwResumeRecordon.AllowUserToDeleteRows = false;
            this.dgdvwResumeRecordon.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdvwResumeRecordon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdvwResumeRecordon.Location = new System.Drawing.Point(405, 6);
            this.dgdvwResumeRecordon.Name = "dgdvwResumeRecordon";
            this.dgdvwResumeRecordon.ReadOnly = true;
            this.dgdvwResumeRecordon.Size = new System.Drawing.Size(869, 626);
            this.dgdvwResumeRecordon.TabIndex = 5;
            this.dgdvwResumeRecordon.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgdvwResumeRecordon_Scroll);
            // 
            // panDeplEstimeRecordon
            // 
            this.panDeplEstimeRecordon.Controls.Add(this.lblTitreDeplEstime);
            this.panDeplEstimeRecordon.Controls.Add(this.lblDeplEstime);
            this.panDeplEstimeRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.panDeplEstimeRecordon.Location = new System.Drawing.Point(25, 497);
            this.panDeplEstimeRecordon.Name = "panDeplEstimeRecordon";
            this.panDeplEstimeRecordon.Size = new System.Drawing.Size(359, 35);
            this.panDeplEstimeRecordon.TabIndex = 4;
            this.panDeplEstimeRecordon.Visible = false;
            // 
            // lblTitreDeplEstime
            // 
            this.lblTitreDeplEstime.AutoSize = true;
            this.lblTitreDeplEstime.Location = new System.Drawing.Point(7, 13);
            this.lblTitreDeplEstime.Name = "lblTitreDeplEstime";
            this.lblTitreDeplEstime.Size = new System.Drawing.Size(186, 15);
            this.lblTitreDeplEstime.TabIndex = 2;
            this.lblTitreDeplEstime.Text = "Déplacement estimé à la date... :";
            // 
            // lblDeplEstime
            // 
            this.lblDeplEstime.AutoSize = true;
            this.lblDeplEstime.Location = new System.Drawing.Point(191, 13);
            this.lblDeplEstime.Name = "lblDeplEstime";
            this.lblDeplEstime.Size = new System.Drawing.Size(71, 15);
            this.lblDeplEstime.TabIndex = 3;
            this.lblDeplEstime.Text = "depl estimé";
            // 
            // grpOptionsEtudeRecordon
            // 
            this.grpOptionsEtudeRecordon.Controls.Add(this.grpTitreOptionsEtudeRecordon);
            this.grpOptionsEtudeRecordon.Controls.Add(this.grpDeplEstimeRecordon);
            this.grpOptionsEtudeRecordon.Controls.Add(this.grpConsolidationRecordon);
            this.grpOptionsEtudeRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOptionsEtudeRecordon.Location = new System.Drawing.Point(35, 21);
            this.grpOptionsEtudeRecordon.Name = "grpOptionsEtudeRecordon";
            this.grpOptionsEtudeRecordon.Size = new System.Drawing.Size(349, 468);
            this.grpOptionsEtudeRecordon.TabIndex = 0;
            this.grpOptionsEtudeRecordon.TabStop = false;
            this.grpOptionsEtudeRecordon.Text = "Options d\'étude";
            // 
            // grpTitreOptionsEtudeRecordon
            // 
            this.grpTitreOptionsEtudeRecordon.Controls.Add(this.lblPointConsidere);
            this.grpTitreOptionsEtudeRecordon.Location = new System.Drawing.Point(19, 53);
            this.grpTitreOptionsEtudeRecordon.Name = "grpTitreOptionsEtudeRecordon";
            this.grpTitreOptionsEtudeRecordon.Size = new System.Drawing.Size(309, 86);
            this.grpTitreOptionsEtudeRecordon.TabIndex = 3;
            this.grpTitreOptionsEtudeRecordon.TabStop = false;
            // 
            // lblPointConsidere
            // 
            this.lblPointConsidere.AutoSize = true;
            this.lblPointConsidere.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPointConsidere.Location = new System.Drawing.Point(20, 35);
            this.lblPointConsidere.Name = "lblPointConsidere";
            this.lblPointConsidere.Size = new System.Drawing.Size(198, 20);
            this.lblPointConsidere.TabIndex = 2;
            this.lblPointConsidere.Text = "Point de repère considéré :";
            // 
            // grpDeplEstimeRecordon
            // 
            this.grpDeplEstimeRecordon.Controls.Add(this.panDateDeplEstimeRecordon);
            this.grpDeplEstimeRecordon.Controls.Add(this.panTpsDeplEstimeRecordon);
            this.grpDeplEstimeRecordon.Controls.Add(this.chkDeplEstimeRecordon);
            this.grpDeplEstimeRecordon.Enabled = false;
            this.grpDeplEstimeRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpDeplEstimeRecordon.Location = new System.Drawing.Point(19, 333);
            this.grpDeplEstimeRecordon.Name = "grpDeplEstimeRecordon";
            this.grpDeplEstimeRecordon.Size = new System.Drawing.Size(309, 86);
            this.grpDeplEstimeRecordon.TabIndex = 1;
            this.grpDeplEstimeRecordon.TabStop = false;
            // 
            // panDateDeplEstimeRecordon
            // 
            this.panDateDeplEstimeRecordon.Controls.Add(this.dtpDateDeplacementRecordon);
            this.panDateDeplEstimeRecordon.Controls.Add(this.lblDateRecordon);
            this.panDateDeplEstimeRecordon.Location = new System.Drawing.Point(71, 19);
            this.panDateDeplEstimeRecordon.Name = "panDateDeplEstimeRecordon";
            this.panDateDeplEstimeRecordon.Size = new System.Drawing.Size(208, 60);
            this.panDateDeplEstimeRecordon.TabIndex = 7;
            // 
            // dtpDateDeplacementRecordon
            // 
            this.dtpDateDeplacementRecordon.Enabled = false;
            this.dtpDateDeplacementRecordon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateDeplacementRecordon.Location = new System.Drawing.Point(56, 21);
            this.dtpDateDeplacementRecordon.Name = "dtpDateDeplacementRecordon";
            this.dtpDateDeplacementRecordon.Size = new System.Drawing.Size(101, 20);
            this.dtpDateDeplacementRecordon.TabIndex = 2;
            this.dtpDateDeplacementRecordon.Value = new System.DateTime(2013, 5, 13, 17, 29, 56, 123);
            this.dtpDateDeplacementRecordon.ValueChanged += new System.EventHandler(this.dtpDateDeplacementRecordon_ValueChanged);
            // 
            // lblDateRecordon
            // 
            this.lblDateRecordon.AutoSize = true;
            this.lblDateRecordon.Location = new System.Drawing.Point(-3, 24);
            this.lblDateRecordon.Name = "lblDateRecordon";
            this.lblDateRecordon.Size = new System.Drawing.Size(36, 13);
            this.lblDateRecordon.TabIndex = 3;
            this.lblDateRecordon.Text = "Date :";
            // 
            // panTpsDeplEstimeRecordon
            // 
            this.panTpsDeplEstimeRecordon.AutoSize = true;
            this.panTpsDeplEstimeRecordon.Controls.Add(this.lblTempsRecordon);
            this.panTpsDeplEstimeRecordon.Controls.Add(this.lblUniteTempsRecordon);
            this.panTpsDeplEstimeRecordon.Controls.Add(this.nudTpsDeplRecordon);
            this.panTpsDeplEstimeRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.panTpsDeplEstimeRecordon.Location = new System.Drawing.Point(29, 19);
            this.panTpsDeplEstimeRecordon.Name = "panTpsDeplEstimeRecordon";
            this.panTpsDeplEstimeRecordon.Size = new System.Drawing.Size(235, 58);
            this.panTpsDeplEstimeRecordon.TabIndex = 8;
            // 
            // lblTempsRecordon
            // 
            this.lblTempsRecordon.AutoSize = true;
            this.lblTempsRecordon.Location = new System.Drawing.Point(39, 18);
            this.lblTempsRecordon.Name = "lblTempsRecordon";
            this.lblTempsRecordon.Size = new System.Drawing.Size(45, 13);
            this.lblTempsRecordon.TabIndex = 4;
            this.lblTempsRecordon.Text = "Temps :";
            // 
            // lblUniteTempsRecordon
            // 
            this.lblUniteTempsRecordon.AutoSize = true;
            this.lblUniteTempsRecordon.Location = new System.Drawing.Point(188, 18);
            this.lblUniteTempsRecordon.Name = "lblUniteTempsRecordon";
            this.lblUniteTempsRecordon.Size = new System.Drawing.Size(29, 13);
            this.lblUniteTempsRecordon.TabIndex = 6;
            this.lblUniteTempsRecordon.Text = "jours";
            // 
            // nudTpsDeplRecordon
            // 
            this.nudTpsDeplRecordon.Enabled = false;
            this.nudTpsDeplRecordon.Location = new System.Drawing.Point(106, 16);
            this.nudTpsDeplRecordon.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudTpsDeplRecordon.Name = "nudTpsDeplRecordon";
            this.nudTpsDeplRecordon.Size = new System.Drawing.Size(76, 20);
            this.nudTpsDeplRecordon.TabIndex = 5;
            this.nudTpsDeplRecordon.ThousandsSeparator = true;
            this.nudTpsDeplRecordon.ValueChanged += new System.EventHandler(this.nudTpsDeplRecordon_ValueChanged);
            // 
            // chkDeplEstimeRecordon
            // 
            this.chkDeplEstimeRecordon.AutoSize = true;
            this.chkDeplEstimeRecordon.Enabled = false;
            this.chkDeplEstimeRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkDeplEstimeRecordon.Location = new System.Drawing.Point(6, 0);
            this.chkDeplEstimeRecordon.Name = "chkDeplEstimeRecordon";
            this.chkDeplEstimeRecordon.Size = new System.Drawing.Size(92, 17);
            this.chkDeplEstimeRecordon.TabIndex = 1;
            this.chkDeplEstimeRecordon.Text = "Date / Temps";
            this.chkDeplEstimeRecordon.UseVisualStyleBackColor = true;
            this.chkDeplEstimeRecordon.CheckedChanged += new System.EventHandler(this.chkDeplEstimeRecordon_CheckedChanged);
            // 
            // grpConsolidationRecordon
            // 
            this.grpConsolidationRecordon.Controls.Add(this.lblPourcentRecordon);
            this.grpConsolidationRecordon.Controls.Add(this.nudConsolidationRecordon);
            this.grpConsolidationRecordon.Controls.Add(this.chkConsolidationRecordon);
            this.grpConsolidationRecordon.Enabled = false;
            this.grpConsolidationRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpConsolidationRecordon.Location = new System.Drawing.Point(19, 203);
            this.grpConsolidationRecordon.Name = "grpConsolidationRecordon";
            this.grpConsolidationRecordon.Size = new System.Drawing.Size(309, 86);
            this.grpConsolidationRecordon.TabIndex = 0;
            this.grpConsolidationRecordon.TabStop = false;
            // 
            // lblPourcentRecordon
            // 
            this.lblPourcentRecordon.AutoSize = true;
            this.lblPourcentRecordon.Location = new System.Drawing.Point(126, 37);
            this.lblPourcentRecordon.Name = "lblPourcentRecordon";
            this.lblPourcentRecordon.Size = new System.Drawing.Size(15, 13);
            this.lblPourcentRecordon.TabIndex = 2;
            this.lblPourcentRecordon.Text = "%";
            // 
            // nudConsolidationRecordon
            // 
            this.nudConsolidationRecordon.Enabled = false;
            this.nudConsolidationRecordon.Location = new System.Drawing.Point(72, 35);
            this.nudConsolidationRecordon.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudConsolidationRecordon.Name = "nudConsolidationRecordon";
            this.nudConsolidationRecordon.Size = new System.Drawing.Size(48, 20);
            this.nudConsolidationRecordon.TabIndex = 1;
            this.nudConsolidationRecordon.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudConsolidationRecordon.ValueChanged += new System.EventHandler(this.nudDegreConsolidationRecordon_ValueChanged);
            // 
            // chkConsolidationRecordon
            // 
            this.chkConsolidationRecordon.AutoSize = true;
            this.chkConsolidationRecordon.Enabled = false;
            this.chkConsolidationRecordon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkConsolidationRecordon.Location = new System.Drawing.Point(6, 0);
            this.chkConsolidationRecordon.Name = "chkConsolidationRecordon";
            this.chkConsolidationRecordon.Size = new System.Drawing.Size(135, 17);
            this.chkConsolidationRecordon.TabIndex = 0;
            this.chkConsolidationRecordon.Text = "Degré de consolidation";
            this.chkConsolidationRecordon.UseVisualStyleBackColor = true;
            this.chkConsolidationRecordon.CheckedChanged += new System.EventHandler(this.chkConsolidationRecordon_CheckedChanged);
            // 
            // tabResumeGlobal
            // 
            this.tabResumeGlobal.BackColor = System.Drawing.SystemColors.Control;
            this.tabResumeGlobal.Controls.Add(this.grpOptionsEtudeGlobal);
            this.tabResumeGlobal.Controls.Add(this.dgdvwResumeGlobal);
            this.tabResumeGlobal.Controls.Add(this.grpInfos);
            this.tabResumeGlobal.Location = new System.Drawing.Point(4, 22);
            this.tabResumeGlobal.Name = "tabResumeGlobal";
            this.tabResumeGlobal.Padding = new System.Windows.Forms.Padding(3);
            this.tabResumeGlobal.Size = new System.Drawing.Size(1295, 638);
            this.tabResumeGlobal.TabIndex = 6;
            this.tabResumeGlobal.Text = "Résumé global";
            // 
            // grpOptionsEtudeGlobal
            // 
            this.grpOptionsEtudeGlobal.Controls.Add(this.grpDeplEstimeGlobal);
            this.grpOptionsEtudeGlobal.Controls.Add(this.grpConsolidationGlobal);
            this.grpOptionsEtudeGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOptionsEtudeGlobal.Location = new System.Drawing.Point(6, 215);
            this.grpOptionsEtudeGlobal.Name = "grpOptionsEtudeGlobal";
            this.grpOptionsEtudeGlobal.Size = new System.Drawing.Size(334, 342);
            this.grpOptionsEtudeGlobal.TabIndex = 4;
            this.grpOptionsEtudeGlobal.TabStop = false;
            this.grpOptionsEtudeGlobal.Text = "Options d\'étude";
            // 
            // grpDeplEstimeGlobal
            // 
            this.grpDeplEstimeGlobal.Controls.Add(this.panTpsDeplEstimeGlobal);
            this.grpDeplEstimeGlobal.Controls.Add(this.panDateDeplEstimeGlobal);
            this.grpDeplEstimeGlobal.Controls.Add(this.chkDeplEstimeGlobal);
            this.grpDeplEstimeGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpDeplEstimeGlobal.Location = new System.Drawing.Point(6, 205);
            this.grpDeplEstimeGlobal.Name = "grpDeplEstimeGlobal";
            this.grpDeplEstimeGlobal.Size = new System.Drawing.Size(321, 86);
            this.grpDeplEstimeGlobal.TabIndex = 1;
            this.grpDeplEstimeGlobal.TabStop = false;
            // 
            // panTpsDeplEstimeGlobal
            // 
            this.panTpsDeplEstimeGlobal.AutoSize = true;
            this.panTpsDeplEstimeGlobal.Controls.Add(this.lblTempsGlobal);
            this.panTpsDeplEstimeGlobal.Controls.Add(this.lblUniteTempsGlobal);
            this.panTpsDeplEstimeGlobal.Controls.Add(this.nudTpsDeplGlobal);
            this.panTpsDeplEstimeGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.panTpsDeplEstimeGlobal.Location = new System.Drawing.Point(29, 19);
            this.panTpsDeplEstimeGlobal.Name = "panTpsDeplEstimeGlobal";
            this.panTpsDeplEstimeGlobal.Size = new System.Drawing.Size(272, 57);
            this.panTpsDeplEstimeGlobal.TabIndex = 8;
            // 
            // lblTempsGlobal
            // 
            this.lblTempsGlobal.AutoSize = true;
            this.lblTempsGlobal.Location = new System.Drawing.Point(39, 18);
            this.lblTempsGlobal.Name = "lblTempsGlobal";
            this.lblTempsGlobal.Size = new System.Drawing.Size(45, 13);
            this.lblTempsGlobal.TabIndex = 4;
            this.lblTempsGlobal.Text = "Temps :";
            // 
            // lblUniteTempsGlobal
            // 
            this.lblUniteTempsGlobal.AutoSize = true;
            this.lblUniteTempsGlobal.Location = new System.Drawing.Point(188, 18);
            this.lblUniteTempsGlobal.Name = "lblUniteTempsGlobal";
            this.lblUniteTempsGlobal.Size = new System.Drawing.Size(29, 13);
            this.lblUniteTempsGlobal.TabIndex = 6;
            this.lblUniteTempsGlobal.Text = "jours";
            // 
            // nudTpsDeplGlobal
            // 
            this.nudTpsDeplGlobal.Enabled = false;
            this.nudTpsDeplGlobal.Location = new System.Drawing.Point(106, 16);
            this.nudTpsDeplGlobal.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudTpsDeplGlobal.Name = "nudTpsDeplGlobal";
            this.nudTpsDeplGlobal.Size = new System.Drawing.Size(76, 20);
            this.nudTpsDeplGlobal.TabIndex = 5;
            this.nudTpsDeplGlobal.ThousandsSeparator = true;
            this.nudTpsDeplGlobal.ValueChanged += new System.EventHandler(this.nudTpsDeplGlobal_ValueChanged);
            // 
            // panDateDeplEstimeGlobal
            // 
            this.panDateDeplEstimeGlobal.Controls.Add(this.dtpDateDeplacementGlobal);
            this.panDateDeplEstimeGlobal.Controls.Add(this.lblDateGlobal);
            this.panDateDeplEstimeGlobal.Location = new System.Drawing.Point(71, 19);
            this.panDateDeplEstimeGlobal.Name = "panDateDeplEstimeGlobal";
            this.panDateDeplEstimeGlobal.Size = new System.Drawing.Size(198, 60);
            this.panDateDeplEstimeGlobal.TabIndex = 7;
            // 
            // dtpDateDeplacementGlobal
            // 
            this.dtpDateDeplacementGlobal.Enabled = false;
            this.dtpDateDeplacementGlobal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateDeplacementGlobal.Location = new System.Drawing.Point(56, 21);
            this.dtpDateDeplacementGlobal.Name = "dtpDateDeplacementGlobal";
            this.dtpDateDeplacementGlobal.Size = new System.Drawing.Size(101, 20);
            this.dtpDateDeplacementGlobal.TabIndex = 2;
            this.dtpDateDeplacementGlobal.Value = new System.DateTime(2013, 5, 14, 14, 16, 1, 574);
            this.dtpDateDeplacementGlobal.ValueChanged += new System.EventHandler(this.dtpDateDeplacementGlobal_ValueChanged);
            // 
            // lblDateGlobal
            // 
            this.lblDateGlobal.AutoSize = true;
            this.lblDateGlobal.Location = new System.Drawing.Point(-3, 24);
            this.lblDateGlobal.Name = "lblDateGlobal";
            this.lblDateGlobal.Size = new System.Drawing.Size(36, 13);
            this.lblDateGlobal.TabIndex = 3;
            this.lblDateGlobal.Text = "Date :";
            // 
            // chkDeplEstimeGlobal
            // 
            this.chkDeplEstimeGlobal.AutoSize = true;
            this.chkDeplEstimeGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkDeplEstimeGlobal.Location = new System.Drawing.Point(6, 0);
            this.chkDeplEstimeGlobal.Name = "chkDeplEstimeGlobal";
            this.chkDeplEstimeGlobal.Size = new System.Drawing.Size(92, 17);
            this.chkDeplEstimeGlobal.TabIndex = 1;
            this.chkDeplEstimeGlobal.Text = "Date / Temps";
            this.chkDeplEstimeGlobal.UseVisualStyleBackColor = true;
            this.chkDeplEstimeGlobal.CheckedChanged += new System.EventHandler(this.chkDeplEstimeGlobal_CheckedChanged);
            // 
            // grpConsolidationGlobal
            // 
            this.grpConsolidationGlobal.Controls.Add(this.lblPourcentGlobal);
            this.grpConsolidationGlobal.Controls.Add(this.nudConsolidationGlobal);
            this.grpConsolidationGlobal.Controls.Add(this.chkConsolidationGlobal);
            this.grpConsolidationGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpConsolidationGlobal.Location = new System.Drawing.Point(6, 63);
            this.grpConsolidationGlobal.Name = "grpConsolidationGlobal";
            this.grpConsolidationGlobal.Size = new System.Drawing.Size(321, 86);
            this.grpConsolidationGlobal.TabIndex = 0;
            this.grpConsolidationGlobal.TabStop = false;
            // 
            // lblPourcentGlobal
            // 
            this.lblPourcentGlobal.AutoSize = true;
            this.lblPourcentGlobal.Location = new System.Drawing.Point(126, 37);
            this.lblPourcentGlobal.Name = "lblPourcentGlobal";
            this.lblPourcentGlobal.Size = new System.Drawing.Size(15, 13);
            this.lblPourcentGlobal.TabIndex = 2;
            this.lblPourcentGlobal.Text = "%";
            // 
            // nudConsolidationGlobal
            // 
            this.nudConsolidationGlobal.Enabled = false;
            this.nudConsolidationGlobal.Location = new System.Drawing.Point(72, 35);
            this.nudConsolidationGlobal.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudConsolidationGlobal.Name = "nudConsolidationGlobal";
            this.nudConsolidationGlobal.Size = new System.Drawing.Size(48, 20);
            this.nudConsolidationGlobal.TabIndex = 1;
            this.nudConsolidationGlobal.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudConsolidationGlobal.ValueChanged += new System.EventHandler(this.nudConsolidationGlobal_ValueChanged);
            // 
            // chkConsolidationGlobal
            // 
            this.chkConsolidationGlobal.AutoSize = true;
            this.chkConsolidationGlobal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkConsolidationGlobal.Location = new System.Drawing.Point(6, 0);
            this.chkConsolidationGlobal.Name = "chkConsolidationGlobal";
            this.chkConsolidationGlobal.Size = new System.Drawing.Size(135, 17);
            this.chkConsolidationGlobal.TabIndex = 0;
            this.chkConsolidationGlobal.Text = "Degré de consolidation";
            this.chkConsolidationGlobal.UseVisualStyleBackColor = true;
            this.chkConsolidationGlobal.CheckedChanged += new System.EventHandler(this.chkConsolidationGlobal_CheckedChanged);
            // 
            // dgdvwResumeGlobal
            // 
            this.dgdvwResumeGlobal.AllowUserToAddRows = false;
            this.dgdvwResumeGlobal.AllowUserToDeleteRows = false;
            this.dgdvwResumeGlobal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdvwResumeGlobal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdvwResumeGlobal.Location = new System.Drawing.Point(346, 6);
            this.dgdvwResumeGlobal.Name = "dgdvwResumeGlobal";
            this.dgdvwResumeGlobal.ReadOnly = true;
            this.dgdvwResumeGlobal.Size = new System.Drawing.Size(931, 626);
            this.dgdvwResumeGlobal.TabIndex = 3;
            this.dgdvwResumeGlobal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgdvwResumeGlobal_Scroll);
            // 
            // grpInfos
            // 
            this.grpInfos.Controls.Add(this.txtInfos);
            this.grpInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInfos.Location = new System.Drawing.Point(55, 35);
            this.grpInfos.Name = "grpInfos";
            this.grpInfos.Size = new System.Drawing.Size(214, 113);
            this.grpInfos.TabIndex = 0;
            this.grpInfos.TabStop = false;
            this.grpInfos.Text = "Information";
            // 
            // txtInfos
            // 
            this.txtInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfos.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtInfos.Enabled = false;
            this.txtInfos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtInfos.Location = new System.Drawing.Point(33, 34);
            this.txtInfos.Multiline = true;
            this.txtInfos.Name = "txtInfos";
            this.txtInfos.ReadOnly = true;
            this.txtInfos.Size = new System.Drawing.Size(145, 57);
            this.txtInfos.TabIndex = 1;
            this.txtInfos.Text = "Pour chaque point de repère, les calculs pour Recordon sont fait à partir de la d" +
    "ernière ligne de données.";
            this.txtInfos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnRenseignerCouche
            // 
            this.btnRenseignerCouche.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNouveau,
            this.btnOuvrir,
            this.btnImporter,
            this.btnEnregistrer,
            this.btnImprimer,
            this.toolStripSeparator1,
            this.btnRemblai,
            this.toolStripSeparator2,
            this.btnActualiser});
            this.btnRenseignerCouche.Location = new System.Drawing.Point(0, 24);
            this.btnRenseignerCouche.Name = "btnRenseignerCouche";
            this.btnRenseignerCouche.Size = new System.Drawing.Size(1327, 25);
            this.btnRenseignerCouche.TabIndex = 2;
            this.btnRenseignerCouche.Text = "Barre d\'outils";
            // 
            // btnNouveau
            // 
            this.btnNouveau.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNouveau.Image = ((System.Drawing.Image)(resources.GetObject("btnNouveau.Image")));
            this.btnNouveau.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNouveau.Name = "btnNouveau";
            this.btnNouveau.Size = new System.Drawing.Size(23, 22);
            this.btnNouveau.Text = "Nouveau";
            this.btnNouveau.Click += new System.EventHandler(this.btnNouveau_Click);
            // 
            // btnOuvrir
            // 
            this.btnOuvrir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOuvrir.Image = ((System.Drawing.Image)(resources.GetObject("btnOuvrir.Image")));
            this.btnOuvrir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOuvrir.Name = "btnOuvrir";
            this.btnOuvrir.Size = new System.Drawing.Size(23, 22);
            this.btnOuvrir.Text = "Ouvrir";
            this.btnOuvrir.Click += new System.EventHandler(this.btnOuvrir_Click);
            // 
            // btnImporter
            // 
            this.btnImporter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImporter.Image = ((System.Drawing.Image)(resources.GetObject("btnImporter.Image")));
            this.btnImporter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImporter.Name = "btnImporter";
            this.btnImporter.Size = new System.Drawing.Size(23, 22);
            this.btnImporter.Text = "Importer depuis Excel (ajouter)";
            this.btnImporter.Click += new System.EventHandler(this.btnImporter_Click);
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEnregistrer.Image = ((System.Drawing.Image)(resources.GetObject("btnEnregistrer.Image")));
            this.btnEnregistrer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEnregistrer.Name = "btnEnregistrer";
            this.btnEnregistrer.Size = new System.Drawing.Size(23, 22);
            this.btnEnregistrer.Text = "Enregistrer";
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // btnImprimer
            // 
            this.btnImprimer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImprimer.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimer.Image")));
            this.btnImprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImprimer.Name = "btnImprimer";
            this.btnImprimer.Size = new System.Drawing.Size(23, 22);
            this.btnImprimer.Text = "Imprimer";
            this.btnImprimer.Click += new System.EventHandler(this.btnImprimer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRemblai
            // 
            this.btnRemblai.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRemblai.Image = global::CVue.Properties.Resources.remblai;
            this.btnRemblai.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemblai.Name = "btnRemblai";
            this.btnRemblai.Size = new System.Drawing.Size(23, 22);
            this.btnRemblai.Text = "TextRemblai";
            this.btnRemblai.Click += new System.EventHandler(this.btnRemblai_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnActualiser
            // 
            this.btnActualiser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnActualiser.Image = ((System.Drawing.Image)(resources.GetObject("btnActualiser.Image")));
            this.btnActualiser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnActualiser.Name = "btnActualiser";
            this.btnActualiser.Size = new System.Drawing.Size(23, 22);
            this.btnActualiser.Text = "Actualiser";
            this.btnActualiser.Click += new System.EventHandler(this.btnActualiser_Click);
            // 
            // preview
            // 
            this.preview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.preview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.preview.ClientSize = new System.Drawing.Size(400, 300);
            this.preview.Document = this.printDoc;
            this.preview.Enabled = true;
            this.preview.Icon = ((System.Drawing.Icon)(resources.GetObject("preview.Icon")));
            this.preview.Name = "printPreviewDialog1";
            this.preview.UseAntiAlias = true;
            this.preview.Visible = false;
            // 
            // printDoc
            // 
            this.printDoc.OriginAtMargins = true;
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // GeoDepl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1327, 721);
            this.Controls.Add(this.btnRenseignerCouche);
            this.Controls.Add(this.tabEnsemble);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "GeoDepl";
            this.Text = "GeoDepl";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoDepl_FormClosing);
            this.Load += new System.EventHandler(this.GeoDepl_Load);
            this.Shown += new System.EventHandler(this.GeoDepl_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GeoDepl_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GeoDepl_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwDonnees)).EndInit();
            this.grpFiltre.ResumeLayout(false);
            this.grpFiltre.PerformLayout();
            this.pnlFiltreDate.ResumeLayout(false);
            this.pnlFiltreDate.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabEnsemble.ResumeLayout(false);
            this.tabDonnees.ResumeLayout(false);
            this.tabDonnees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graDeplTps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graVitesseTps)).EndInit();
            this.tabDeplacement.ResumeLayout(false);
            this.panChoixPointDepl.ResumeLayout(false);
            this.panChoixPointDepl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graVitessefTps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graAltfTpsEtDeplfTps)).EndInit();
            this.tabAsaoka.ResumeLayout(false);
            this.tabAsaoka.PerformLayout();
            this.panDescriptionZoomAsaoka.ResumeLayout(false);
            this.panDescriptionZoomAsaoka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbxLoupe)).EndInit();
            this.panResultatsAsaoka.ResumeLayout(false);
            this.panResultatsAsaoka.PerformLayout();
            this.panOptionsAsaoka.ResumeLayout(false);
            this.panOptionsAsaoka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNbPtsAsaoka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPasTemps)).EndInit();
            this.panGraphNAAsaoka.ResumeLayout(false);
            this.panGraphNAAsaoka.PerformLayout();
            this.panChoixPointAsaoka.ResumeLayout(false);
            this.panChoixPointAsaoka.PerformLayout();
            this.tlbZoom.ResumeLayout(false);
            this.tlbZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graZoomAsaoka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graAsaoka)).EndInit();
            this.tabValleLix.ResumeLayout(false);
            this.panResultatsValleLix.ResumeLayout(false);
            this.panResultatsValleLix.PerformLayout();
            this.panOptionsValleLix.ResumeLayout(false);
            this.panOptionsValleLix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPropTassPrim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudT0ValleLix)).EndInit();
            this.panGraphNAValleLix.ResumeLayout(false);
            this.panGraphNAValleLix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gra2ValleLix)).EndInit();
            this.panChoixPointValleLix.ResumeLayout(false);
            this.panChoixPointValleLix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graValleLix)).EndInit();
            this.tabRecordon.ResumeLayout(false);
            this.tabRecordon.PerformLayout();
            this.panGraphNARecordon.ResumeLayout(false);
            this.panGraphNARecordon.PerformLayout();
            this.panChoixPointRecordon.ResumeLayout(false);
            this.panChoixPointRecordon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graRecordon)).EndInit();
            this.tabAlpha.ResumeLayout(false);
            this.panGraphNAAlpha.ResumeLayout(false);
            this.panGraphNAAlpha.PerformLayout();
            this.panChoixPointAlpha.ResumeLayout(false);
            this.panChoixPointAlpha.PerformLayout();
            this.panEpaisseurInconnue.ResumeLayout(false);
            this.panEpaisseurInconnue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.graAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.graAlphaTous)).EndInit();
            this.tabResumeRecordon.ResumeLayout(false);
            this.tabResumeRecordon.PerformLayout();
            this.panGraphNAResumeRecordon.ResumeLayout(false);
            this.panGraphNAResumeRecordon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwResumeRecordon)).EndInit();
            this.panDeplEstimeRecordon.ResumeLayout(false);
            this.panDeplEstimeRecordon.PerformLayout();
            this.grpOptionsEtudeRecordon.ResumeLayout(false);
            this.grpTitreOptionsEtudeRecordon.ResumeLayout(false);
            this.grpTitreOptionsEtudeRecordon.PerformLayout();
            this.grpDeplEstimeRecordon.ResumeLayout(false);
            this.grpDeplEstimeRecordon.PerformLayout();
            this.panDateDeplEstimeRecordon.ResumeLayout(false);
            this.panDateDeplEstimeRecordon.PerformLayout();
            this.panTpsDeplEstimeRecordon.ResumeLayout(false);
            this.panTpsDeplEstimeRecordon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTpsDeplRecordon)).EndInit();
            this.grpConsolidationRecordon.ResumeLayout(false);
            this.grpConsolidationRecordon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConsolidationRecordon)).EndInit();
            this.tabResumeGlobal.ResumeLayout(false);
            this.grpOptionsEtudeGlobal.ResumeLayout(false);
            this.grpDeplEstimeGlobal.ResumeLayout(false);
            this.grpDeplEstimeGlobal.PerformLayout();
            this.panTpsDeplEstimeGlobal.ResumeLayout(false);
            this.panTpsDeplEstimeGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTpsDeplGlobal)).EndInit();
            this.panDateDeplEstimeGlobal.ResumeLayout(false);
            this.panDateDeplEstimeGlobal.PerformLayout();
            this.grpConsolidationGlobal.ResumeLayout(false);
            this.grpConsolidationGlobal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudConsolidationGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwResumeGlobal)).EndInit();
            this.grpInfos.ResumeLayout(false);
            this.grpInfos.PerformLayout();
            this.btnRenseignerCouche.ResumeLayout(false);
            this.btnRenseignerCouche.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgdvwDonnees;
        private System.Windows.Forms.ToolStripMenuItem mnuFichier;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierNouveau;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierOuvrir;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierImporter;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierImporterNouveau;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierImporterAjouter;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierEnregistrer;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierEnregistrerSous;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierImprimer;
        private System.Windows.Forms.ToolStripMenuItem mnuFichierQuitter;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsFormatDonnees;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsRemblai;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsRemblaiCreer;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsRemblaiAfficherModifier;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsRemblaiSupprimer;
        private System.Windows.Forms.GroupBox grpFiltre;
        private System.Windows.Forms.Panel pnlFiltreDate;
        private System.Windows.Forms.RadioButton btnToutes;
        private System.Windows.Forms.RadioButton btnEntre;
        private System.Windows.Forms.RadioButton btnApres;
        private System.Windows.Forms.RadioButton btnAvant;
        private System.Windows.Forms.Label lblFiltreDate;
        private System.Windows.Forms.Label lblFiltrePoints;
        private System.Windows.Forms.CheckedListBox chkPointsDisponibles;
        private System.Windows.Forms.Label lblEtLe;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nouveauToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ouvrirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importerDepuisExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enregistrerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enregistrerSousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imprimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aProposDeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verifierMiseJourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ficherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nouveauToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ouvrirToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem importerDepuisExcelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enregistrerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enregirstrerSousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imprimerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem quitterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem formatDesDonnéesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traitementDesRésultatsToolStripMenuItem;
        private System.Windows.Forms.TabControl tabEnsemble;
        private System.Windows.Forms.TabPage tabDonnees;
        private System.Windows.Forms.TabPage tabDeplacement;
        private System.Windows.Forms.TabPage tabAsaoka;
        private System.Windows.Forms.TabPage tabRecordon;
        private System.Windows.Forms.Panel panGraphNARecordon;
        private System.Windows.Forms.Button btnOptionsImpressionRecordon;
        private System.Windows.Forms.Label lblGraphNARecordon;
        private System.Windows.Forms.Panel panChoixPointRecordon;
        private System.Windows.Forms.Label lblChoixPointRecordon;
        private System.Windows.Forms.ComboBox cmbChoixPointRecordon;
        private System.Windows.Forms.DataVisualization.Charting.Chart graRecordon;
        private System.Windows.Forms.TabPage tabAlpha;
        private System.Windows.Forms.Panel panGraphNAAlpha;
        private System.Windows.Forms.Button btnOptionsImpressionAlpha;
        private System.Windows.Forms.Label lblGraphNAAlpha;
        private System.Windows.Forms.Panel panChoixPointAlpha;
        private System.Windows.Forms.Label lblChoixPointAlpha;
        private System.Windows.Forms.ComboBox cmbChoixPointAlpha;
        private System.Windows.Forms.Panel panEpaisseurInconnue;
        private System.Windows.Forms.Button btnRenseignerEpCouche;
        private System.Windows.Forms.Label lblTitrePanCoucheInconnue;
        private System.Windows.Forms.DataVisualization.Charting.Chart graAlpha;
        private System.Windows.Forms.DataVisualization.Charting.Chart graAlphaTous;
        private System.Windows.Forms.Panel panOptionsAsaoka;
        private System.Windows.Forms.Label lblNbPtsAsaoka;
        private System.Windows.Forms.Label lblPasTemps;
        private System.Windows.Forms.NumericUpDown nudNbPtsAsaoka;
        private System.Windows.Forms.NumericUpDown nudPasTemps;
        private System.Windows.Forms.Panel panGraphNAAsaoka;
        private System.Windows.Forms.Button btnOptionsImpressionAsaoka;
        private System.Windows.Forms.Label lblGraphNAAsaoka;
        private System.Windows.Forms.Panel panChoixPointAsaoka;
        private System.Windows.Forms.Label lblChoixPointAsaoka;
        private System.Windows.Forms.ComboBox cmbChoixPointAsaoka;
        private System.Windows.Forms.ToolStrip tlbZoom;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripButton btnStopZoom;
        private System.Windows.Forms.DataVisualization.Charting.Chart graZoomAsaoka;
        private System.Windows.Forms.DataVisualization.Charting.Chart graAsaoka;
        private System.Windows.Forms.Panel panChoixPointDepl;
        private System.Windows.Forms.Label lblChoixPointDepl;
        private System.Windows.Forms.ComboBox cmbChoixPointDepl;
        private System.Windows.Forms.DataVisualization.Charting.Chart graVitessefTps;
        private System.Windows.Forms.DataVisualization.Charting.Chart graAltfTpsEtDeplfTps;
        private System.Windows.Forms.Button btnMaxNbPtsAsaoka;
        private System.Windows.Forms.Panel panDescriptionZoomAsaoka;
        private System.Windows.Forms.TextBox txtInfosZoom;
        private System.Windows.Forms.PictureBox pctbxLoupe;
        private System.Windows.Forms.Panel panResultatsAsaoka;
        private System.Windows.Forms.TextBox txtValCalculeeAsaoka;
        private System.Windows.Forms.Label lblValCalculeeAsaoka;
        private System.Windows.Forms.TextBox txtInterDroites;
        private System.Windows.Forms.Label lblInterDroites;
        private System.Windows.Forms.Label lblLimiteFitting;
        private System.Windows.Forms.Panel panResultatsValleLix;
        private System.Windows.Forms.Label lblSValleLixUnit;
        private System.Windows.Forms.Label lblBValleLixUnit;
        private System.Windows.Forms.Label lblPValleLixUnit;
        private System.Windows.Forms.Label lblAValleLixUnit;
        private System.Windows.Forms.Label lblFValleLixUnit;
        private System.Windows.Forms.TextBox txtSValleLix;
        private System.Windows.Forms.TextBox txtPValleLix;
        private System.Windows.Forms.TextBox txtFValleLix;
        private System.Windows.Forms.TextBox txtRCarreValleLix;
        private System.Windows.Forms.TextBox txtBValleLix;
        private System.Windows.Forms.TextBox txtAValleLix;
        private System.Windows.Forms.Label lblPValleLix;
        private System.Windows.Forms.Label lblSValleLix;
        private System.Windows.Forms.Label lblFValleLix;
        private System.Windows.Forms.Label lblRCarreValleLix;
        private System.Windows.Forms.Label lblBValleLix;
        private System.Windows.Forms.Label lblAValleLix;
        private System.Windows.Forms.Panel panOptionsValleLix;
        private System.Windows.Forms.Button btnAppliquerT0Tous;
        private System.Windows.Forms.NumericUpDown nudPropTassPrim;
        private System.Windows.Forms.Label lblPropTassPrim;
        private System.Windows.Forms.NumericUpDown nudT0ValleLix;
        private System.Windows.Forms.Label lblT0ValleLix;
        private System.Windows.Forms.Panel panGraphNAValleLix;
        private System.Windows.Forms.Button btnOptionsImpressionValleLix;
        private System.Windows.Forms.Label lblGraphNAValleLix;
        private System.Windows.Forms.Button btnAnnuleSelecValleLix;
        private System.Windows.Forms.DataVisualization.Charting.Chart gra2ValleLix;
        private System.Windows.Forms.Panel panChoixPointValleLix;
        private System.Windows.Forms.Label lblChoixPointValleLix;
        private System.Windows.Forms.ComboBox cmbChoixPointValleLix;
        private System.Windows.Forms.DataVisualization.Charting.Chart graValleLix;
        private System.Windows.Forms.TabPage tabValleLix;
        private System.Windows.Forms.Label lblPageDonnees;
        private System.Windows.Forms.TabPage tabResumeRecordon;
        private System.Windows.Forms.Panel panGraphNAResumeRecordon;
        private System.Windows.Forms.Button btnOptionsImpressionResumeRecordon;
        private System.Windows.Forms.Label lblGraphNAResumeRecordon;
        private System.Windows.Forms.DataGridView dgdvwResumeRecordon;
        private System.Windows.Forms.Panel panDeplEstimeRecordon;
        private System.Windows.Forms.Label lblTitreDeplEstime;
        private System.Windows.Forms.Label lblDeplEstime;
        private System.Windows.Forms.GroupBox grpOptionsEtudeRecordon;
        private System.Windows.Forms.GroupBox grpTitreOptionsEtudeRecordon;
        private System.Windows.Forms.Label lblPointConsidere;
        private System.Windows.Forms.GroupBox grpDeplEstimeRecordon;
        private System.Windows.Forms.Panel panDateDeplEstimeRecordon;
        private System.Windows.Forms.DateTimePicker dtpDateDeplacementRecordon;
        private System.Windows.Forms.Label lblDateRecordon;
        private System.Windows.Forms.Panel panTpsDeplEstimeRecordon;
        private System.Windows.Forms.Label lblTempsRecordon;
        private System.Windows.Forms.Label lblUniteTempsRecordon;
        private System.Windows.Forms.NumericUpDown nudTpsDeplRecordon;
        private System.Windows.Forms.CheckBox chkDeplEstimeRecordon;
        private System.Windows.Forms.GroupBox grpConsolidationRecordon;
        private System.Windows.Forms.Label lblPourcentRecordon;
        private System.Windows.Forms.NumericUpDown nudConsolidationRecordon;
        private System.Windows.Forms.CheckBox chkConsolidationRecordon;
        private System.Windows.Forms.TabPage tabResumeGlobal;
        private System.Windows.Forms.GroupBox grpOptionsEtudeGlobal;
        private System.Windows.Forms.GroupBox grpDeplEstimeGlobal;
        private System.Windows.Forms.Panel panTpsDeplEstimeGlobal;
        private System.Windows.Forms.Label lblTempsGlobal;
        private System.Windows.Forms.Label lblUniteTempsGlobal;
        private System.Windows.Forms.NumericUpDown nudTpsDeplGlobal;
        private System.Windows.Forms.Panel panDateDeplEstimeGlobal;
        private System.Windows.Forms.DateTimePicker dtpDateDeplacementGlobal;
        private System.Windows.Forms.Label lblDateGlobal;
        private System.Windows.Forms.CheckBox chkDeplEstimeGlobal;
        private System.Windows.Forms.GroupBox grpConsolidationGlobal;
        private System.Windows.Forms.Label lblPourcentGlobal;
        private System.Windows.Forms.NumericUpDown nudConsolidationGlobal;
        private System.Windows.Forms.CheckBox chkConsolidationGlobal;
        private System.Windows.Forms.DataGridView dgdvwResumeGlobal;
        private System.Windows.Forms.GroupBox grpInfos;
        private System.Windows.Forms.TextBox txtInfos;
        private System.Windows.Forms.ToolStrip btnRenseignerCouche;
        private System.Windows.Forms.ToolStripButton btnNouveau;
        private System.Windows.Forms.ToolStripButton btnOuvrir;
        private System.Windows.Forms.ToolStripButton btnImporter;
        private System.Windows.Forms.ToolStripButton btnEnregistrer;
        private System.Windows.Forms.ToolStripButton btnImprimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRemblai;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnActualiser;
        private System.Windows.Forms.ToolStripMenuItem mnuCartouche;
        private System.Windows.Forms.ToolStripMenuItem mnuCartoucheChoixLogo;
        private System.Windows.Forms.ToolStripMenuItem mnuCartoucheModifier;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsCouche;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsCoucheModifier;
        private System.Windows.Forms.ToolStripMenuItem mnuOptionsImpression;
        private System.Windows.Forms.DataVisualization.Charting.Chart graDeplTps;
        private System.Windows.Forms.DataVisualization.Charting.Chart graVitesseTps;
        private System.Windows.Forms.DateTimePicker dtpAvant;
        private System.Windows.Forms.DateTimePicker dtpEntreFin;
        private System.Windows.Forms.DateTimePicker dtpEntreDebut;
        private System.Windows.Forms.DateTimePicker dtpApres;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.PrintDialog print;
        private System.Windows.Forms.PrintPreviewDialog preview;
        private System.Windows.Forms.Button btnToutDeselectionner;
        private System.Windows.Forms.Button btnToutSelectionner;
        private System.Windows.Forms.CheckBox chkAffichRecordonCOZ;
        private System.Windows.Forms.CheckBox chkAffichValleLix;
        private System.Windows.Forms.CheckBox chkAffichRecordonSecondaireMC;
        private System.Windows.Forms.CheckBox chkAffichRecordonPrimSeconMC;
        private System.Windows.Forms.CheckBox chkAffichRecordonMC;
        private System.Windows.Forms.DateTimePicker dtDatet0;
        private System.Windows.Forms.TextBox txtt0;
        private System.Windows.Forms.Label lblt0;
        private System.Windows.Forms.CheckBox chkAffichAsaoka;
        private System.Windows.Forms.CheckBox chkImposerAbscisses;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateMaxX;
        private System.Windows.Forms.DateTimePicker dateMinX;
        private System.Windows.Forms.Label lblNonSecondaireNon;
        private System.Windows.Forms.Label lblInterDroitesUnit;
        private System.Windows.Forms.Label lblValCalculeeAsaokaUnit;
        private System.Windows.Forms.Label lblNonSecondaireNonResume;
        private System.Windows.Forms.DateTimePicker dtDatet0Resume;
        private System.Windows.Forms.Label lblt0RecordonResume;
        private System.Windows.Forms.Label lblNonSecondaireNonResumeD;
        private System.Windows.Forms.TextBox txtDResume;
        private System.Windows.Forms.Label lblDRecordonResume;
        private System.Windows.Forms.TextBox txtt0Resume;
        private System.Windows.Forms.CheckBox chkAffichFinRecordon;
        private System.Windows.Forms.TextBox txtMaxVal;
        private System.Windows.Forms.TextBox txtMinVal;
    }
}
