namespace CVue
{
    partial class FormChoixLogoParDefaut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChoixLogoParDefaut));
            this.lblTitre = new System.Windows.Forms.Label();
            this.txtInformations = new System.Windows.Forms.TextBox();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.btnParcourir = new System.Windows.Forms.Button();
            this.ptbApercu = new System.Windows.Forms.PictureBox();
            this.btnValider = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ptbApercu)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitre
            // 
            this.lblTitre.AutoSize = true;
            this.lblTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblTitre.Location = new System.Drawing.Point(78, 9);
            this.lblTitre.Name = "lblTitre";
            this.lblTitre.Size = new System.Drawing.Size(382, 20);
            this.lblTitre.TabIndex = 3;
            this.lblTitre.Text = "Veuillez renseigner l\'emplacement du logo par défaut";
            // 
            // txtInformations
            // 
            this.txtInformations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInformations.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtInformations.Location = new System.Drawing.Point(12, 55);
            this.txtInformations.Multiline = true;
            this.txtInformations.Name = "txtInformations";
            this.txtInformations.ReadOnly = true;
            this.txtInformations.Size = new System.Drawing.Size(537, 37);
            this.txtInformations.TabIndex = 4;
            this.txtInformations.Text = resources.GetString("txtInformations.Text");
            this.txtInformations.Visible = false;
            // 
            // txtLogo
            // 
            this.txtLogo.Enabled = false;
            this.txtLogo.Location = new System.Drawing.Point(12, 123);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.Size = new System.Drawing.Size(504, 20);
            this.txtLogo.TabIndex = 1;
            this.txtLogo.TextChanged += new System.EventHandler(this.txtLogo_TextChanged);
            // 
            // btnParcourir
            // 
            this.btnParcourir.Location = new System.Drawing.Point(522, 121);
            this.btnParcourir.Name = "btnParcourir";
            this.btnParcourir.Size = new System.Drawing.Size(27, 23);
            this.btnParcourir.TabIndex = 0;
            this.btnParcourir.Text = "...";
            this.btnParcourir.UseVisualStyleBackColor = true;
            this.btnParcourir.Click += new System.EventHandler(this.btnParcourir_Click);
            // 
            // ptbApercu
            // 
            this.ptbApercu.Location = new System.Drawing.Point(173, 167);
            this.ptbApercu.Name = "ptbApercu";
            this.ptbApercu.Size = new System.Drawing.Size(210, 60);
            this.ptbApercu.TabIndex = 12;
            this.ptbApercu.TabStop = false;
            // 
            // btnValider
            // 
            this.btnValider.Location = new System.Drawing.Point(225, 263);
            this.btnValider.Name = "btnValider";
            this.btnValider.Size = new System.Drawing.Size(106, 36);
            this.btnValider.TabIndex = 13;
            this.btnValider.Text = "Valider";
            this.btnValider.UseVisualStyleBackColor = true;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.Location = new System.Drawing.Point(456, 274);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(93, 25);
            this.btnAnnuler.TabIndex = 14;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.UseVisualStyleBackColor = true;
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            // 
            // FormChoixLogoParDefaut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 311);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.ptbApercu);
            this.Controls.Add(this.btnParcourir);
            this.Controls.Add(this.txtLogo);
            this.Controls.Add(this.txtInformations);
            this.Controls.Add(this.lblTitre);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormChoixLogoParDefaut";
            this.Text = "Logo par défaut";
            ((System.ComponentModel.ISupportInitialize)(this.ptbApercu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitre;
        private System.Windows.Forms.TextBox txtInformations;
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.Button btnParcourir;
        private System.Windows.Forms.PictureBox ptbApercu;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.Button btnAnnuler;
    }
}
