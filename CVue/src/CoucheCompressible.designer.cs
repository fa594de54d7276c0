namespace CVue
{
    partial class CoucheCompressible
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoucheCompressible));
            this.dgdvwCouche = new System.Windows.Forms.DataGridView();
            this.lblTitre = new System.Windows.Forms.Label();
            this.grpHGlobale = new System.Windows.Forms.GroupBox();
            this.btnAppliquer = new System.Windows.Forms.Button();
            this.nudHGlobale = new System.Windows.Forms.NumericUpDown();
            this.lblTitreEpaisseurCouche = new System.Windows.Forms.Label();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.btnDesactiverOption = new System.Windows.Forms.Button();
            this.lblOptionDesactivee = new System.Windows.Forms.Label();
            this.panCoucheNonRenseignee = new System.Windows.Forms.Panel();
            this.txtInfosOptionDesactivee = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwCouche)).BeginInit();
            this.grpHGlobale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHGlobale)).BeginInit();
            this.panCoucheNonRenseignee.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgdvwCouche
            // 
            this.dgdvwCouche.AllowUserToAddRows = false;
            this.dgdvwCouche.AllowUserToDeleteRows = false;
            this.dgdvwCouche.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdvwCouche.Location = new System.Drawing.Point(12, 55);
            this.dgdvwCouche.Name = "dgdvwCouche";
            this.dgdvwCouche.Size = new System.Drawing.Size(458, 466);
            this.dgdvwCouche.TabIndex = 0;
            this.dgdvwCouche.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwCouche_CellValueChanged);
            this.dgdvwCouche.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgdvwCouche_DataError);
            this.dgdvwCouche.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdvwCouche_RowValidated);
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblTitre.Location = new System.Drawing.Point(63, 17);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(709, 20);
            this.lblTitre.TabIndex = 1;
            this.lblTitre.Text = "Veuillez renseigner l\'epaisseur de la couche compressible pour chaque point de re" +
    "père ou choisir une valeur globale";
            // 
            // grpHGlobale
            // 
            this.grpHGlobale.Controls.Add(this.btnAppliquer);
            this.grpHGlobale.Controls.Add(this.nudHGlobale);
            this.grpHGlobale.Controls.Add(this.lblTitreEpaisseurCouche);
            this.grpHGlobale.Location = new System.Drawing.Point(509, 121);
            this.grpHGlobale.Name = "grpHGlobale";
            this.grpHGlobale.Size = new System.Drawing.Size(335, 101);
            this.grpHGlobale.TabIndex = 2;
            this.grpHGlobale.TabStop = false;
            this.grpHGlobale.Text = "Définir une epaisseur de couche compressible globale";
            // 
            // btnAppliquer
            // 
            this.btnAppliquer.Location = new System.Drawing.Point(221, 74);
            this.btnAppliquer.Name = "btnAppliquer";
            this.btnAppliquer.Size = new System.Drawing.Size(73, 21);
            this.btnAppliquer.TabIndex = 2;
            this.btnAppliquer.Text = "Appliquer";
            this.btnAppliquer.UseVisualStyleBackColor = true;
            this.btnAppliquer.Click += new System.EventHandler(this.btnAppliquer_Click);
            // 
            // nudHGlobale
            // 
            this.nudHGlobale.DecimalPlaces = 1;
            this.nudHGlobale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudHGlobale.Location = new System.Drawing.Point(255, 36);
            this.nudHGlobale.Name = "nudHGlobale";
            this.nudHGlobale.Size = new System.Drawing.Size(73, 20);
            this.nudHGlobale.TabIndex = 1;
            this.nudHGlobale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudHGlobale_KeyDown);
            // 
            // lblTitreEpaisseurCouche
            // 
            this.lblTitreEpaisseurCouche.AutoSize = true;
            this.lblTitreEpaisseurCouche.Location = new System.Drawing.Point(6, 38);
            this.lblTitreEpaisseurCouche.Name = "lblTitreEpaisseurCouche";
            this.lblTitreEpaisseurCouche.Size = new System.Drawing.Size(162, 13);
            this.lblTitreEpaisseurCouche.TabIndex = 4;
            this.lblTitreEpaisseurCouche.Text = "Chemin de drainage (en mètres) :";
            // 
            // btnValider
            // 
            this.btnValider.Location = new System.Drawing.Point(518, 471);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(106, 36);
            this.btnValider.TabIndex = 4;
            this.btnValider.Text = "Valider";
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Location = new System.Drawing.Point(720, 471);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(106, 36);
            this.btnAnnuler.TabIndex = 5;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // btnDesactiverOption
            // 
            this.btnDesactiverOption.Location = new System.Drawing.Point(730, 283);
            this.btnDesactiverOption.Name = "btnDesactiverOption";
            this.btnDesactiverOption.Size = new System.Drawing.Size(114, 27);
            this.btnDesactiverOption.TabIndex = 3;
            this.btnDesactiverOption.Text = "Désactiver l\'option";
            this.btnDesactiverOption.UseVisualStyleBackColor = true;
            this.btnDesactiverOption.Click += new System.EventHandler(this.btnDesactiverOption_Click);
            // 
            // lblOptionDesactivee
            // 
            this.lblOptionDesactivee.AutoSize = true;
            this.lblOptionDesactivee.Location = new System.Drawing.Point(120, -1);
            this.lblOptionDesactivee.Name = "lblOptionDesactivee";
            this.lblOptionDesactivee.Size = new System.Drawing.Size(93, 13);
            this.lblOptionDesactivee.TabIndex = 9;
            this.lblOptionDesactivee.Text = "Option désactivée";
            // 
            // panCoucheNonRenseignee
            // 
            this.panCoucheNonRenseignee.Controls.Add(this.txtInfosOptionDesactivee);
            this.panCoucheNonRenseignee.Controls.Add(this.lblOptionDesactivee);
            this.panCoucheNonRenseignee.Location = new System.Drawing.Point(621, 336);
            this.panCoucheNonRenseignee.Name = "panCoucheNonRenseignee";
            this.panCoucheNonRenseignee.Size = new System.Drawing.Size(239, 83);
            this.panCoucheNonRenseignee.TabIndex = 10;
            // 
            // txtInfosOptionDesactivee
            // 
            this.txtInfosOptionDesactivee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfosOptionDesactivee.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtInfosOptionDesactivee.Enabled = false;
            this.txtInfosOptionDesactivee.Location = new System.Drawing.Point(55, 24);
            this.txtInfosOptionDesactivee.Multiline = true;
            this.txtInfosOptionDesactivee.Name = "txtInfosOptionDesactivee";
            this.txtInfosOptionDesactivee.ReadOnly = true;
            this.txtInfosOptionDesactivee.Size = new System.Drawing.Size(168, 47);
            this.txtInfosOptionDesactivee.TabIndex = 10;
            this.txtInfosOptionDesactivee.Text = "Pour réactiver l\'option, veuillez renseigner l\'epaisseur de la couche compressibl" +
    "e pour au moins un point de repère.";
            this.txtInfosOptionDesactivee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CoucheCompressible
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 533);
            this.Controls.Add(this.panCoucheNonRenseignee);
            this.Controls.Add(this.btnDesactiverOption);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.grpHGlobale);
            this.Controls.Add(this.lblTitre);
            this.Controls.Add(this.dgdvwCouche);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CoucheCompressible";
            this.Text = "Epaisseur couche compressible";
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwCouche)).EndInit();
            this.grpHGlobale.ResumeLayout(false);
            this.grpHGlobale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHGlobale)).EndInit();
            this.panCoucheNonRenseignee.ResumeLayout(false);
            this.panCoucheNonRenseignee.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgdvwCouche;
        private System.Windows.Forms.Label lblTitre;

        private System.Windows.Forms.GroupBox grpHGlobale;
        private System.Windows.Forms.NumericUpDown nudHGlobale;

        private System.Windows.Forms.Label lblTitreEpaisseurCouche;

        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.Button btnDesactiverOption;

        private System.Windows.Forms.Label lblOptionDesactivee;
        private System.Windows.Forms.Panel panCoucheNonRenseignee;
        private System.Windows.Forms.TextBox txtInfosOptionDesactivee;
        private System.Windows.Forms.Button btnAppliquer;
    }
}
