namespace CVue
{
    partial class FormOptionsImpression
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptionsImpression));
            this.lblTitreOptionsImpression = new System.Windows.Forms.Label();
            this.panChoixPourTous = new System.Windows.Forms.Panel();
            this.btnToutDecocher = new System.Windows.Forms.Button();
            this.btnToutCocher = new System.Windows.Forms.Button();
            this.btnReinitialisation = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.dgdvwOptionsImpression = new System.Windows.Forms.DataGridView();
            this.panChoixPourTous.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwOptionsImpression)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitreOptionsImpression
            // 
            this.lblTitreOptionsImpression.AutoSize = true;
            this.lblTitreOptionsImpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblTitreOptionsImpression.Location = new System.Drawing.Point(8, 9);
            this.lblTitreOptionsImpression.Name = "lblTitreOptionsImpression";
            this.lblTitreOptionsImpression.Size = new System.Drawing.Size(579, 20);
            this.lblTitreOptionsImpression.TabIndex = 0;
            this.lblTitreOptionsImpression.Text = "Cochez dans le tableau ci-dessous les graphiques à imprimer pour chaque point :";
            // 
            // panChoixPourTous
            // 
            this.panChoixPourTous.Controls.Add(this.btnToutDecocher);
            this.panChoixPourTous.Controls.Add(this.btnToutCocher);
            this.panChoixPourTous.Location = new System.Drawing.Point(444, 141);
            this.panChoixPourTous.Name = "panChoixPourTous";
            this.panChoixPourTous.Size = new System.Drawing.Size(133, 96);
            this.panChoixPourTous.TabIndex = 1;
            // 
            // btnToutDecocher
            // 
            this.btnToutDecocher.Location = new System.Drawing.Point(18, 64);
            this.btnToutDecocher.Name = "btnToutDecocher";
            this.btnToutDecocher.Size = new System.Drawing.Size(96, 20);
            this.btnToutDecocher.TabIndex = 1;
            this.btnToutDecocher.Text = "Tout décocher";
            this.btnToutDecocher.UseVisualStyleBackColor = true;
            this.btnToutDecocher.Click += new System.EventHandler(this.btnToutDecocher_Click);
            // 
            // btnToutCocher
            // 
            this.btnToutCocher.Location = new System.Drawing.Point(27, 3);
            this.btnToutCocher.Name = "btnToutCocher";
            this.btnToutCocher.Size = new System.Drawing.Size(76, 21);
            this.btnToutCocher.TabIndex = 0;
            this.btnToutCocher.Text = "Tout cocher";
            this.btnToutCocher.UseVisualStyleBackColor = true;
            this.btnToutCocher.Click += new System.EventHandler(this.btnToutCocher_Click);
            // 
            // btnReinitialisation
            // 
            this.btnReinitialisation.Location = new System.Drawing.Point(12, 508);
            this.btnReinitialisation.Name = "btnReinitialisation";
            this.btnReinitialisation.Size = new System.Drawing.Size(113, 26);
            this.btnReinitialisation.TabIndex = 8;
            this.btnReinitialisation.Text = "Réinitialiser";
            this.btnReinitialisation.UseVisualStyleBackColor = true;
            this.btnReinitialisation.Click += new System.EventHandler(this.btnReinitialisation_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Location = new System.Drawing.Point(441, 498);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(106, 36);
            this.btnAnnuler.TabIndex = 9;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // btnValider
            // 
            this.btnValider.Location = new System.Drawing.Point(286, 498);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(106, 36);
            this.btnValider.TabIndex = 10;
            this.btnValider.Text = "Valider";
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // dgdvwOptionsImpression
            // 
            this.dgdvwOptionsImpression.AllowUserToAddRows = false;
            this.dgdvwOptionsImpression.AllowUserToDeleteRows = false;
            this.dgdvwOptionsImpression.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgdvwOptionsImpression.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgdvwOptionsImpression.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdvwOptionsImpression.Location = new System.Drawing.Point(51, 44);
            this.dgdvwOptionsImpression.Name = "dgdvwOptionsImpression";
            this.dgdvwOptionsImpression.Size = new System.Drawing.Size(369, 436);
            this.dgdvwOptionsImpression.TabIndex = 11;
            // 
            // FormOptionsImpression
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 546);
            this.Controls.Add(this.dgdvwOptionsImpression);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnReinitialisation);
            this.Controls.Add(this.panChoixPourTous);
            this.Controls.Add(this.lblTitreOptionsImpression);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormOptionsImpression";
            this.Text = "Options d\'impression";
            this.panChoixPourTous.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdvwOptionsImpression)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitreOptionsImpression;
        private System.Windows.Forms.Panel panChoixPourTous;
        private System.Windows.Forms.Button btnToutDecocher;
        private System.Windows.Forms.Button btnToutCocher;
        private System.Windows.Forms.Button btnReinitialisation;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.DataGridView dgdvwOptionsImpression;
    }
}
