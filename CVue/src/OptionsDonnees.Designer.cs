namespace CVue
{
    partial class OptionsDonnees
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OptionsDonnees ) );
            this.grpTypeDonnees = new System.Windows.Forms.GroupBox();
            this.btnDeplacementNegatif = new System.Windows.Forms.RadioButton();
            this.btnDeplacementPositif = new System.Windows.Forms.RadioButton();
            this.btnAltitude = new System.Windows.Forms.RadioButton();
            this.lblTitreOptionsDonnees = new System.Windows.Forms.Label();
            this.grpTemps = new System.Windows.Forms.GroupBox();
            this.btnAnnees = new System.Windows.Forms.RadioButton();
            this.btnSemaines = new System.Windows.Forms.RadioButton();
            this.btnMois = new System.Windows.Forms.RadioButton();
            this.btnJours = new System.Windows.Forms.RadioButton();
            this.grpUniteMesure = new System.Windows.Forms.GroupBox();
            this.grpDeplacement = new System.Windows.Forms.GroupBox();
            this.btnMm = new System.Windows.Forms.RadioButton();
            this.btnCm = new System.Windows.Forms.RadioButton();
            this.btnM = new System.Windows.Forms.RadioButton();
            this.btnValider = new System.Windows.Forms.Button();
            this.grpNbDecimales = new System.Windows.Forms.GroupBox();
            this.nudNbDecimales = new System.Windows.Forms.NumericUpDown();
            this.lblExNbDecimales = new System.Windows.Forms.Label();
            this.btnReinitialisation = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTemps = new System.Windows.Forms.RadioButton();
            this.btnDate = new System.Windows.Forms.RadioButton();
            this.grpTypeDonnees.SuspendLayout();
            this.grpTemps.SuspendLayout();
            this.grpUniteMesure.SuspendLayout();
            this.grpDeplacement.SuspendLayout();
            this.grpNbDecimales.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudNbDecimales ) ).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTypeDonnees
            // 
            this.grpTypeDonnees.Controls.Add( this.btnDeplacementNegatif );
            this.grpTypeDonnees.Controls.Add( this.btnDeplacementPositif );
            this.grpTypeDonnees.Controls.Add( this.btnAltitude );
            this.grpTypeDonnees.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.grpTypeDonnees.Location = new System.Drawing.Point( 36, 37 );
            this.grpTypeDonnees.Name = "grpTypeDonnees";
            this.grpTypeDonnees.Size = new System.Drawing.Size( 234, 119 );
            this.grpTypeDonnees.TabIndex = 1;
            this.grpTypeDonnees.TabStop = false;
            this.grpTypeDonnees.Text = "Type des données entrées";
            // 
            // btnDeplacementNegatif
            // 
            this.btnDeplacementNegatif.AutoSize = true;
            this.btnDeplacementNegatif.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnDeplacementNegatif.Location = new System.Drawing.Point( 30, 90 );
            this.btnDeplacementNegatif.Name = "btnDeplacementNegatif";
            this.btnDeplacementNegatif.Size = new System.Drawing.Size( 123, 17 );
            this.btnDeplacementNegatif.TabIndex = 2;
            this.btnDeplacementNegatif.Text = "Déplacement négatif";
            this.btnDeplacementNegatif.UseVisualStyleBackColor = true;
            // 
            // btnDeplacementPositif
            // 
            this.btnDeplacementPositif.AutoSize = true;
            this.btnDeplacementPositif.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnDeplacementPositif.Location = new System.Drawing.Point( 30, 60 );
            this.btnDeplacementPositif.Name = "btnDeplacementPositif";
            this.btnDeplacementPositif.Size = new System.Drawing.Size( 118, 17 );
            this.btnDeplacementPositif.TabIndex = 1;
            this.btnDeplacementPositif.Text = "Déplacement positif";
            this.btnDeplacementPositif.UseVisualStyleBackColor = true;
            // 
            // btnAltitude
            // 
            this.btnAltitude.AutoSize = true;
            this.btnAltitude.Checked = true;
            this.btnAltitude.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnAltitude.Location = new System.Drawing.Point( 30, 30 );
            this.btnAltitude.Name = "btnAltitude";
            this.btnAltitude.Size = new System.Drawing.Size( 60, 17 );
            this.btnAltitude.TabIndex = 0;
            this.btnAltitude.TabStop = true;
            this.btnAltitude.Text = "Altitude";
            this.btnAltitude.UseVisualStyleBackColor = true;
            // 
            // lblTitreOptionsDonnees
            // 
            this.lblTitreOptionsDonnees.AutoSize = true;
            this.lblTitreOptionsDonnees.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblTitreOptionsDonnees.Location = new System.Drawing.Point( 193, 10 );
            this.lblTitreOptionsDonnees.Name = "lblTitreOptionsDonnees";
            this.lblTitreOptionsDonnees.Size = new System.Drawing.Size( 265, 24 );
            this.lblTitreOptionsDonnees.TabIndex = 1;
            this.lblTitreOptionsDonnees.Text = "Options de format de données";
            this.lblTitreOptionsDonnees.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grpTemps
            // 
            this.grpTemps.Controls.Add( this.btnAnnees );
            this.grpTemps.Controls.Add( this.btnSemaines );
            this.grpTemps.Controls.Add( this.btnMois );
            this.grpTemps.Controls.Add( this.btnJours );
            this.grpTemps.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.grpTemps.Location = new System.Drawing.Point( 6, 34 );
            this.grpTemps.Name = "grpTemps";
            this.grpTemps.Size = new System.Drawing.Size( 256, 118 );
            this.grpTemps.TabIndex = 3;
            this.grpTemps.TabStop = false;
            this.grpTemps.Text = "Temps écoulé";
            // 
            // btnAnnees
            // 
            this.btnAnnees.AutoSize = true;
            this.btnAnnees.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnAnnees.Location = new System.Drawing.Point( 152, 74 );
            this.btnAnnees.Name = "btnAnnees";
            this.btnAnnees.Size = new System.Drawing.Size( 61, 17 );
            this.btnAnnees.TabIndex = 3;
            this.btnAnnees.Text = "Années";
            this.btnAnnees.UseVisualStyleBackColor = true;
            // 
            // btnSemaines
            // 
            this.btnSemaines.AutoSize = true;
            this.btnSemaines.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnSemaines.Location = new System.Drawing.Point( 152, 34 );
            this.btnSemaines.Name = "btnSemaines";
            this.btnSemaines.Size = new System.Drawing.Size( 71, 17 );
            this.btnSemaines.TabIndex = 2;
            this.btnSemaines.Text = "Semaines";
            this.btnSemaines.UseVisualStyleBackColor = true;
            // 
            // btnMois
            // 
            this.btnMois.AutoSize = true;
            this.btnMois.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnMois.Location = new System.Drawing.Point( 33, 74 );
            this.btnMois.Name = "btnMois";
            this.btnMois.Size = new System.Drawing.Size( 47, 17 );
            this.btnMois.TabIndex = 1;
            this.btnMois.Text = "Mois";
            this.btnMois.UseVisualStyleBackColor = true;
            // 
            // btnJours
            // 
            this.btnJours.AutoSize = true;
            this.btnJours.Checked = true;
            this.btnJours.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnJours.Location = new System.Drawing.Point( 33, 34 );
            this.btnJours.Name = "btnJours";
            this.btnJours.Size = new System.Drawing.Size( 50, 17 );
            this.btnJours.TabIndex = 0;
            this.btnJours.TabStop = true;
            this.btnJours.Text = "Jours";
            this.btnJours.UseVisualStyleBackColor = true;
            // 
            // grpUniteMesure
            // 
            this.grpUniteMesure.Controls.Add( this.grpDeplacement );
            this.grpUniteMesure.Controls.Add( this.grpTemps );
            this.grpUniteMesure.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.grpUniteMesure.Location = new System.Drawing.Point( 355, 37 );
            this.grpUniteMesure.Name = "grpUniteMesure";
            this.grpUniteMesure.Size = new System.Drawing.Size( 271, 322 );
            this.grpUniteMesure.TabIndex = 3;
            this.grpUniteMesure.TabStop = false;
            this.grpUniteMesure.Text = "Unité de mesure";
            // 
            // grpDeplacement
            // 
            this.grpDeplacement.Controls.Add( this.btnMm );
            this.grpDeplacement.Controls.Add( this.btnCm );
            this.grpDeplacement.Controls.Add( this.btnM );
            this.grpDeplacement.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.grpDeplacement.Location = new System.Drawing.Point( 6, 181 );
            this.grpDeplacement.Name = "grpDeplacement";
            this.grpDeplacement.Size = new System.Drawing.Size( 256, 118 );
            this.grpDeplacement.TabIndex = 4;
            this.grpDeplacement.TabStop = false;
            this.grpDeplacement.Text = "Déplacement";
            // 
            // btnMm
            // 
            this.btnMm.AutoSize = true;
            this.btnMm.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnMm.Location = new System.Drawing.Point( 152, 34 );
            this.btnMm.Name = "btnMm";
            this.btnMm.Size = new System.Drawing.Size( 98, 17 );
            this.btnMm.TabIndex = 2;
            this.btnMm.Text = "Millimètres (mm)";
            this.btnMm.UseVisualStyleBackColor = true;
            // 
            // btnCm
            // 
            this.btnCm.AutoSize = true;
            this.btnCm.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnCm.Location = new System.Drawing.Point( 33, 74 );
            this.btnCm.Name = "btnCm";
            this.btnCm.Size = new System.Drawing.Size( 103, 17 );
            this.btnCm.TabIndex = 1;
            this.btnCm.Text = "Centimètres (cm)";
            this.btnCm.UseVisualStyleBackColor = true;
            // 
            // btnM
            // 
            this.btnM.AutoSize = true;
            this.btnM.Checked = true;
            this.btnM.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnM.Location = new System.Drawing.Point( 33, 34 );
            this.btnM.Name = "btnM";
            this.btnM.Size = new System.Drawing.Size( 74, 17 );
            this.btnM.TabIndex = 0;
            this.btnM.TabStop = true;
            this.btnM.Text = "Mètres (m)";
            this.btnM.UseVisualStyleBackColor = true;
            // 
            // btnValider
            // 
            this.btnValider.Location = new System.Drawing.Point( 355, 393 );
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size( 106, 36 );
            this.btnValider.TabIndex = 5;
            this.btnValider.Text = "Valider";
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler( this.btnValider_Click );
            // 
            // grpNbDecimales
            // 
            this.grpNbDecimales.Controls.Add( this.nudNbDecimales );
            this.grpNbDecimales.Controls.Add( this.lblExNbDecimales );
            this.grpNbDecimales.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.grpNbDecimales.Location = new System.Drawing.Point( 36, 269 );
            this.grpNbDecimales.Name = "grpNbDecimales";
            this.grpNbDecimales.Size = new System.Drawing.Size( 234, 90 );
            this.grpNbDecimales.TabIndex = 2;
            this.grpNbDecimales.TabStop = false;
            this.grpNbDecimales.Text = "Nombre de décimales à afficher pour les nombres à virgule";
            // 
            // nudNbDecimales
            // 
            this.nudNbDecimales.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.nudNbDecimales.Location = new System.Drawing.Point( 29, 48 );
            this.nudNbDecimales.Maximum = new decimal( new int[] {
            12,
            0,
            0,
            0} );
            this.nudNbDecimales.Name = "nudNbDecimales";
            this.nudNbDecimales.Size = new System.Drawing.Size( 54, 20 );
            this.nudNbDecimales.TabIndex = 7;
            this.nudNbDecimales.Value = new decimal( new int[] {
            2,
            0,
            0,
            0} );
            this.nudNbDecimales.ValueChanged += new System.EventHandler( this.nudNbDecimales_ValueChanged );
            // 
            // lblExNbDecimales
            // 
            this.lblExNbDecimales.AutoSize = true;
            this.lblExNbDecimales.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.lblExNbDecimales.Location = new System.Drawing.Point( 96, 53 );
            this.lblExNbDecimales.Name = "lblExNbDecimales";
            this.lblExNbDecimales.Size = new System.Drawing.Size( 31, 13 );
            this.lblExNbDecimales.TabIndex = 6;
            this.lblExNbDecimales.Text = "Ex. : ";
            // 
            // btnReinitialisation
            // 
            this.btnReinitialisation.Location = new System.Drawing.Point( 36, 393 );
            this.btnReinitialisation.Name = "btnReinitialisation";
            this.btnReinitialisation.Size = new System.Drawing.Size( 106, 36 );
            this.btnReinitialisation.TabIndex = 7;
            this.btnReinitialisation.Text = "Réinitialiser";
            this.btnReinitialisation.UseVisualStyleBackColor = true;
            this.btnReinitialisation.Click += new System.EventHandler( this.btnReinitialisation_Click );
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Location = new System.Drawing.Point( 520, 393 );
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size( 106, 36 );
            this.btnAnnuler.TabIndex = 6;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler( this.btnAnnuler_Click );
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.btnTemps );
            this.groupBox1.Controls.Add( this.btnDate );
            this.groupBox1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.groupBox1.Location = new System.Drawing.Point( 36, 162 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 234, 92 );
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Type des temps";
            // 
            // btnTemps
            // 
            this.btnTemps.AutoSize = true;
            this.btnTemps.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnTemps.Location = new System.Drawing.Point( 30, 60 );
            this.btnTemps.Name = "btnTemps";
            this.btnTemps.Size = new System.Drawing.Size( 107, 17 );
            this.btnTemps.TabIndex = 1;
            this.btnTemps.Text = "Par temps écoulé";
            this.btnTemps.UseVisualStyleBackColor = true;
            // 
            // btnDate
            // 
            this.btnDate.AutoSize = true;
            this.btnDate.Checked = true;
            this.btnDate.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnDate.Location = new System.Drawing.Point( 30, 30 );
            this.btnDate.Name = "btnDate";
            this.btnDate.Size = new System.Drawing.Size( 65, 17 );
            this.btnDate.TabIndex = 0;
            this.btnDate.TabStop = true;
            this.btnDate.Text = "Par date";
            this.btnDate.UseVisualStyleBackColor = true;
            // 
            // OptionsDonnees
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 657, 452 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.btnAnnuler );
            this.Controls.Add( this.btnReinitialisation );
            this.Controls.Add( this.grpNbDecimales );
            this.Controls.Add( this.btnValider );
            this.Controls.Add( this.grpUniteMesure );
            this.Controls.Add( this.lblTitreOptionsDonnees );
            this.Controls.Add( this.grpTypeDonnees );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "OptionsDonnees";
            this.Text = "Options - Format des données";
            this.Load += new System.EventHandler( this.OptionsDonnees_Load );
            this.grpTypeDonnees.ResumeLayout( false );
            this.grpTypeDonnees.PerformLayout();
            this.grpTemps.ResumeLayout( false );
            this.grpTemps.PerformLayout();
            this.grpUniteMesure.ResumeLayout( false );
            this.grpDeplacement.ResumeLayout( false );
            this.grpDeplacement.PerformLayout();
            this.grpNbDecimales.ResumeLayout( false );
            this.grpNbDecimales.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.nudNbDecimales ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpTypeDonnees;
        private System.Windows.Forms.RadioButton btnDeplacementNegatif;
        private System.Windows.Forms.RadioButton btnDeplacementPositif;
        private System.Windows.Forms.RadioButton btnAltitude;
        private System.Windows.Forms.Label lblTitreOptionsDonnees;
        private System.Windows.Forms.GroupBox grpTemps;
        private System.Windows.Forms.RadioButton btnJours;
        private System.Windows.Forms.RadioButton btnAnnees;
        private System.Windows.Forms.RadioButton btnSemaines;
        private System.Windows.Forms.RadioButton btnMois;
        private System.Windows.Forms.GroupBox grpUniteMesure;
        private System.Windows.Forms.GroupBox grpDeplacement;
        private System.Windows.Forms.RadioButton btnMm;
        private System.Windows.Forms.RadioButton btnCm;
        private System.Windows.Forms.RadioButton btnM;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.GroupBox grpNbDecimales;
        private System.Windows.Forms.NumericUpDown nudNbDecimales;
        private System.Windows.Forms.Label lblExNbDecimales;
        private System.Windows.Forms.Button btnReinitialisation;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton btnTemps;
        private System.Windows.Forms.RadioButton btnDate;
    }
}
